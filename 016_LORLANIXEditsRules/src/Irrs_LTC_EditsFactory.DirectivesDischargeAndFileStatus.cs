/*
 * Attaches validation rules to the fields of the directive, discharge and record-status sections.
 * Each private method receives the IEdits parent for one field. For each rule it calls
 * EditFactoryHelpers.Subscribe, passing the module field, that parent, a string rule code and a
 * lambda that picks one rule method from IRRS_LTC_EditMethodsBase. The methods hold no state of
 * their own and only read module. Several rule codes are attached under more than one field, so
 * the same rule method is tied to each of those fields.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    public partial class Irrs_LTC_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// This method and the next six, through ExpectedLengthOfStay, each attach one rule: the
        /// code string carries the field label (P1b, P2a, P2b, Q1a, Q1b, Q1c, Q2) and the selected
        /// method ends in ValidValues. The generic arguments are the same in every call in this
        /// file, so each lambda is resolved against IRRS_LTC_EditMethodsBase.
        /// </summary>
        private void DecisionMaker_Property(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_1_2_P1b", edits => edits.DecisionMaker_Property_P1b_ValidValues);
        }

        private void AdvanceDir_DoNotResuscitate(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_1_2_P2a", edits => edits.AdvanceDir_DoNotResuscitate_P2a_ValidValues);
        }

        private void AdvanceDir_DoNotHospitalize(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_1_2_P2b", edits => edits.AdvanceDir_DoNotHospitalize_P2b_ValidValues);
        }

        private void Pref_ReturnToCommunity(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_Q1a", edits => edits.Pref_ReturnToCommunity_Q1a_ValidValues);
        }

        private void SupportPerson_PositiveDischarge(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_Q1b", edits => edits.SupportPerson_PositiveDischarge_Q1b_ValidValues);
        }

        private void HousingAvailable_Community(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_Q1c", edits => edits.HousingAvailable_Community_Q1c_ValidValues);
        }

        private void ExpectedLengthOfStay(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_5_Q2", edits => edits.ExpectedLengthOfStay_Q2_ValidValues);
        }

        /// <summary>
        /// This field gets the longest rule list here, and many of its rules are named after other
        /// fields (R2, R5, AD4c, A9, B2) rather than R1. A change to any of those rule methods
        /// therefore also changes what is checked when this field is edited.
        /// </summary>
        private void LastDayOfStay(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0279", edits => edits.Residential_LivingStatusAfterDischarge_R2_0279);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0409", edits => edits.Covid_19Status_R5_0409);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0052", edits => edits.LastDayOfStay_R1_0052);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0069_R1", edits => edits.LastDayOfStay_R1_0069);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0248", edits => edits.ProgramTypeEndDate_AD4c_0248);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0260", edits => edits.AssessmentReferenceDate_A9_0260);

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0279", edits => edits.Residential_LivingStatusAfterDischarge_R2_0279);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0288", edits => edits.PostDischargeLivingStatus_R2_0288);
            // The R1 rules use two code forms, plain numbers such as IRRS_0370 and numbers with a
            // field suffix such as IRRS_0003_R1. The string passed to Subscribe is the identifier,
            // so it must be kept exactly as written even where the method name differs.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0370", edits => edits.LastDayOfStay_R1_0370);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0003_R1", edits => edits.LastDayOfStay_R1_0003);
            // The FHIR-PER codes use hyphens and upper case, while the third selector spells it
            // Per. The code string and the method name are matched only by this call, not by their
            // spelling.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "FHIR-PER-001", edits => edits.Fhir_PER_001_DateStayBegan_iB2);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "FHIR-PER-002", edits => edits.Fhir_PER_002_ReturnDate_cihiB2);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "FHIR-PER-004", edits => edits.Fhir_Per_004_ProgramEndDate_cihiAD4c);
        }

        /// <summary>
        /// Codes IRRS_0088, IRRS_0337 and IRRS_0347 are also attached under
        /// DischargeToFacilityNumber, and IRRS_0086, IRRS_0323 and IRRS_0_1_R3 under
        /// HomeCareScheduledAtDischarge. Renaming or retargeting one of these rules means updating
        /// every method that subscribes it.
        /// </summary>
        private void Residential_LivingStatusAfterDischarge(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0279", edits => edits.Residential_LivingStatusAfterDischarge_R2_0279);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0088", edits => edits.DischargeToFacilityNumber_R4_0088);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0337", edits => edits.DischargeToFacilityNumber_R4_0337);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0347", edits => edits.DischargeToFacilityNumber_R4_0347);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0086", edits => edits.HomeCareServicesScheduledAtDischarge_R3_0086);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0323", edits => edits.HomeCareScheduledAtDischarge_R3_0323);
            // A rule named for the admission field B5a is attached here as well, so it is tied to
            // this discharge field too.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0277", edits => edits.ResidentialStatusAdmittedFrom_B5a_0277);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0279", edits => edits.Residential_LivingStatusAfterDischarge_R2_0279);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0288", edits => edits.PostDischargeLivingStatus_R2_0288);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_R3", edits => edits.HomeCareScheduledAtDischarge_R3_ValidValues);
        }

        /// <summary>
        /// The R4 rules start with IRRS_0001_R4 and a length rule, then the cross-field rules
        /// shared with Residential_LivingStatusAfterDischarge, then three rules with an _R4 suffix.
        /// </summary>
        private void DischargeToFacilityNumber(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0001_R4", edits => edits.DischargeToFacilityNumber_R4_0001);
            // Unlike the numbered rules, this code names the check type followed by the field
            // label, the same form as InvalidDate_S2 further down.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidMaxLength_R4", edits => edits.DischargeToFacilityNumber_R4_Length);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0088", edits => edits.DischargeToFacilityNumber_R4_0088);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0337", edits => edits.DischargeToFacilityNumber_R4_0337);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0347", edits => edits.DischargeToFacilityNumber_R4_0347);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0382_R4", edits => edits.DischargeToFacilityNumber_R4_0382);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0405_R4", edits => edits.DischargeToFacilityNumber_R4_0405);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0408_R4", edits => edits.DischargeToFacilityNumber_R4_0408);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0347", edits => edits.DischargeToFacilityNumber_R4_0347);
        }

        /// <summary>
        /// These three codes match three of the subscriptions made for
        /// Residential_LivingStatusAfterDischarge, so both fields reach the same R3 rule methods.
        /// </summary>
        private void HomeCareScheduledAtDischarge(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_R3", edits => edits.HomeCareScheduledAtDischarge_R3_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0086", edits => edits.HomeCareServicesScheduledAtDischarge_R3_0086);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0323", edits => edits.HomeCareScheduledAtDischarge_R3_0323);
        }

        /// <summary>
        /// IRRS_0409 is also subscribed under LastDayOfStay, so the Covid status rule is tied to
        /// both fields, while the ValidValues rule is attached only here.
        /// </summary>
        private void Covid_19Status(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_R5", edits => edits.Covid_19Status_R5_ValidValues);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0409", edits => edits.Covid_19Status_R5_0409);
        }

        /// <summary>
        /// The section header has no rules to attach, so its body is empty while it keeps the same
        /// IEdits signature as the field methods.
        /// </summary>
        private void SectionS_Header(IEdits parent)
        {
        }

        /// <summary>
        /// The date checks are attached in this order: first the date itself must be valid, then
        /// the LORLANIX date rule, then the IRRS_0029 cross-field rule.
        /// </summary>
        private void DateAssessmentSignedAsComplete(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "InvalidDate_S2", edits => edits.DateAssessmentSignedAsComplete_S2_InvalidDate);
            // The middle check uses a LORLANIX-prefixed code, the only one of that form in this
            // file.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "LORLANIX_Date_S2", edits => edits.DateAssessmentSignedAsComplete_S2_LORLANIX_Date);
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0029", edits => edits.DateAssessmentSignedAsComplete_S2_0029);
        }

        /// <summary>
        /// The batch, input, finish, flag, file and record tracking fields from here to the end get
        /// no rules. Each keeps the same private void (IEdits parent) shape as the populated
        /// methods, so adding a rule later means only adding Subscribe calls inside the body.
        /// </summary>
        private void BatchYear(IEdits parent) { }
        private void BatchPeriod(IEdits parent) { }
        private void InputDate(IEdits parent) { }
        private void InputTime(IEdits parent) { }
        private void InputCoder(IEdits parent) { }
        private void FinishDate(IEdits parent) { }
        private void FinishTime(IEdits parent) { }
        private void IsDelete(IEdits parent) { }
        private void IsValid(IEdits parent) { }
        private void IsComplete(IEdits parent) { }
        private void IsFileCreate(IEdits parent) { }
        private void IsCorrect(IEdits parent) { }
        private void FileCreateDate(IEdits parent) { }
        /// <summary>
        /// The name cordSubmit is used as it stands, and any caller must match it exactly.
        /// </summary>
        private void cordSubmit(IEdits parent) { }
        private void IsRecordCorrect(IEdits parent) { }
        private void RecordSentDate(IEdits parent) { }
        /// <summary>
        /// IsCustomValid, like the flags above it, leaves its parent with no subscriptions.
        /// </summary>
        private void IsCustomValid(IEdits parent) { }
    }
}
