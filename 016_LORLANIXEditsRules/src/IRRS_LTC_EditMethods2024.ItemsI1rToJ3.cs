/*
 * Validation edits for one assessment record, held in the module. Single-field rules hand a field
 * code to shared base helpers that check the allowed value set. The date and diagnosis rules first
 * get the assessment type from GetIRRS_LTC_RecordType.GetRecordType and skip types they don't
 * cover. Each rule reports its outcome through the messages object: either Create with the rule
 * key and the involved field elements, or AddNotApplicableMessageKey when the rule is skipped or
 * passes. The per-occurrence rules for I2aa and I2ab walk the field's elements by one-based
 * occurrence number. A rule that finds a failing occurrence stops there.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.DataAccess.Cache.LookUps;
using System;
using System.Collections.Generic;
using System.Linq;
using static LORLANIX.EditsRules.IRRSAssessmentTypeExtensions;

namespace LORLANIX.EditsRules
{
    public partial class IRRS_LTC_EditMethods2024 : IRRS_LTC_EditMethodsBase
    {
        #region Pneumonia_I1r_Values

        /// <summary>
        /// Most single-field rules are one call to a base helper, and the helper chosen sets the
        /// accepted values. To change a field's allowed range, switch helpers rather than add logic
        /// here. I1r–I1u, J3, J5a, J5c and J8b use the 0-to-3 helper and pass 1 as its last
        /// argument.
        /// </summary>
        public override void Pneumonia_I1r_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK702119", 1);
        }

        #endregion
        #region UrinaryTractInfection_I1s_Values

        public override void UrinaryTractInfection_I1s_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK702120", 1);
        }

        #endregion
        #region Cancer_I1t_Values

        public override void Cancer_I1t_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3( messages, module, "FK702121", 1);
        }

        #endregion
        #region DiabetesMellitus_I1u_Values

        public override void DiabetesMellitus_I1u_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK702122", 1);
        }

        #endregion
        #region DiseaseCode_2aa_Values

        /// <summary>
        /// A positive occurrenceNumber checks that single one-based occurrence; zero means "check
        /// every occurrence" and stops after the first one that reports an error. Negative values
        /// do nothing.
        /// </summary>
        public override void DiseaseCode_I2aa_ValidValues(IMessages messages, IModule module, int occurrenceNumber)
        {
            // An explicit positive occurrence checks only that element and ignores the helper's
            // result.
            if (occurrenceNumber > 0)
            {
                Check_DiseaseCode_I2aa_ValidValues(messages, module, occurrenceNumber);
            }
            else if (occurrenceNumber == 0)
            {
                // The elements of FK702154 are visited in collection order, and each element's own
                // OccurrenceNumber is passed rather than a loop counter.
                foreach (IFieldElement f in module.Fields["FK702154"].FieldElements)
                {
                    // A true result means the element failed, so the remaining occurrences are not
                    // checked and at most one failing occurrence is reported per call.
                    if (Check_DiseaseCode_I2aa_ValidValues(messages, module, f.OccurrenceNumber))
                        break;
                }
            }
        }

        private bool Check_DiseaseCode_I2aa_ValidValues(IMessages messages, IModule module, int occurrenceNumber)
        {
            // Inverts the helper's result, so a false from Check_ValidValue_1_thru_3 becomes true,
            // which the caller reads as the signal to stop. This item uses the 1-to-3 helper,
            // unlike the 0-to-3 items above.
            if (!Check_ValidValue_1_thru_3(messages, module, "FK702154", occurrenceNumber))
            {
                return true;
            }

            return false;
        }

        #endregion
        #region DiseaseDx_ICD10CA_i2ab_Values

        public override void DiseaseDx_ICD10CA_i2abb_ValidValues(IMessages messages, IModule module, int occurrenceNumber)
        {
            // Handles occurrenceNumber in the same way as DiseaseCode_I2aa_ValidValues: positive
            // checks one element, zero walks all of them until the first failure, and negative
            // does nothing.
            if (occurrenceNumber > 0)
            {
                Check_DiseaseDx_ICD10CA_i2abb_ValidValues(messages, module, occurrenceNumber);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldElement f in module.Fields["FK702155"].FieldElements)
                {
                    if (Check_DiseaseDx_ICD10CA_i2abb_ValidValues(messages, module, f.OccurrenceNumber))
                        break;
                }
            }
        }

        private bool Check_DiseaseDx_ICD10CA_i2abb_ValidValues(IMessages messages, IModule module, int occurrenceNumber)
        {
            // Returning false here counts as "no error", so a module without FK702155 never stops
            // the caller's loop.
            if (module.Fields.FieldExists("FK702155") == false)
                return false;

            IFieldElement field = module.GetFieldElement("FK702155", occurrenceNumber);

            // The ICD-10 helper gets the message key "Invalid_DiseaseDx_ICD10CA" and the element,
            // and it creates any message itself. This method only turns its result into the stop
            // signal.
            if (!CheckIsValidICD10_DiagnosisCode(messages, "Invalid_DiseaseDx_ICD10CA", field))
            {
                return true;
            }

            return false;
        }

        #endregion
        #region Falls_Last30_J1a_Values

        public override void Falls_Last30_J1a_ValidValues(IMessages messages, IModule module)
        {
            // J1a–J1c and J8a use the 0/1/2 helper, which takes no occurrence argument, unlike the
            // 0-to-3 calls.
            Check_ValidValue_0_1_2(messages, module, "FK702302");
        }

        #endregion
        #region Falls_31_90_J1b_Values

        public override void Falls_31_90_J1b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1_2(messages, module, "FK702303");
        }

        #endregion
        #region Falls_91_180_J1c_Values

        public override void Falls_91_180_J1c_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1_2(messages, module, "FK702304");
        }

        #endregion
        #region Difficulty_Standing_J2a_Values

        public override void Difficulty_Standing_J2a_ValidValues(IMessages messages, IModule module)
        {
            // Every J2 item (J2a through J2u), plus J4 and J5b, uses the 0-to-4 helper with only a
            // field code.
            Check_ValidValue_0_thru_4(messages, module, "FK702312");
        }

        #endregion
        #region Difficulty_TurningAround_J2b_Values

        public override void Difficulty_TurningAround_J2b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702313");
        }

        #endregion
        #region Dizziness_J2c_Values

        public override void Dizziness_J2c_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702314");
        }

        #endregion
        #region UnsteadyGait_J2d_Values

        public override void UnsteadyGait_J2d_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702315");
        }

        #endregion
        #region ChestPain_J2e_Values

        public override void ChestPain_J2e_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702322");
        }

        #endregion
        #region Difficulty_ClearingAirway_J2f_Values

        public override void Difficulty_ClearingAirway_J2f_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702323");
        }

        #endregion
        #region AbnormalThought_J2g_Values

        public override void AbnormalThought_J2g_ValidValues(IMessages messages, IModule module)
        {

            Check_ValidValue_0_thru_4(messages, module, "FK702332");
        }

        #endregion
        #region Delusions_J2h_Values

        public override void Delusions_J2h_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702333");
        }

        #endregion
        #region Hallucinations_J2i_Values

        public override void Hallucinations_J2i_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702334");
        }

        #endregion
        #region Aphasia_J2j_Values

        public override void Aphasia_J2j_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702342");

        }

        #endregion
        #region AcidReflux_J2k_Values

        public override void AcidReflux_J2k_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702352");
            
        }

        #endregion
        #region Constipation_J2l_Values

        public override void Constipation_J2l_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702353");

        }

        #endregion
        #region Diarrhea_J2m_Values

        public override void Diarrhea_J2m_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702354");
        }

        #endregion
        #region Vomiting_J2n_Values

        public override void Vomiting_J2n_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702355");

        }

        #endregion
        #region Difficulty_Sleep_J2o_Values

        public override void Difficulty_Sleep_J2o_ValidValues(IMessages messages, IModule module)
        {

            Check_ValidValue_0_thru_4(messages, module, "FK702362");

        }

        #endregion
        #region TooMuchSleep_J2p_Values

        public override void TooMuchSleep_J2p_ValidValues(IMessages messages, IModule module)
        {

            Check_ValidValue_0_thru_4(messages, module, "FK702363");

        }

        #endregion
        #region Aspiration_J2q_Values

        public override void Aspiration_J2q_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702372");

        }

        #endregion
        #region Fever_J2r_Values

        public override void Fever_J2r_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702373");
        }

        #endregion
        #region GI_or_GU_Bleeding_J2s_Values

        public override void GI_or_GU_Bleeding_J2s_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702374");

        }

        #endregion
        #region PoorHygiene_J2t_Values

        public override void PoorHygiene_J2t_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702375");
        }

        #endregion
        #region PeripheralEdema_J2u_Values

        public override void PeripheralEdema_J2u_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702376");
        }

        #endregion
        #region Dyspnea_J3_Values

        public override void Dyspnea_J3_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK702402", 1);
        }

        #endregion
        #region Fatigue_J4_Values

        public override void Fatigue_J4_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702403");
        }

        #endregion
        #region Pain_Frequency_J5a_Values

        public override void Pain_Frequency_J5a_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK702412", 1);
        }

        #endregion
        #region Pain_Intensity_J5b_Values

        public override void Pain_Intensity_J5b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_4(messages, module, "FK702413");
        }

        #endregion
        #region Pain_Consistency_J5c_Values

        public override void Pain_Consistency_J5c_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK702414", 1);
        }

        #endregion
        #region Pain_Breakthrough_J5d_Values

        public override void Pain_Breakthrough_J5d_ValidValues(IMessages messages, IModule module)
        {
            // J5d and J6a–J6c use the 0/1 helper with occurrence 1, the same argument shape as the
            // 0-to-3 calls.
            Check_ValidValue_0_1(messages, module, "FK702415", 1);
        }

        #endregion
        #region Pain_Control_J5e_Values

        public override void Pain_Control_J5e_ValidValues(IMessages messages, IModule module)
        {
            // J5e is the only item here that uses the 0-to-5 helper.
            Check_ValidValue_0_thru_5(messages, module, "FK702416");
        }

        #endregion
        #region Cond_Dx_Unstable_J6a_Values

        public override void Cond_Dx_Unstable_J6a_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702422", 1);
        }

        #endregion
        #region AcuteEpisodeOrFlareUp_J6b_Values

        public override void AcuteEpisodeOrFlareUp_J6b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702423", 1);
        }
        #endregion
        #region EndStageDisease_J6c_Values

        public override void EndStageDisease_J6c_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, "FK702424", 1);
        }

        #endregion
        #region SelfReportedHealth_J7_Values

        public override void SelfReportedHealth_J7_ValidValues(IMessages messages, IModule module)
        {
            // J7 uses a helper named for 0–3 plus 8, so its accepted set has a gap between 3 and
            // 8.
            Check_ValidValue_0_1_2_3_or_8(messages, module, "FK702432");
        }

        #endregion
        #region SmokesTobaccoDaily_J8a_Values

        public override void SmokesTobaccoDaily_J8a_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1_2(messages, module, "FK702452");
        }

        #endregion
        #region Alcohol_J8b_Values

        public override void Alcohol_J8b_ValidValues(IMessages messages, IModule module)
        {
            Check_ValidValue_0_thru_3(messages, module, "FK702453", 1);
        }

        #endregion
        #region Height_K1a_Values

        public override void Height_K1a_ValidValues(IMessages messages, IModule module)
        {
            // Height reads only the first occurrence of FK702502.
            IFieldElement field = module.GetFieldElement("FK702502", 1);
            string error = "InvalidValue_K1a";

            // Parsing happens before the emptiness test, but its result is only used when the
            // value is non-empty.
            int value = field.ValidateValue.ParseInteger();

            // A blank height never raises InvalidValue_K1a. Blank goes to the not-applicable
            // branch, so emptiness must be caught by a different rule. The range itself is decided
            // by Validators.HeightCm_K1a_Validator.
            if (field.ValidateValue.Length > 0 && !Validators.HeightCm_K1a_Validator(value))
            {
                messages.Create(error, error, field.FieldDetail.CIHI_Header, 0, field);
            }
            else
            {
                // This branch covers both a blank value and a height the validator accepts.
                messages.AddNotApplicableMessageKey(error);
            }
        }

        #endregion
        #region Weight_K1b_Values

        public override void Weight_K1b_ValidValues(IMessages messages, IModule module)
        {
            IFieldElement field = module.GetFieldElement("FK702503", 1);
            string error = "InvalidValue_K1b";

            // Weight is parsed as a decimal, not an integer like height, so fractional kilograms
            // reach WeightKg_K1b_Validator intact.
            decimal value = cCommonMethods.ParseDecimal(field.ValidateValue);

            // As with height, an empty value falls through to not applicable instead of being
            // reported.
            if (field.ValidateValue.Length > 0 && !Validators.WeightKg_K1b_Validator(value))
            {
                messages.Create(error, error, field.FieldDetail.CIHI_Header, 0, field);
            }
            else
            {
                messages.AddNotApplicableMessageKey(error);
            }
        }

        #endregion

        #region S2_0029

        public override void DateAssessmentSignedAsComplete_S2_0029(IMessages messages, IModule module)
        {
            // The record type limits which assessments this rule covers. Types outside
            // Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll go straight to not applicable.
            IRRSAssessmentTypeExtensions.eIRRSAssessmentType assessmentType = GetIRRS_LTC_RecordType.GetRecordType(module);

            IFieldElement fieldS2 = null;
            IFieldElement field = null;

            // The conditions short-circuit left to right, so the dates are only parsed for
            // applicable types. DateTime.TryParse uses the current culture, and a value that fails
            // to parse makes the rule not applicable instead of an error. Example: an S2 date five
            // days before the A9 date satisfies dateS2 < date and raises IRRS_0029. Equal dates do
            // not.
            if (assessmentType.Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll() &&
                DateTime.TryParse(module.GetFieldElement("FK703502", 1).ValidateValue, out DateTime dateS2) &&
                DateTime.TryParse(module.GetFieldElement("FK700113", 1).ValidateValue, out DateTime date) &&
                dateS2 < date)
            {
                // The elements are fetched again only to attach them to the message. S2 comes
                // first and supplies the header, with A9 second.
                fieldS2 = module.GetFieldElement("FK703502", 1);
                field = module.GetFieldElement("FK700113", 1);

                messages.Create("IRRS_0029", "IRRS_0029", fieldS2.FieldDetail.CIHI_Header, 0, fieldS2, field);
            }
            else
            {
                messages.AddNotApplicableMessageKey("IRRS_0029");
            }
        }
        #endregion        
        #region A9_0033

        public override void AssessRefDate_A9_0033(IMessages messages, IModule module)
        {
            IRRSAssessmentTypeExtensions.eIRRSAssessmentType assessmentType = GetIRRS_LTC_RecordType.GetRecordType(module);

            // The rule runs only for types outside the Is_AT_ApplicableTo_DtAll set, which is the
            // reverse of the positive checks used by the other rules.
            if (IRRSAssessmentTypeExtensions.Is_AT_ApplicableTo_DtAll(assessmentType) == false)
            {
                IFieldElement a9Field = null;
                IFieldElement arrivalField = null;
                IFieldElement admissionField = null;

                // Each field is read only if the module defines it. A missing field leaves its
                // element null, which the later null checks depend on.
                if (module.Fields.FieldExists("FK700113"))
                {
                    a9Field = module.GetFieldElement("FK700113", 1);
                }
                if (module.Fields.FieldExists("FK700603"))
                {
                    arrivalField = module.GetFieldElement("FK700603", 1);
                }
                if (module.Fields.FieldExists("FK700405"))
                {
                    admissionField = module.GetFieldElement("FK700405", 1);
                }

                // Holds the earlier of the arrival (FK700603) and admission (FK700405) dates. It
                // stays null when neither is a valid date.
                DateTime? earliestAdmissionDate = null;

                // Arrival seeds the candidate only when its value passes IsDate, and a non-date
                // value is ignored.
                if (arrivalField != null && arrivalField.ValidateValue.IsDate())
                {
                    earliestAdmissionDate = arrivalField.ValidateValue.ParseDateTime();
                }
                // Admission replaces the candidate when no arrival date was taken or when
                // admission is strictly earlier. Example: arrival 10 days after admission means
                // admission becomes the earliest date, and if there is no valid arrival, admission
                // is used alone.
                if (admissionField != null && admissionField.ValidateValue.IsDate())
                {
                    DateTime temp = admissionField.ValidateValue.ParseDateTime();

                    if (earliestAdmissionDate == null || temp < earliestAdmissionDate)
                    {
                        earliestAdmissionDate = temp;
                    }
                }

                // Missing A9, or no usable arrival or admission date, makes the rule not
                // applicable without comparing anything.
                if (a9Field != null && earliestAdmissionDate != null)
                {
                    // The earliest date is formatted as yyyy-MM-dd so both arguments reach
                    // DateDiffCompare as strings. Only a -1 result raises IRRS_0033. A9 is not
                    // checked with IsDate here, so how a non-date A9 behaves depends on
                    // DateDiffCompare.
                    if (cCommonMethods.DateDiffCompare(earliestAdmissionDate.Value.ToString("yyyy-MM-dd"), a9Field.ValidateValue) == -1)
                    {
                        // The message carries A9 plus both source fields, so arrivalField or
                        // admissionField may be null when that field is absent from the module.
                        messages.Create("IRRS_0033", "IRRS_0033", a9Field.FieldDetail.CIHI_Header, 0, a9Field, arrivalField, admissionField);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("IRRS_0033");
                    }
                }
                else
                {
                    // Reached when A9 is absent or when neither source date was usable.
                    messages.AddNotApplicableMessageKey("IRRS_0033");
                }
            }
            else
            {
                // Types in the DtAll set are excluded from this rule.
                messages.AddNotApplicableMessageKey("IRRS_0033");
            }
        }

        #endregion
        #region A9_0034

        public override void AssessRefDate_A9_0034(IMessages messages, IModule module)
        {
            #region < compare most recent discharge date to assessment reference date > 
            IRRSAssessmentTypeExtensions.eIRRSAssessmentType AssessmentType = GetIRRS_LTC_RecordType.GetRecordType(module);
            // Only Routine and Change assessments are compared with an earlier discharge.
            if (AssessmentType == IRRSAssessmentTypeExtensions.eIRRSAssessmentType.Routine
                || AssessmentType == IRRSAssessmentTypeExtensions.eIRRSAssessmentType.Change)
            {
                IFieldElement a9field;
                IFieldElement a5field;

                string a9 = module.GetFieldElement("FK700113", 1).ValidateValue;
                // The discharge date is looked up from other records with the same link, not read
                // from this module, so its value depends on data outside the record.
                string dischargeDate = cIRRS_DataAccessMethods.GetMostRecentDischargeDate_ForSameLink(module);

                // Both A9 and the looked-up discharge date must be dates. For example, an empty
                // lookup result fails IsDate and makes the rule not applicable.
                if (cCommonMethods.IsDate(a9) && cCommonMethods.IsDate(dischargeDate))
                {
                    // Arguments go A9 first, then the discharge date. Only a result of exactly 1
                    // raises the error, and any other result is treated as passing.
                    if (cCommonMethods.DateDiffCompare(a9.ToString(), dischargeDate.ToString()) == 1)
                    {
                        string error = "IRRS_0034";
                        a9field = module.GetFieldElement("FK700113", 1); // assessment date
                        a5field = module.GetFieldElement("FK700305", 1); // most recent discharge date

                        messages.Create(error, error, a9field.FieldDetail.CIHI_Header, 0, a9field, a5field);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("IRRS_0034");
                    }
                }
                else
                {
                    // Covers an A9 or discharge value that is not a date.
                    messages.AddNotApplicableMessageKey("IRRS_0034");
                }
            }
            else
            {
                // Any type other than Routine or Change is not applicable.
                messages.AddNotApplicableMessageKey("IRRS_0034");
            }

            #endregion < compare most recent discharge date to assessment reference date > 
        }
        #endregion
        #region A9_0035

        public override void AssessRefDate_A9_0035(IMessages messages, IModule module)
        {
            var assessmentType = GetIRRS_LTC_RecordType.GetRecordType(module);

            // Validators.Check_0035 holds the actual cross-field condition, and it is only
            // evaluated for applicable types because of short-circuiting.
            if (IRRSAssessmentTypeExtensions.Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll(
                    assessmentType) &&
                Validators.Check_0035(module))
            {
                IFieldElement fieldA9 = module.GetFieldElement("FK700113", 1);
                IFieldElement fieldA5 = module.GetFieldElement("FK700305", 1);
                           
                // Even when Check_0035 passes, the error is raised only if A9 is a date. Otherwise
                // the key is recorded as not applicable.
                if (fieldA9.ValidateValue.IsDate())
                {
                    messages.Create("IRRS_0035", "IRRS_0035", fieldA9.FieldDetail.CIHI_Header, 0, fieldA9, fieldA5);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("IRRS_0035");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("IRRS_0035");
            }
        }

        #endregion
        #region A2b_0039

        public override void GenderId_A2b_0039(IMessages messages, IModule module)
        {
            var assessmentType = GetIRRS_LTC_RecordType.GetRecordType(module);

            if (IRRSAssessmentTypeExtensions.Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll(
                    assessmentType))
            {
                string genderCode = module.GetFieldElement("FK700111", 1).ValidateValue;
                string a5 = module.GetFieldElement("FK700305", 1).ValidateValue;
                string a4 = module.GetFieldElement("FK700203", 1).ValidateValue;
            }

            messages.AddNotApplicableMessageKey("IRRS_0039");

        } 

        #endregion
        #region B2_0044

        public override void DateStayBegan_B2_0044(IMessages messages, IModule module)
        {
            var assessmentType = GetIRRS_LTC_RecordType.GetRecordType(module);

            // This rule uses a different type set from the neighbouring rules:
            // Is_AT_ApplicableTo_FA_RR_DAFirst_DTFirst.
            if (IRRSAssessmentTypeExtensions.Is_AT_ApplicableTo_FA_RR_DAFirst_DTFirst(
                    assessmentType))
            {
                string valueB2 = module.GetFieldElement("FK700603", 1).ValidateValue;
                // Like rule 0034, the discharge date comes from the same-link lookup, and B2 is
                // the date stay began (FK700603).
                string valueA5 = cIRRS_DataAccessMethods.GetMostRecentDischargeDate_ForSameLink(module);

                // A non-date on either side skips the comparison. The lookup value comes first, so
                // the order matches the DateDiffCompare call below.
                if (valueA5.IsDate() && valueB2.IsDate())
                {
                    int compareResult = cCommonMethods.DateDiffCompare(valueA5, valueB2);

                    // Only a result of exactly 1 is an error. Other return values, including 0,
                    // pass.
                    if (compareResult == 1)
                    {
                        IFieldElement fieldB2 = module.GetFieldElement("FK700603", 1);

                        messages.Create("IRRS_0044", "IRRS_0044", fieldB2.FieldDetail.CIHI_Header, 0, fieldB2);
                    }
                    else
                    {
                        messages.AddNotApplicableMessageKey("IRRS_0044");
                    }
                }
                else
                {
                    messages.AddNotApplicableMessageKey("IRRS_0044");
                }
            }
            else
            {
                messages.AddNotApplicableMessageKey("IRRS_0044");
            }
        }

        #endregion
        #region I2ab_0048

        public override void DiseaseDx_ICD10CA_I2ab_0048(IMessages messages, IModule module)
        {
            var assessmentType = GetIRRS_LTC_RecordType.GetRecordType(module);

            // Outside the applicable types, the code falls through to the single not-applicable
            // call at the end of the method.
            if (IRRSAssessmentTypeExtensions.Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll(
                    assessmentType))
            {
                // Uses the shared cached lookup instance; the ICD-10 diagnosis table it holds
                // supplies the age bounds.
                CachedLookUps lUp = CachedLookUps.GetInstance();
                // The element count of FK702155 sets the loop bound, and occurrences are assumed
                // to be numbered 1 through that count.
                int maximumOccurencesOfI2ab = module.Fields["FK702155"].FieldElements.Count();
                string a9 = module.GetFieldElement("FK700113", 1).ValidateValue;
                string a4 = module.GetFieldElement("FK700252", 1).ValidateValue;

                // A9 (FK700113) and the A4 value in FK700252 must both be dates. Otherwise no
                // occurrence is checked and the rule is recorded as not applicable.
                if (a9.IsDate() && a4.IsDate())
                {
                    for (int occurrenceNumber = 1; occurrenceNumber <= maximumOccurencesOfI2ab; occurrenceNumber++)
                    {
                        IFieldElement field = module.GetFieldElement("FK702155", occurrenceNumber);
                        string code = field.ValidateValue;

                        // Blank diagnosis occurrences are skipped. A list with only blanks ends
                        // with not applicable.
                        if (code.Length > 0)
                        {
                            // The age in years between the A4 date and A9 is the same for every
                            // occurrence. It is compared against each code's AgeLow and AgeHigh.
                            int dateDiffYears = cCommonMethods.DateDiffYears(a4, a9);

                            // Only lookup rows with a non-blank ValidTo are considered, and
                            // only a code with such a row is checked against its bounds.
                            var diagnosisRow =
                                lUp.LookUpICDDiagnosis10Table.Rows.WhereEquals(r => r.ValidateCode, code)
                                    .Where(r => !string.IsNullOrWhiteSpace(r.ValidTo.ToString()))
                                    .FirstOrDefault();
                            if (diagnosisRow != null)
                            {
                                // Bounds are inclusive: an age equal to AgeLow or AgeHigh passes.
                                // Example: range 0–17 with age 83 raises IRRS_0048.
                                if (diagnosisRow.AgeLow > dateDiffYears || diagnosisRow.AgeHigh < dateDiffYears)
                                {
                                    string error = "IRRS_0048";

                                    IFieldElement fieldCharacteristicDiagnosis = module.GetFieldElement("FK702155", occurrenceNumber);

                                    IFieldElement fieldA4 = module.GetFieldElement("FK700252", 1);
                                    IFieldElement fieldA9 = module.GetFieldElement("FK700113", 1);

                                    messages.Create(error, error, fieldCharacteristicDiagnosis.FieldDetail.CIHI_Header, 0, fieldCharacteristicDiagnosis, fieldA4, fieldA9);
                                    // Returning here skips the not-applicable call at the end, so
                                    // only the first out-of-range occurrence is reported.
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            // Reached when the type is not applicable, the dates are not both valid, or no
            // occurrence failed its age bounds.
            messages.AddNotApplicableMessageKey("IRRS_0048");
        }

        #endregion
        #region I2ab_0049

        public override void DiseaseDx_ICD10CA_I2ab_0049(IMessages messages, IModule module)
        {
            var assessmentType = GetIRRS_LTC_RecordType.GetRecordType(module);

            if (IRRSAssessmentTypeExtensions.Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll(
                    assessmentType))
            {
                int maximumOccurencesOfI2ab = module.Fields["FK702155"].FieldElements.Count();
                // This rule reads FK700202 as its A4 value, a different field from the one rule
                // 0048 uses.
                string valueA4 = module.GetFieldElement("FK700202", 1).ValidateValue;
                string valueI2ab;

                // Occurrences are fetched by number from 1 to the element count, as in rule 0048.
                for (int occurrenceNumber = 1; occurrenceNumber <= maximumOccurencesOfI2ab; occurrenceNumber++)
                {
                    valueI2ab = module.GetFieldElement("FK702155", occurrenceNumber).ValidateValue;

                    // A null or empty A4 value skips every occurrence, as does a blank diagnosis.
                    // IRRS_0049_Validator decides the pairing of A4 and the code, and a false
                    // result is the error.
                    if (!string.IsNullOrEmpty(valueA4) && valueI2ab.Length > 0 && Validators.IRRS_0049_Validator(valueA4, valueI2ab) == false)
                    {
                        string error = "IRRS_0049";

                        IFieldElement fieldI2ab = module.GetFieldElement("FK702155", occurrenceNumber);
                        IFieldElement fieldA4 = module.GetFieldElement("FK700202", 1);

                        messages.Create(error, error, fieldI2ab.FieldDetail.CIHI_Header, 0, fieldI2ab, fieldA4);

                        // Stops at the first failing occurrence and bypasses the not-applicable
                        // call below.
                        return;
                    }
                }
            }

            // Reached when no occurrence failed or when the type is outside the applicable set.
            messages.AddNotApplicableMessageKey("IRRS_0049");
        }

        #endregion


        #region R1_0052
        public override void LastDayOfStay_R1_0052(IMessages messages, IModule module)
        {

            // Only types in the Is_AT_ApplicableTo_DaAll set are checked.
            if (IRRSAssessmentTypeExtensions.Is_AT_ApplicableTo_DaAll(
                     GetIRRS_LTC_RecordType.GetRecordType(module)) == true)
            {
                IFieldElement r1Field;
                IFieldElement a9Field;

                string assessmentDate;

                string r1FieldValue;
                r1FieldValue = module.GetFieldElement("FK703402", 1).ValidateValue;

                r1Field = module.GetFieldElement("FK703402", 1);
                a9Field = module.GetFieldElement("FK700113", 1);

                assessmentDate = module.GetFieldElement("FK700113", 1).ValidateValue;

                // Both values must pass IsDate before DateDiffCompare runs, because the &&
                // operator short-circuits. The order is A9 first, then R1, and any negative result
                // raises IRRS_0052.
                if (cCommonMethods.IsDate(r1FieldValue) &&
                        cCommonMethods.IsDate(assessmentDate) &&
                        cCommonMethods.DateDiffCompare(assessmentDate, r1FieldValue) < 0)
                {
                    // The R1 element supplies the header, and A9 is attached as the second field.
                    string error = "IRRS_0052";
                    messages.Create(error, error, r1Field.FieldDetail.CIHI_Header, 0, r1Field, a9Field);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("IRRS_0052");
                }
            }
            else
            {
                // Types outside the DaAll set are recorded as not applicable.
                messages.AddNotApplicableMessageKey("IRRS_0052");
            }

        }

        #endregion
        #region A8_InvalidValue_0057

        public override void AssessmentType_InvalidValue_A8(IMessages messages, IModule module)
        {

            var assessmentType = GetIRRS_LTC_RecordType.GetRecordType(module);

            // Referral records return with no message at all. Neither an error nor a
            // not-applicable key is recorded for InvalidValue_A8.
            if (assessmentType == IRRSAssessmentTypeExtensions.eIRRSAssessmentType.Referral)
            {
                return;
            }

            string a8 = module.GetFieldElement("FK700110", 1).ValidateValue;

            // Membership is an exact, case-sensitive string match, so "01", " 1" and an empty
            // value are all invalid. For example, "7" passes this check, while "8" raises
            // InvalidValue_A8.
            var validValuesA8_Hashset = new HashSet<string> { "1", "2", "3", "4", "5", "6", "7"};

            var isValidValueA8 = validValuesA8_Hashset.Contains(a8);

            if (!isValidValueA8)
            {
                IFieldElement field = module.GetFieldElement("FK700110", 1);
                messages.Create("InvalidValue_A8", "InvalidValue_A8", field.FieldDetail.CIHI_Header, 0, field);
            }
            else
            {
                messages.AddNotApplicableMessageKey("InvalidValue_A8");
            }
        }

        #endregion
        #region A8_0057

        public override void AssessmentType_A8_0057(IMessages messages, IModule module)
		{
            IRRSAssessmentTypeExtensions.Is_AT_ApplicableTo_FA_RA_DA_ReturnAndFirst_DT_ReturnAndFirst(GetIRRS_LTC_RecordType.GetRecordType(module));
			messages.AddNotApplicableMessageKey("IRRS_0057");
		}
        #endregion
        #region A8_0058
        public override void AssessmentType_A8_0058(IMessages messages, IModule module)
		{
			IRRSAssessmentTypeExtensions.Is_AT_ApplicableTo_FA_RA(GetIRRS_LTC_RecordType.GetRecordType(module));
			messages.AddNotApplicableMessageKey("IRRS_0058");
		}
        #endregion
        #region A8_0062
        public override void AssessmentType_A8_0062(IMessages messages, IModule module)
		{
			// Delegates to the shared IRRS_0062 check, passing the A8 field code.
			Check_IRRS_0062(messages, module, "FK700110");
		}
        #endregion
        #region A8_0063
        public override void AssessmentType_A8_0063(IMessages messages, IModule module)
		{
			GetIRRS_LTC_RecordType.GetRecordType(module);

			// An exact A8 value of "7" raises IRRS_0063 for every record type. A value of "7"
			// passes the valid-value check above, so both rules are needed to cover it.
			if (module.GetFieldElement("FK700110", 1).ValidateValue == "7")
			{
                string error = "IRRS_0063";
                IFieldElement field;

                field = module.GetFieldElement("FK700110", 1);

                messages.Create(error, error, field.FieldDetail.CIHI_Header, 0, field);
			}
			else
			{
				messages.AddNotApplicableMessageKey("IRRS_0063");
			}
		}
        #endregion
        #region A9_0064
        public override void AssessmentReferenceDate_A9_InvalidDate(IMessages messages, IModule module)
		{
			// Uses the shared date-format check on the A9 field.
			CheckIsValidDate(messages, module,"FK700113");
		}

        #endregion
        #region A9_0066
        public override void AssessmentReferenceDate_A9_LORLANIX_Date(IMessages messages, IModule module)
		{
			// Uses the shared future-date check on A9. The last argument is passed as null, so no
			// second field is supplied.
			CheckIsDateAfterCurrentDate(messages, module, "FK700113", null);
		}
        #endregion
    }
}
