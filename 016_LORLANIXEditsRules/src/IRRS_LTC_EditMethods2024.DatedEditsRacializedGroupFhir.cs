/*
 * Implements part of the 2024 IRRS LTC edit rules as overrides of IRRS_LTC_EditMethodsBase, each
 * reading field elements from the module by key with a second argument of 1 and testing their
 * ValidateValue strings. A failing check calls messages.Create with the rule's key, the
 * CIHI_Header of the first implicated element and the implicated elements; a passing or
 * inapplicable check records the key through AddNotApplicableMessageKey. Several edits first gate
 * on the record type from GetIRRS_LTC_RecordType. The FHIR edits other than FHIR-PER-003 also gate
 * on the module ID and on field existence, and return with neither outcome when those gates fail.
 * Groups of overrides pass different field keys to the shared Check_IRRS_0382, Check_IRRS_0405 and
 * Check_IRRS_0408 helpers, and many overrides have empty bodies that record nothing when called.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Data;

namespace LORLANIX.EditsRules
{
    public partial class IRRS_LTC_EditMethods2024 : IRRS_LTC_EditMethodsBase
    {
        #region 681-0343 (4.5b)

        /// <summary>
        /// Raises IRRS_0364 only when HealthCareNumber is exactly "1" and ProvIssuingHCN is
        /// anything other than "0", including blank. For example, source "1" with target "" raises
        /// the error, source "1" with target "0" is not applicable, and source "2" is not
        /// applicable whatever the target holds.
        /// </summary>
        public override void ProvinceIssuingHealthcareIdentificationNumber_A5b_0364(IMessages messages, IModule module)
        {
            // The elements are kept so they can be passed to messages.Create; the target element
            // comes first in the fields array and also supplies the header.
            IFieldElement f_SourceElement = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber, 1);
            IFieldElement f_TargetElement = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN, 1);

            // The values are read by a second GetFieldElement call on the same keys, so they come
            // from whatever element the module returns for each key on that call.
            string f_SourceValue = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber, 1).ValidateValue;
            string f_TargetValue = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN, 1).ValidateValue;

            // The comparisons are ordinal string equality, so a value such as " 1" or "01" does
            // not match "1" and the edit falls through to not applicable.
            if (f_SourceValue == "1")
            {
                if (f_TargetValue != "0")
                {
                    messages.Create(
                        masterKey: "IRRS_0364",
                        messageKey: "IRRS_0364",
                        header: f_TargetElement.FieldDetail.CIHI_Header,
                        fake: 0,
                        fields: new IFieldElement[] { f_TargetElement, f_SourceElement });
                    // Returning here keeps the rule from being recorded both as an error and as
                    // not applicable for the same record.
                    return;
                }
            }
            // Reached whenever the source is not "1", or the source is "1" and the target is
            // exactly "0".
            messages.AddNotApplicableMessageKey("IRRS_0364");
        }

        /// <summary>
        /// Same structure as IRRS_0364 with different codes: the error is raised only when
        /// HealthCareNumber is "2" and ProvIssuingHCN is not "1". For example, source "2" with
        /// target "0" raises IRRS_0365, and source "2" with target "1" is not applicable.
        /// </summary>
        public override void ProvinceIssuingHealthcareIdentificationNumber_A5b_0365(IMessages messages, IModule module)
        {
            IFieldElement f_SourceElement = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber, 1);
            IFieldElement f_TargetElement = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN, 1);

            string f_SourceValue = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber, 1).ValidateValue;
            string f_TargetValue = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN, 1).ValidateValue;

            if (f_SourceValue == "2")
            {
                if (f_TargetValue != "1")
                {
                    messages.Create(
                        masterKey: "IRRS_0365",
                        messageKey: "IRRS_0365",
                        header: f_TargetElement.FieldDetail.CIHI_Header,
                        fake: 0,
                        fields: new IFieldElement[] { f_TargetElement, f_SourceElement });
                    // Prevents the not-applicable key from also being added after the error
                    // message has been created.
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("IRRS_0365");
        }

        /// <summary>
        /// Raises IRRS_0368 when the value of field FK700305 is longer than 12 characters; it uses
        /// no record-type or module gate.
        /// </summary>
        public override void CaseRecordNumber_A5c_0368(IMessages messages, IModule module)
        {
            IFieldElement f_targetElement = module.GetFieldElement("FK700305", 1);

            string f_targetValue = f_targetElement.ValidateValue;

            // IsNullOrEmpty is tested first so Length is never read on null; a 13-character value
            // raises the error, while a 12-character or blank value is not applicable.
            if (!string.IsNullOrEmpty(f_targetValue) && f_targetValue.Length > 12)
            {
                messages.Create(
                    masterKey: "IRRS_0368",
                    messageKey: "IRRS_0368",
                    header: f_targetElement.FieldDetail.CIHI_Header,
                    fake: 0,
                    fields: new IFieldElement[] { f_targetElement });
            }
            else
                messages.AddNotApplicableMessageKey("IRRS_0368");
        }

        #endregion 681-0343 (4.5b)

        #region 682-0350-Feb 2019

        /// <summary>
        /// Empty override, so calling it creates no message and records no not-applicable key for
        /// this rule.
        /// </summary>
        public override void LastDayOfStay_R1_0069(IMessages messages, IModule module)
        {
        }

        /// <summary>
        /// Raises IRRS_0370 when the record type passes Is_AT_ApplicableTo_DaAll_DtAll and field
        /// FK703402 is blank. Both other paths, a non-matching record type or a filled value,
        /// record the key as not applicable.
        /// </summary>
        public override void LastDayOfStay_R1_0370(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DaAll_DtAll())
            {
                IFieldElement f_element = module.GetFieldElement("FK703402", 1);

                // Only blankness is tested here; any non-empty text, even text that is not a date,
                // satisfies the edit.
                if (string.IsNullOrEmpty(f_element.ValidateValue))
                {
                    messages.Create(masterKey: "IRRS_0370", messageKey: "IRRS_0370",
                        header: f_element.FieldDetail.CIHI_Header, fake: 0,
                        fields: new IFieldElement[] { f_element });
                }
                else
                    messages.AddNotApplicableMessageKey("IRRS_0370");
            }
            else
                messages.AddNotApplicableMessageKey("IRRS_0370");
        }

        #endregion 682-0350-Feb 2019

        #region 683-Jun18 new edits

        /// <summary>
        /// - Business Rule update:
        ///     - If Program Type is not entered and Program/Funding Start Date is entered
        ///     THEN an error will be triggered
        /// </summary>
        /// <example>
        /// Example One: Triggered
        ///     - Program Type is not entered
        ///     - Program/Funding Start Date is entered
        /// </example>
        /// <param name="messages" type="LORLANIX.ClassInterfaces.IMessages"></param>
        /// <param name="module" type="LORLANIX.ClassInterfaces.IModule"></param>
        public override void ProgramType_AD4a_0381(IMessages messages, IModule module)
        {
            // FK700505 is the element whose header is reported and which is listed first; FK700506
            // is the condition that makes the edit apply.
            IFieldElement f_ProgramTypeElement = module.GetFieldElement("FK700505", 1);
            IFieldElement f_ProgramStartDateElement = module.GetFieldElement("FK700506", 1);

            // Only the FK700505 value is cached; the FK700506 value is read directly in the
            // condition below.
            string f_ProgramType = f_ProgramTypeElement.ValidateValue;

            //if program start date entered and program type not entered:
            if (!string.IsNullOrEmpty(f_ProgramStartDateElement.ValidateValue) && string.IsNullOrEmpty(f_ProgramType))
            {
                // Example: FK700506 holds a date and FK700505 is blank, so both elements are
                // attached to IRRS_0381. If FK700506 is blank, or both are filled, the key is
                // recorded as not applicable.
                messages.Create(
                    masterKey: "IRRS_0381",
                    messageKey: "IRRS_0381",
                    header: f_ProgramTypeElement.FieldDetail.CIHI_Header,
                    fake: 0,
                    fields: new IFieldElement[] { f_ProgramTypeElement, f_ProgramStartDateElement });
            }
            else
                messages.AddNotApplicableMessageKey("IRRS_0381");
        }

        #endregion 683-Jun18 new edits

        //684
        #region 684-0382-Nov18

        //687
        #region 687-Feb 2019

        #region IRRS_0382

        public override void CaseRecordNumber_A5c_0382(IMessages messages, IModule module)
        {
            // Passes the CaseRecordNum key to the shared Check_IRRS_0382 helper, which alone
            // decides what is recorded for this field.
            Check_IRRS_0382(messages, module, FieldKeysIRRS_LTC.CaseRecordNum);
        }

        #endregion IRRS_0382

        #endregion 687-Feb 2019

        /// <summary>
        /// Each 0382 override differs only in the field key handed to Check_IRRS_0382, so changes
        /// to the rule itself belong in that helper rather than here.
        /// </summary>
        public override void GoalsOfCarePrimary_A10_0382(IMessages messages, IModule module)
        {
            Check_IRRS_0382(messages, module, FieldKeysIRRS_LTC.GoalsOfCarePrimary);
        }

        public override void ExpressedGoalsOfCare_Text_A10a_0382(IMessages messages, IModule module)
        {
            Check_IRRS_0382(messages, module, FieldKeysIRRS_LTC.ExpressedGoalsOfCare_Text);
        }

        /// <summary>
        /// Applies the same Check_IRRS_0382 rule to the GenderID_Text field.
        /// </summary>
        public override void GenderID_Text_A2c_0382(IMessages messages, IModule module)
        {
            Check_IRRS_0382(messages, module, FieldKeysIRRS_LTC.GenderID_Text);
        }

        #region Removed

        /// <summary>
        /// Empty override; calling it records nothing for the external business identifier length
        /// check.
        /// </summary>
        public override void ExternalBusinessIdentifier_EBI_Length(IMessages messages, IModule module)
        {
        }

        #endregion Removed

        #region Removed

        /// <summary>
        /// Empty override; the external business identifier gets no Check_IRRS_0382 call, unlike
        /// the fields in the surrounding overrides.
        /// </summary>
        public override void ExternalBusinessIdentifier_EBI_0382(IMessages messages, IModule module)
        {
        }

        #endregion Removed

        /// <summary>
        /// Applies Check_IRRS_0382 to the AdmittedFromFacilityNum field; the
        /// DischargeToFacilityNumber and DrugIdNumber overrides below follow the same pattern.
        /// </summary>
        public override void AdmittedFromFacilityNumber_B5b_0382(IMessages messages, IModule module)
        {
            Check_IRRS_0382(messages, module, FieldKeysIRRS_LTC.AdmittedFromFacilityNum);
        }

        public override void DischargeToFacilityNumber_R4_0382(IMessages messages, IModule module)
        {
            Check_IRRS_0382(messages, module, FieldKeysIRRS_LTC.DischargeToFacilityNumber);
        }

        public override void DrugIdentificationNumber_N1g1_0382(IMessages messages, IModule module)
        {
            Check_IRRS_0382(messages, module, FieldKeysIRRS_LTC.DrugIdNumber);
        }

        #endregion 684-0382-Nov18

        #region 688-0408-May 2019

        /// <summary>
        /// The 0405 group mirrors the 0382 group but delegates to Check_IRRS_0405, passing the
        /// CaseRecordNum key.
        /// </summary>
        public override void CaseRecordNumber_A5c_0405(IMessages messages, IModule module)
        {
            Check_IRRS_0405(messages, module, FieldKeysIRRS_LTC.CaseRecordNum);
        }

        /// <summary>
        /// Unlike its siblings, this override has an empty body, so Check_IRRS_0405 is never run
        /// for GoalsOfCarePrimary and nothing is recorded.
        /// </summary>
        public override void GoalsOfCarePrimary_A10_0405(IMessages messages, IModule module)
        {
        }

        public override void ExpressedGoalsOfCare_Text_A10a_0405(IMessages messages, IModule module)
        {
            Check_IRRS_0405(messages, module, FieldKeysIRRS_LTC.ExpressedGoalsOfCare_Text);
        }

        public override void GenderID_Text_A2c_0405(IMessages messages, IModule module)
        {
            Check_IRRS_0405(messages, module, FieldKeysIRRS_LTC.GenderID_Text);
        }

        /// <summary>
        /// Empty override; the external business identifier gets no Check_IRRS_0405 call.
        /// </summary>
        public override void ExternalBusinessIdentifier_EBI_0405(IMessages messages, IModule module)
        {
        }

        /// <summary>
        /// Delegates to Check_IRRS_0405 with the AdmittedFromFacilityNum key, as the
        /// DischargeToFacilityNumber and DrugIdNumber overrides below do with their own keys.
        /// </summary>
        public override void AdmittedFromFacilityNumber_B5b_0405(IMessages messages, IModule module)
        {
            Check_IRRS_0405(messages, module, FieldKeysIRRS_LTC.AdmittedFromFacilityNum);
        }

        public override void DischargeToFacilityNumber_R4_0405(IMessages messages, IModule module)
        {
            Check_IRRS_0405(messages, module, FieldKeysIRRS_LTC.DischargeToFacilityNumber);
        }

        public override void DrugIdentificationNumber_N1g1_0405(IMessages messages, IModule module)
        {
            Check_IRRS_0405(messages, module, FieldKeysIRRS_LTC.DrugIdNumber);
        }

        #region Removed

        /// <summary>
        /// Empty override; calling it records nothing for IRRS_0407.
        /// </summary>
        public override void ExternalBusinessIdentifier_EBI_0407(IMessages messages, IModule module)
        {
        }

        #endregion Removed

        /// <summary>
        /// The 0408 group delegates to Check_IRRS_0408 for CaseRecordNum, GenderID_Text,
        /// AdmittedFromFacilityNum, DischargeToFacilityNumber and DrugIdNumber.
        /// </summary>
        public override void CaseRecordNumber_A5c_0408(IMessages messages, IModule module)
        {
            Check_IRRS_0408(messages, module, FieldKeysIRRS_LTC.CaseRecordNum);
        }

        /// <summary>
        /// Empty override in the 0408 group, so no 0408 result is recorded for GoalsOfCarePrimary;
        /// the ExpressedGoalsOfCare_Text and EBI overrides below are empty in the same way.
        /// </summary>
        public override void GoalsOfCarePrimary_A10_0408(IMessages messages, IModule module)
        {
        }

        public override void ExpressedGoalsOfCare_Text_A10a_0408(IMessages messages, IModule module)
        {
        }

        public override void GenderID_Text_A2c_0408(IMessages messages, IModule module)
        {
            Check_IRRS_0408(messages, module, FieldKeysIRRS_LTC.GenderID_Text);
        }

        public override void ExternalBusinessIdentifier_EBI_0408(IMessages messages, IModule module)
        {
        }

        public override void AdmittedFromFacilityNumber_B5b_0408(IMessages messages, IModule module)
        {
            Check_IRRS_0408(messages, module, FieldKeysIRRS_LTC.AdmittedFromFacilityNum);
        }

        public override void DischargeToFacilityNumber_R4_0408(IMessages messages, IModule module)
        {
            Check_IRRS_0408(messages, module, FieldKeysIRRS_LTC.DischargeToFacilityNumber);
        }

        public override void DrugIdentificationNumber_N1g1_0408(IMessages messages, IModule module)
        {
            Check_IRRS_0408(messages, module, FieldKeysIRRS_LTC.DrugIdNumber);
        }

        #endregion 688-0408-May 2019

        #region 689-Dec 2020

        /// <summary>
        /// All records with an Assessment Reference Date greater than or equal to 1 Dec 2020
        /// (FK703402 >= 2020-12-01), there must not be a "Blank" COVID-19 Status Value. (August 2020)
        /// </summary>
        public override void Covid_19Status_R5_0409(IMessages messages, IModule module)
        {
            // Records types that fail Is_AT_ApplicableTo_DaAll_DtAll go straight to not applicable
            // without reading any field.
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DaAll_DtAll())
            {
                IFieldElement f_AssessmentReferenceDateElement = module.GetFieldElement("FK703402", 1);
                IFieldElement f_Covid_19StatusFieldElement = module.GetFieldElement("FK703406", 1);

                string f_AssessmentReferenceDate = f_AssessmentReferenceDateElement.ValidateValue;
                string f_Covid_19StatusValue = f_Covid_19StatusFieldElement.ValidateValue;

                // DateTime.TryParse uses the current culture, so how FK703402 is parsed can depend
                // on the machine's settings. An unparseable or blank date takes the not-applicable
                // branch rather than raising the error. The cutoff is midnight, so any time on
                // 2020-12-01 qualifies: "2020-11-30" is not applicable, while "2020-12-01" with a
                // blank FK703406 raises IRRS_0409.
                if (DateTime.TryParse(f_AssessmentReferenceDate, out DateTime dt) && dt >= new DateTime(2020, 12, 1))
                {
                    // Any non-empty FK703406 text passes; the value itself is not checked against
                    // a code list here.
                    if (string.IsNullOrEmpty(f_Covid_19StatusValue))
                    {
                        messages.Create(
                            masterKey: "IRRS_0409",
                            messageKey: "IRRS_0409",
                            header: f_Covid_19StatusFieldElement.FieldDetail.CIHI_Header,
                            fake: 0,
                            fields: new IFieldElement[] { f_Covid_19StatusFieldElement, f_AssessmentReferenceDateElement });
                    }
                    else
                        messages.AddNotApplicableMessageKey("IRRS_0409");
                }
                else
                {
                    // Covers both an unparseable FK703402 and a date before 2020-12-01.
                    messages.AddNotApplicableMessageKey("IRRS_0409");
                }
            }
            else
                messages.AddNotApplicableMessageKey("IRRS_0409");
        }

        #region Removed

        /// <summary>
        /// Empty overrides for the dose and drug identifier variants of rules 0382, 0405 and 0408;
        /// each call records nothing.
        /// </summary>
        public override void Dose_N1b2_0382(IMessages messages, IModule module)
        {
        }

        public override void DrugIdNumber_N1g1_0382(IMessages messages, IModule module)
        {
        }

        public override void DrugIdNumber_N1g1_0405(IMessages messages, IModule module)
        {
        }

        public override void Dose_N1b2_0405(IMessages messages, IModule module)
        {
        }

        public override void DrugIdNumber_N1g1_0408(IMessages messages, IModule module)
        {
        }

        #endregion Removed

        #endregion 689-Dec 2020

        #region Racialized Group

        /// <summary>
        /// The B11a to B11l valid-value overrides all have empty bodies, so none of them creates a
        /// message or records a not-applicable key.
        /// </summary>
        public override void RacializedGroup_B11a_ValidValue(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11b_ValidValue(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11c_ValidValue(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11d_ValidValue(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11e_ValidValue(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11f_ValidValue(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11g_ValidValue(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11h_ValidValue(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11i_ValidValue(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11j_ValidValue(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11k_ValidValue(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11l_ValidValue(IMessages messages, IModule module)
        {
        }

        /// <summary>
        /// The B11a to B11l 0343 overrides are likewise empty and record nothing when invoked.
        /// </summary>
        public override void RacializedGroup_B11a_0343(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11b_0343(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11c_0343(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11d_0343(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11e_0343(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11f_0343(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11g_0343(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11h_0343(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11i_0343(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11j_0343(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11k_0343(IMessages messages, IModule module)
        {
        }

        public override void RacializedGroup_B11l_0343(IMessages messages, IModule module)
        {
        }

        #endregion Racialized Group

        #region Medical History 2021

        #region OnSet

        /// <summary>
        /// Every medical-history valid-values override from here down to ChronicKidneyDisease has
        /// an empty body and records nothing when called.
        /// </summary>
        public override void Arthritis_il1jj_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void SeizureDisordersOrEpilepsy_il1ff_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void AcquiredBrainInjury_il1z_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void MotorNeuronDiseaseALS_il1ttt_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void CerebralPalsy_il1cc_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void HuntingtonsDisease_il1vv_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void DownSyndrome_il1dd_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void AutismSpectrumDisorder_il1oe_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void OtherIntellectualDisability_il1ee_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void AtrialFibrillation_il1pppp_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void PeripheralVascularDisease_il1ssss_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void PostTraumaticStressDisorder_il1tttt_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void SepsisDuringLast30Days_il1uuuu_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void ChronicHepatitis_il1vvv_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void ClostridiumDifficile_il1nnnn_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void Tuberculosis_il1wwww_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void MultidrugResistantOrganism_il1xxxx_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void HIVAIDS_il1yyyy_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void RespiratoryInfectionDuringLast90Days_cihil1ddddd_ValidValues(IMessages messages, IModule module)
        {
        }

        public override void ChronicKidneyDisease_il1bbbbb_ValidValues(IMessages messages, IModule module)
        {
        }

        #endregion OnSet

        #endregion Medical History 2021

        #region FHIR

        /// <summary>
        /// Raises FHIR-PER-001 for DFirst or TFirst records when both FK700603 and FK703402 are
        /// non-empty dates and DateDiffCompare of FK700603 against FK703402 is negative. Records of
        /// any other type are recorded as not applicable.
        /// </summary>
        public override void Fhir_PER_001_DateStayBegan_iB2(IMessages messages, IModule module)
        {
            // Only modules whose ModuleID is eModuleID.None continue. Every other module returns
            // here without either an error or a not-applicable key, so the rule leaves no trace
            // for those modules.
            switch (module.ModuleElement.ModuleID)
            {
                case eModuleID.None:
                    break;

                default:
                    return;
            }

            // If the module has no FK700603 field, the method also returns silently; this check
            // runs before GetFieldElement is called for that key.
            if (!module.Fields.FieldExists("FK700603"))
            {
                return;
            }

            // The record type is computed only after both silent gates have passed.
            IRRSAssessmentTypeExtensions.eIRRSAssessmentType recordType = GetIRRS_LTC_RecordType.GetRecordType(module);

            if (recordType == IRRSAssessmentTypeExtensions.eIRRSAssessmentType.DFirst
                || recordType == IRRSAssessmentTypeExtensions.eIRRSAssessmentType.TFirst)
            {
                IFieldElement f_DateofAdmissionElement = module.GetFieldElement("FK700603", 1);
                IFieldElement f_AssessmentReferenceDateElement = module.GetFieldElement("FK703402", 1);

                string f_DateofAdmissionValue = f_DateofAdmissionElement.ValidateValue;
                string f_AssessmentReferenceDateValue = f_AssessmentReferenceDateElement.ValidateValue;

                // The && chain short-circuits from left to right, so IsDate sees only non-empty
                // strings and DateDiffCompare runs only when both strings are dates. A blank or
                // non-date value on either side is recorded as not applicable rather than as an
                // error.
                if (f_DateofAdmissionValue.Length > 0 && f_AssessmentReferenceDateValue.Length > 0 && cCommonMethods.IsDate(f_DateofAdmissionValue) && cCommonMethods.IsDate(f_AssessmentReferenceDateValue) && cCommonMethods.DateDiffCompare(f_DateofAdmissionValue, f_AssessmentReferenceDateValue) < 0)
                {
                    messages.Create(
                            masterKey: "FHIR-PER-001",
                            messageKey: "FHIR-PER-001",
                            header: f_DateofAdmissionElement.FieldDetail.CIHI_Header,
                            fake: 0,
                            fields: new IFieldElement[] { f_DateofAdmissionElement, f_AssessmentReferenceDateElement });
                }
                else
                    messages.AddNotApplicableMessageKey("FHIR-PER-001");
            }
            else
                messages.AddNotApplicableMessageKey("FHIR-PER-001");
        }

        /// <summary>
        /// Same shape as FHIR-PER-001, but it gates on FK700405 and on the DReturn or TReturn
        /// record types, and compares FK700405 against FK703402.
        /// </summary>
        public override void Fhir_PER_002_ReturnDate_cihiB2(IMessages messages, IModule module)
        {
            // Modules with a ModuleID other than eModuleID.None return with nothing recorded.
            switch (module.ModuleElement.ModuleID)
            {
                case eModuleID.None:
                    break;

                default:
                    return;
            }

            // A module lacking FK700405 returns silently before the record type is computed.
            if (!module.Fields.FieldExists("FK700405"))
            {
                return;
            }

            IRRSAssessmentTypeExtensions.eIRRSAssessmentType recordType = GetIRRS_LTC_RecordType.GetRecordType(module);

            if (recordType == IRRSAssessmentTypeExtensions.eIRRSAssessmentType.DReturn
                || recordType == IRRSAssessmentTypeExtensions.eIRRSAssessmentType.TReturn)
            {
                IFieldElement f_DateReturnedFromFacilityElement = module.GetFieldElement("FK700405", 1);
                IFieldElement f_AssessmentReferenceDateElement = module.GetFieldElement("FK703402", 1);

                string f_DateReturnedFromFacility = f_DateReturnedFromFacilityElement.ValidateValue;
                string f_AssessmentReferenceDate = f_AssessmentReferenceDateElement.ValidateValue;

                // The error is raised only when both values are non-empty dates and
                // DateDiffCompare of FK700405 against FK703402 is negative. Every other
                // combination, including a blank date, is not applicable.
                if (f_DateReturnedFromFacility.Length > 0 && f_AssessmentReferenceDate.Length > 0 && cCommonMethods.IsDate(f_DateReturnedFromFacility) && cCommonMethods.IsDate(f_AssessmentReferenceDate) && cCommonMethods.DateDiffCompare(f_DateReturnedFromFacility, f_AssessmentReferenceDate) < 0)
                {
                    messages.Create(
                        masterKey: "FHIR-PER-002",
                        messageKey: "FHIR-PER-002",
                        header: f_DateReturnedFromFacilityElement.FieldDetail.CIHI_Header,
                        fake: 0,
                        fields: new IFieldElement[] { f_DateReturnedFromFacilityElement, f_AssessmentReferenceDateElement });
                }
                else
                    messages.AddNotApplicableMessageKey("FHIR-PER-002");
            }
            else
                messages.AddNotApplicableMessageKey("FHIR-PER-002");
        }

        /// <summary>
        /// Unlike the other FHIR edits, this one has no module-ID, field-existence or record-type
        /// gate, so it always ends in either an error or a not-applicable key. It compares FK700506
        /// against FK700507.
        /// </summary>
        public override void Fhir_Per_003_ProgramStartDate_cihiAD4b(IMessages messages, IModule module)
        {
            IFieldElement f_ProgramStartDateElement = module.GetFieldElement("FK700506", 1);
            IFieldElement f_ProgramFundingStartDateElement = module.GetFieldElement("FK700507", 1);

            string f_ProgramStartDate = f_ProgramStartDateElement.ValidateValue;
            string f_ProgramFundingStartDate = f_ProgramFundingStartDateElement.ValidateValue;

            // The error is raised only when both values are non-empty dates and DateDiffCompare of
            // FK700506 against FK700507 is negative. A blank value on either side is not
            // applicable.
            if (f_ProgramStartDate.Length > 0 && f_ProgramFundingStartDate.Length > 0 && cCommonMethods.IsDate(f_ProgramStartDate) && cCommonMethods.IsDate(f_ProgramFundingStartDate) && cCommonMethods.DateDiffCompare(f_ProgramStartDate, f_ProgramFundingStartDate) < 0)
            {
                messages.Create(
                    masterKey: "FHIR-PER-003",
                    messageKey: "FHIR-PER-003",
                    header: f_ProgramStartDateElement.FieldDetail.CIHI_Header,
                    fake: 0,
                    fields: new IFieldElement[] { f_ProgramStartDateElement, f_ProgramFundingStartDateElement });
            }
            else
                messages.AddNotApplicableMessageKey("FHIR-PER-003");
        }

        /// <summary>
        /// Gates on eModuleID.None and on the existence of FK700507, but not on record type. It
        /// then compares FK700507 against FK703402 in the same way as the earlier FHIR edits.
        /// </summary>
        public override void Fhir_Per_004_ProgramEndDate_cihiAD4c(IMessages messages, IModule module)
        {
            // Any ModuleID other than eModuleID.None returns with nothing recorded.
            switch (module.ModuleElement.ModuleID)
            {
                case eModuleID.None:
                    break;

                default:
                    return;
            }

            // Without an FK700507 field the method returns silently. FHIR-PER-003, which reads the
            // same key, has no such guard.
            if (!module.Fields.FieldExists("FK700507"))
            {
                return;
            }

            IFieldElement f_ProgramFundingEndDateElement = module.GetFieldElement("FK700507", 1);
            IFieldElement f_AssessmentReferenceDateElement = module.GetFieldElement("FK703402", 1);

            string f_ProgramFundingEndDate = f_ProgramFundingEndDateElement.ValidateValue;
            string f_AssessmentReferenceDate = f_AssessmentReferenceDateElement.ValidateValue;

            // FK700507 is the element that is reported and listed first. The error needs both
            // values to be non-empty dates and a negative DateDiffCompare of FK700507 against
            // FK703402; every other case is recorded as not applicable.
            if (f_ProgramFundingEndDate.Length > 0 && f_AssessmentReferenceDate.Length > 0 && cCommonMethods.IsDate(f_ProgramFundingEndDate) && cCommonMethods.IsDate(f_AssessmentReferenceDate) && cCommonMethods.DateDiffCompare(f_ProgramFundingEndDate, f_AssessmentReferenceDate) < 0)
            {
                messages.Create(
                    masterKey: "FHIR-PER-004",
                    messageKey: "FHIR-PER-004",
                    header: f_ProgramFundingEndDateElement.FieldDetail.CIHI_Header,
                    fake: 0,
                    fields: new IFieldElement[] { f_ProgramFundingEndDateElement, f_AssessmentReferenceDateElement });
            }
            else
                messages.AddNotApplicableMessageKey("FHIR-PER-004");
        }

        #endregion FHIR
    }
}
