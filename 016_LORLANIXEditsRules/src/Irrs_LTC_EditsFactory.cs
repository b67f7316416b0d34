/*
 * Turns a field key into an IEdits container filled with the edit checks registered for that
 * field. The constructor builds a key-to-action mapping once, and each Create call starts a fresh
 * cEdits, looks up the action for the key and runs it against that container. Each action is one
 * of the private per-field methods below with the Action<IEdits> shape. Non-empty ones call
 * EditFactoryHelpers.Subscribe with the shared module, the container, a string identifier and a
 * selector that picks a member of IRRS_LTC_EditMethodsBase. Empty ones leave the container as it
 * was.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;



namespace LORLANIX.EditsRules
{
    public partial class Irrs_LTC_EditsFactory  : IEditsFactory
    {
        /// <summary>
        /// Shared by every handler, which passes it to each Subscribe call. It is assigned in the
        /// constructor and never replaced.
        /// </summary>
        private readonly IModule module;

        /// <summary>
        /// Filled once per factory instance and read on every Create call; the constructor is the
        /// only writer.
        /// </summary>
        private readonly Dictionary<string, Action<IEdits>> editMethodMappings;

        public Irrs_LTC_EditsFactory(IModule module)
        {
            // Assigned before the mapping is built, so the module is already set when the mapping
            // is created and when any handler later runs.
            this.module = module;
            this.editMethodMappings = GetEditMethodMappings();
        }

        /// <summary>
        /// Always returns a new, non-null container, even when the key has no entry in the mapping.
        /// </summary>
        public IEdits Create(string fieldKey)
        {
            // A new container per call keeps subscriptions for one field from carrying over into
            // the result of another Create call.
            IEdits parent = new cEdits();

            // The lookup never yields null for a string key, so the Invoke runs in every case. For
            // a key absent from the mapping, the returned container simply has nothing subscribed.
            GetCreateEditsGroupMethod(fieldKey).Invoke(parent);

            return parent;
        }

        /// <summary>
        /// Falls back to a do-nothing action instead of throwing when the key is unknown. A null
        /// fieldKey still throws ArgumentNullException from Dictionary.TryGetValue.
        /// </summary>
        private Action<IEdits> GetCreateEditsGroupMethod(string fieldKey)
        {
            // An exact key lookup. Whether casing matters depends on the comparer the mapping was
            // built with.
            if (this.editMethodMappings.TryGetValue(fieldKey, out var action))
                return action;

            // Example: Create("SomeUnmappedKey") makes TryGetValue return false, so this lambda
            // runs, and the caller gets an empty cEdits back.
            return (e) => { };
        }

        /// <summary>
        /// This and the other handlers with empty bodies match Action&lt;IEdits&gt; but add
        /// nothing. Invoking any of them returns the parent unchanged.
        /// </summary>
        private void ModuleType(IEdits parent)
        { }

        private void ModuleID(IEdits parent)
        { }

        private void ModuleLink(IEdits parent)
        { }

        private void HiddenChartNumber(IEdits parent)
        { }

        private void VisitDate(IEdits parent)
        { }

        private void VisitTime(IEdits parent)
        { }

        private void BatchRecordType(IEdits parent)
        { }

        private void BatchRecordFiller(IEdits parent)
        { }

        private void IsUserSave(IEdits parent)
        { }

        private void IsProfile(IEdits parent)
        { }

        private void ProfileName(IEdits parent)
        { }

        private void SectionA_Header(IEdits parent)
        { }

        private void RecordID(IEdits parent)
        { }

        private void LinkID(IEdits parent)
        { }

        private void RegionalLink(IEdits parent)
        { }

        private void HospitalLink(IEdits parent)
        { }

        /// <summary>
        /// Subscribes the six assessment-link identifiers that DischAssessType and DischTrackType
        /// also subscribe, then the A8, A9, B2, R1, A12, A7, B5 and R2 edits. Calls run in the
        /// order written.
        /// </summary>
        private void AssessmentType(IEdits parent)
        { EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_AssessLink_DA_FR", edits => edits.DischargeFirstAssessmentLink);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_AssessLink_DA_RG", edits => edits.DischargeRegularAssessmentLink);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_AssessLink_DA_RT", edits => edits.DischargeReturnAssessmentLink);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_AssessLink_DT_FR", edits => edits.TrackingFirstAssessmentLink);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_AssessLink_DT_RG", edits => edits.TrackingRegularAssessmentLink);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_AssessLink_DT_RT", edits => edits.TrackingReturnAssessmentLink);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidValue_A8", edits => edits.AssessmentType_InvalidValue_A8);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0057", edits => edits.AssessmentType_A8_0057);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0058", edits => edits.AssessmentType_A8_0058);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0063", edits => edits.AssessmentType_A8_0063);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0279", edits => edits.Residential_LivingStatusAfterDischarge_R2_0279);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0033", edits => edits.AssessRefDate_A9_0033);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0034", edits => edits.AssessRefDate_A9_0034);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0044", edits => edits.DateStayBegan_B2_0044);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0052", edits => edits.LastDayOfStay_R1_0052);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0057", edits => edits.AssessmentType_A8_0057);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0058", edits => edits.AssessmentType_A8_0058);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0062_A8", edits => edits.AssessmentType_A8_0062);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0063", edits => edits.AssessmentType_A8_0063);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0149", edits => edits.ReturnDate_A12_0149);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0276", edits => edits.ResponsibilityForPayment_A7a_A7k_0276);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0277", edits => edits.ResidentialStatusAdmittedFrom_B5a_0277);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0279", edits => edits.Residential_LivingStatusAfterDischarge_R2_0279);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0370", edits => edits.LastDayOfStay_R1_0370);
            // The FHIR-PER identifiers follow a different naming pattern from the IRRS ones, but
            // they are subscribed the same way, with the same type arguments.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "FHIR-PER-001", edits => edits.Fhir_PER_001_DateStayBegan_iB2);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "FHIR-PER-002", edits => edits.Fhir_PER_002_ReturnDate_cihiB2);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "FHIR-PER-003", edits => edits.Fhir_Per_003_ProgramStartDate_cihiAD4b);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "FHIR-PER-004", edits => edits.Fhir_Per_004_ProgramEndDate_cihiAD4c);
        }

        /// <summary>
        /// Subscribes only the three discharge-assessment links (DA first, regular, return). These
        /// are the same identifier and selector pairs that open AssessmentType.
        /// </summary>
        private void DischAssessType(IEdits parent)
        { EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_AssessLink_DA_FR", edits => edits.DischargeFirstAssessmentLink);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_AssessLink_DA_RG", edits => edits.DischargeRegularAssessmentLink);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_AssessLink_DA_RT", edits => edits.DischargeReturnAssessmentLink);
        }

        /// <summary>
        /// Subscribes only the three tracking links (DT first, regular, return), matching the
        /// fourth to sixth calls in AssessmentType.
        /// </summary>
        private void DischTrackType(IEdits parent)
        { EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_AssessLink_DT_FR", edits => edits.TrackingFirstAssessmentLink);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_AssessLink_DT_RG", edits => edits.TrackingRegularAssessmentLink);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_AssessLink_DT_RT", edits => edits.TrackingReturnAssessmentLink);
        }

        private void UserCode(IEdits parent)
        { }

        private void UserDescription(IEdits parent)
        { }

        /// <summary>
        /// Mixes edits for A5c identifiers, including a max-length check, with IRRS_0039, which
        /// selects GenderId_A2b_0039. Every call uses the same module and parent.
        /// </summary>
        private void CaseRecordNum(IEdits parent)
        { EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0001_A5c", edits => edits.CaseRecordNumber_A5c_0001);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidMaxLength_A5c", edits => edits.CaseRecordNum_A5c_Length);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0039", edits => edits.GenderId_A2b_0039);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0368", edits => edits.CaseRecordNumber_A5c_0368);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_A5c", edits => edits.CaseRecordNumber_A5c_0382);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_A5c", edits => edits.CaseRecordNumber_A5c_0405);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0408_A5c", edits => edits.CaseRecordNumber_A5c_0408);
        }

        private void FixChartNumber(IEdits parent)
        { }

        private void RegionPatientID(IEdits parent)
        { }

        private void HiddenOtherSystemMRN(IEdits parent)
        { }

        private void VolumeID(IEdits parent)
        { }

        /// <summary>
        /// IRRS_0069 is subscribed three times under distinct suffixed identifiers (_B2, _A12,
        /// _R1). Each call selects a different method, so all three edits attach to this field.
        /// </summary>
        private void InstitutionNumber(IEdits parent)
        { EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0039", edits => edits.GenderId_A2b_0039);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0069_B2", edits => edits.DateStayBegan_B2_0069);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0069_A12", edits => edits.ReturnDate_A12_0069);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0069_R1", edits => edits.LastDayOfStay_R1_0069);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0071", edits => edits.AssessmentReferenceDate_A9_0071);
        }

        /// <summary>
        /// Subscribes one length check under the identifier InvalidMaxLength_cihiA6b.
        /// </summary>
        private void SiteIdentifier(IEdits parent)
        { EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidMaxLength_cihiA6b", edits => edits.SiteIdentifier_cihiA6b_Length);
        }

        private void LastName(IEdits parent)
        { }

        private void MiddleName(IEdits parent)
        { }

        private void FirstName(IEdits parent)
        { }

        /// <summary>
        /// The last handler in the class. Like the other name fields above it, it subscribes
        /// nothing.
        /// </summary>
        private void MaidenName(IEdits parent)
        { }
    }
}
