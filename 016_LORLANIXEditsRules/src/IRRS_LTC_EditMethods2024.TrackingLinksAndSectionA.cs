/*
 * Applies field-level edit rules to one assessment module. Each override reads one or two field
 * elements and tests format, length, allowed codes or links to stored records. It then either
 * raises a keyed message on the shared IMessages collection or records that same key as not
 * applicable. Many rules first ask GetIRRS_LTC_RecordType for the record type and return without
 * recording anything when the type does not qualify. Repeated patterns are handed to base-class
 * helpers, and the three tracking-link rules also query stored assessments through
 * cIRRS_DataAccessMethods; none of the methods keeps state or reads another's result.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Utils.Logging;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.EditsRules
{
    public partial class IRRS_LTC_EditMethods2024 : IRRS_LTC_EditMethodsBase
    {
        /// <summary>
        /// Flags a record of type TFirst whose link ID points at some record other than itself. For
        /// example, with RecordKey 42, a LinkID of 42 is recorded as not applicable, while a LinkID
        /// of 17 raises IRRS_AssessLink_DT_FR.
        /// </summary>
        public override void TrackingFirstAssessmentLink(IMessages messages, IModule module)
        {
            // Both guards leave the method with neither a message nor a not-applicable key. Any
            // module other than 700005, or any assessment type other than "6", therefore leaves no
            // trace of this rule.
            if ((int)module.ModuleElement.ModuleID != 700005)
                return;

            var moduleType = module.GetFieldElement(FieldKeysIRRS_LTC.AssessmentType).ValidateValue;
            if (moduleType != "6")
                return;

            // The link ID's raw SystemValue is parsed to a long so it can be compared with the
            // numeric RecordKey of the module's own data access object.
            var hcn = Common.cCommonMethods.ParseLong(module.GetFieldElement(FieldKeysIRRS_LTC.LinkID).SystemValue);
            if (GetIRRS_LTC_RecordType.GetRecordType(module) == IRRSAssessmentTypeExtensions.eIRRSAssessmentType.TFirst && hcn != module.ModuleDataAccess.RecordKey)
            {
                // The message is attached to the DischTrackType element, not to the LinkID element
                // that was compared.
                messages.Create("IRRS_AssessLink_DT_FR", module.GetFieldElement(FieldKeysIRRS_LTC.DischTrackType));
            }
            else
            {
                messages.AddNotApplicableMessageKey("IRRS_AssessLink_DT_FR");
            }
        }

        /// <summary>
        /// For a record of type TRegular, looks up the first assessment tied to the parsed link ID
        /// and raises IRRS_AssessLink_DT_RG when that lookup yields 0.
        /// </summary>
        public override void TrackingRegularAssessmentLink(IMessages messages, IModule module)
        {
            if ((int)module.ModuleElement.ModuleID != 700005)
                return;

            var moduleType = module.GetFieldElement(FieldKeysIRRS_LTC.AssessmentType).ValidateValue;
            if (moduleType != "6")
                return;

            var hcn = Common.cCommonMethods.ParseLong(module.GetFieldElement(FieldKeysIRRS_LTC.LinkID).SystemValue);
            // This lookup runs for every module that passes the two guards, before the record type
            // is compared, so non-regular records still pay for the data access call.
            long firstAssessmentModuleRecordId = cIRRS_DataAccessMethods.GetFirstAssessmentRecordID(hcn);
            if (GetIRRS_LTC_RecordType.GetRecordType(module) == IRRSAssessmentTypeExtensions.eIRRSAssessmentType.TRegular && firstAssessmentModuleRecordId == 0)
            {
                messages.Create("IRRS_AssessLink_DT_RG", module.GetFieldElement(FieldKeysIRRS_LTC.DischTrackType));
            }
            else
            {
                messages.AddNotApplicableMessageKey("IRRS_AssessLink_DT_RG");
            }
        }

        /// <summary>
        /// For a record of type TReturn, asks for the assessment record matching both the link ID
        /// and the return date, and raises IRRS_AssessLink_DT_RT when the returned ID is 0.
        /// </summary>
        public override void TrackingReturnAssessmentLink(IMessages messages, IModule module)
        {
            if ((int)module.ModuleElement.ModuleID != 700005)
                return;

            var moduleType = module.GetFieldElement(FieldKeysIRRS_LTC.AssessmentType).ValidateValue;
            if (moduleType != "6")
                return;

            var hcn = Common.cCommonMethods.ParseLong(module.GetFieldElement(FieldKeysIRRS_LTC.LinkID).SystemValue);
            // The return date goes to the lookup as the field's raw SystemValue string; it is not
            // parsed or validated here.
            var returnDate = module.GetFieldElement(FieldKeysIRRS_LTC.ReturnDate).SystemValue;
            long disch_TrackAssessmentModuleRecordId = cIRRS_DataAccessMethods.GetDisch_TrackAssessmentRecordID(hcn, returnDate);

            if (GetIRRS_LTC_RecordType.GetRecordType(module) == IRRSAssessmentTypeExtensions.eIRRSAssessmentType.TReturn && disch_TrackAssessmentModuleRecordId == 0)
            {
                messages.Create("IRRS_AssessLink_DT_RT", module.GetFieldElement(FieldKeysIRRS_LTC.DischTrackType));
            }
            else
            {
                messages.AddNotApplicableMessageKey("IRRS_AssessLink_DT_RT");
            }
        }

        /// <summary>
        /// The length limit of 2 is enforced by the shared Check_MaximumLength helper.
        /// </summary>
        public override void Sex_A2a_Length(IMessages messages, IModule module)
        {
            Check_MaximumLength(messages, module, FieldKeysIRRS_LTC.Sex, 2);
        }

        /// <summary>
        /// An empty value skips SexValidator and is recorded as not applicable, so blank is
        /// accepted here. Any non-empty value the validator rejects raises InvalidData_A2a.
        /// </summary>
        public override void Sex_A2a_ValidValues(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement(FieldKeysIRRS_LTC.Sex);
            var validateValue = fieldElement.ValidateValue;
            if (validateValue.Length > 0 && !Validators.SexValidator(validateValue))
            {
                messages.Create("InvalidData_A2a", fieldElement);
            }
            else
            {
                messages.AddNotApplicableMessageKey("InvalidData_A2a");
            }
        }

        /// <summary>
        /// Raises IRRS_0252 only when the sex field has changed and the IsRecordSubmit field's
        /// SystemValue is exactly "335522". If either condition fails, the key is marked not
        /// applicable.
        /// </summary>
        public override void Sex_A2a_0252(IMessages messages, IModule module)
        {
            var sex = module.GetFieldElement(FieldKeysIRRS_LTC.Sex);
            var target = module.GetFieldElement(FieldKeysIRRS_LTC.IsRecordSubmit);
            if (sex.IsChanged && target.SystemValue == "335522")
            {
                messages.Create("IRRS_0252", sex);
            }
            else
            {
                messages.AddNotApplicableMessageKey("IRRS_0252");
            }
        }

        /// <summary>
        /// Unlike most gated rules in this class, this one returns early when the record type DOES
        /// satisfy Is_AT_ApplicableTo_DtAll. It only validates types outside that group, and blank
        /// values pass.
        /// </summary>
        public override void GenderId_A2b_ValidValues(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DtAll())
                return;

            var fieldElement = module.GetFieldElement(FieldKeysIRRS_LTC.GenderId);
            var validateValue = fieldElement.ValidateValue;
            if (validateValue.Length > 0 && !Validators.GenderIdentityValidator(validateValue))
            {
                messages.Create("InvalidData_A2b", fieldElement);
            }
            else
            {
                messages.AddNotApplicableMessageKey("InvalidData_A2b");
            }
        }

        /// <summary>
        /// The message key is built from the field's CIHI_Header, so a header of "X" would give the
        /// key "InvalidMaxLengthX". The same concatenated key is used for both Create and
        /// AddNotApplicableMessageKey, which keeps the two outcomes paired.
        /// </summary>
        public override void GenderId_A2b_Length(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DtAll())
                return;

            var fieldElement = module.GetFieldElement(FieldKeysIRRS_LTC.GenderId);
            var messageIDKey = "InvalidMaxLength" + fieldElement.FieldDetail.CIHI_Header;
            // The limit is inclusive: a three-character value passes and a four-character value
            // raises. An empty value always passes.
            if (fieldElement.ValidateValue.Length > 3)
            {
                messages.Create("InvalidMaxLength", messageIDKey, fieldElement.FieldDetail.CIHI_Header, 0, fieldElement);
            }
            else
            {
                messages.AddNotApplicableMessageKey(messageIDKey);
            }
        }

        /// <summary>
        /// Same structure as the gender-identity length rule, but with a fixed key and a
        /// 25-character limit. Record types in the DtAll group are skipped.
        /// </summary>
        public override void GenderID_Text_A2c_length(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DtAll())
                return;

            const string MessageIDKey = "InvalidMaxLength_A2c";
            var fieldElement = module.GetFieldElement(FieldKeysIRRS_LTC.GenderID_Text);
            if (fieldElement.ValidateValue.Length > 25)
            {
                messages.Create("InvalidMaxLength", MessageIDKey, fieldElement.FieldDetail.CIHI_Header, 0, fieldElement);
            }
            else
            {
                messages.AddNotApplicableMessageKey(MessageIDKey);
            }
        }

        public override void BirthDate_A3_IsValid(IMessages messages, IModule module)
        {
            CheckIsValidDate(messages, module, FieldKeysIRRS_LTC.BirthDate);
        }

        /// <summary>
        /// Blank passes; a non-empty value rejected by MaritalStatusValidator raises
        /// InvalidValue_A4, with the same string used as both template and key.
        /// </summary>
        public override void MaritalStatus_A4_ValidValues(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement(FieldKeysIRRS_LTC.MaritalStatus);
            var validateValue = fieldElement.ValidateValue;
            if (validateValue.Length > 0 && !Validators.MaritalStatusValidator(validateValue))
            {
                messages.Create("InvalidValue_A4", "InvalidValue_A4", fieldElement.FieldDetail.CIHI_Header, 0, fieldElement);
            }
            else
            {
                messages.AddNotApplicableMessageKey("InvalidValue_A4");
            }
        }

        /// <summary>
        /// The value read from the HealthCareNumber element is treated as a type code. Blank, "1"
        /// and "2" bypass the provincial check entirely. Any other value must be accepted by
        /// cHealthCareNumberProvincialValidations.Execute together with the issuing-province code.
        /// </summary>
        public override void HealthcareIdentificationNumber_A5a_ValidValues(IMessages messages, IModule module)
        {
            var docTypeElement = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber);
            var provHcnElement = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN);
            var docType = docTypeElement.ValidateValue;
            if (docType.Length > 0 && docType != "1" && docType != "2"
                && !cHealthCareNumberProvincialValidations.Execute(docType, provHcnElement.ValidateValue))
            {
                // Both the number element and the province element are attached, so the message
                // points at the pair that failed together.
                messages.Create("InvalidValue_A5a", "InvalidValue_A5a",
                    docTypeElement.FieldDetail.CIHI_Header, 0, docTypeElement, provHcnElement);
            }
            else
            {
                messages.AddNotApplicableMessageKey("InvalidValue_A5a");
            }
        }

        /// <summary>
        /// Matches against a fixed set of 15 codes. The match is exact and case-sensitive, so "ON"
        /// passes but "on" or " ON" raises InvalidValue_A5b. Blank passes.
        /// </summary>
        public override void ProvIssuingHCN_A5b_ValidValues(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN);
            // The set is rebuilt on every call; editing this list changes the accepted codes for
            // every record type, since this rule has no record-type gate.
            var validPossibleValues = new HashSet<string> { "ON", "BC", "MB", "SK", "AB", "NB", "NL", "NS", "NT", "NU", "PE", "QC", "YT", "0", "1" };
            if (fieldElement.ValidateValue.Length > 0 && !validPossibleValues.Contains(fieldElement.ValidateValue))
            {
                messages.Create("InvalidValue_A5b", "InvalidValue_A5b", fieldElement.FieldDetail.CIHI_Header, 0, fieldElement);
            }
            else
            {
                messages.AddNotApplicableMessageKey("InvalidValue_A5b");
            }
        }

        /// <summary>
        /// The limit of 12 is enforced by Check_MaximumLength, with no record-type gate.
        /// </summary>
        public override void CaseRecordNum_A5c_Length(IMessages messages, IModule module)
        {
            Check_MaximumLength(messages, module, FieldKeysIRRS_LTC.CaseRecordNum, 12);
        }

        public override void FacilityNumber_A6_Length(IMessages messages, IModule module)
        {
            Check_MaximumLength(messages, module, FieldKeysIRRS_LTC.InstitutionNumber, 36);
        }

        public override void SiteIdentifier_cihiA6b_Length(IMessages messages, IModule module)
        {
            Check_MaximumLength(messages, module, FieldKeysIRRS_LTC.SiteIdentifier, 36);
        }

        /// <summary>
        /// Each of the eleven A7 rules below hands a single payer field to Check_RFP_ValidValues,
        /// so the allowed values live in that one helper.
        /// </summary>
        public override void RFP_Prov_This_A7a_ValidValues(IMessages messages, IModule module)
        {
            Check_RFP_ValidValues(messages, module, FieldKeysIRRS_LTC.RFP_Prov_This);
        }

        public override void RFP_Prov_OTH_A7b_ValidValues(IMessages messages, IModule module)
        {
            Check_RFP_ValidValues(messages, module, FieldKeysIRRS_LTC.RFP_Prov_OTH);
        }

        public override void RFP_Fed_VAC_A7c_ValidValues(IMessages messages, IModule module)
        {
            Check_RFP_ValidValues(messages, module, FieldKeysIRRS_LTC.RFP_Fed_VAC);
        }

        /// <summary>
        /// The A7d rule passes the field key RFP_Fed_FNIHB.
        /// </summary>
        public override void RFP_Fed_FNH_A7d_ValidValues(IMessages messages, IModule module)
        {
            Check_RFP_ValidValues(messages, module, FieldKeysIRRS_LTC.RFP_Fed_FNIHB);
        }

        public override void RFP_Fed_OTH_A7e_ValidValues(IMessages messages, IModule module)
        {
            Check_RFP_ValidValues(messages, module, FieldKeysIRRS_LTC.RFP_Fed_OTH);
        }

        public override void RFP_WCBWSIB_A7f_ValidValues(IMessages messages, IModule module)
        {
            Check_RFP_ValidValues(messages, module, FieldKeysIRRS_LTC.RFP_WCBWSIB);
        }

        public override void RFP_CanRes_InsurPay_A7g_ValidValues(IMessages messages, IModule module)
        {
            Check_RFP_ValidValues(messages, module, FieldKeysIRRS_LTC.RFP_CanRes_InsurPay);
        }

        public override void RFP_CanRes_PublicTrustee_A7h_ValidValues(IMessages messages, IModule module)
        {
            Check_RFP_ValidValues(messages, module, FieldKeysIRRS_LTC.RFP_CanRes_PublicTrustee);
        }

        public override void RFP_CanRes_SelfPay_A7i_ValidValues(IMessages messages, IModule module)
        {
            Check_RFP_ValidValues(messages, module, FieldKeysIRRS_LTC.RFP_CanRes_SelfPay);
        }

        public override void RFP_OthCntry_SelfPay_A7j_ValidValues(IMessages messages, IModule module)
        {
            Check_RFP_ValidValues(messages, module, FieldKeysIRRS_LTC.RFP_OthCntry_SelfPay);
        }

        public override void RFP_Unknown_A7k_ValidValues(IMessages messages, IModule module)
        {
            Check_RFP_ValidValues(messages, module, FieldKeysIRRS_LTC.RFP_Unknown);
        }

        /// <summary>
        /// Only record types passing Is_AT_ApplicableTo_FA_RR_DAFirst are checked; for other types
        /// nothing is recorded at all.
        /// </summary>
        public override void PriorLivingArr_B7_ValidValues(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RR_DAFirst())
            {
                var possibleValues = new HashSet<string> { "1", "2", "3", "4", "5", "6", "7", "8" };
                var fieldElement = module.GetFieldElement(FieldKeysIRRS_LTC.PriorLivingArr);
                // The key gets the field's CIHI_ID as a suffix, while the message template stays
                // "IRRS_1_THRU_8".
                var messageIDKey = "IRRS_1_THRU_8_" + fieldElement.FieldDetail.CIHI_ID;
                // Values are compared as exact strings, so "3" passes while "03", "9" or "0"
                // raise. Blank passes.
                if (fieldElement.ValidateValue.Length > 0 && !possibleValues.Contains(fieldElement.ValidateValue))
                {
                    messages.Create("IRRS_1_THRU_8", messageIDKey, fieldElement.FieldDetail.CIHI_Header, 0, fieldElement);
                }
                else
                {
                    messages.AddNotApplicableMessageKey(messageIDKey);
                }
            }
        }

        /// <summary>
        /// Delegates the range test to Zero_Thru_5_Validator and uses the fixed key
        /// IRRS_0_Thru_5_A11. There is no record-type gate.
        /// </summary>
        public override void TimeSinceHospStay_A11_ValidValues(IMessages messages, IModule module)
        {
            var fieldElement = module.GetFieldElement(FieldKeysIRRS_LTC.TimeSinceHospStay);
            if (fieldElement.ValidateValue.Length > 0 && !Validators.Zero_Thru_5_Validator(fieldElement.ValidateValue))
            {
                messages.Create("IRRS_0_Thru_5", "IRRS_0_Thru_5_A11", fieldElement.FieldDetail.CIHI_Header, 0, fieldElement);
            }
            else
            {
                messages.AddNotApplicableMessageKey("IRRS_0_Thru_5_A11");
            }
        }

        public override void GoalsOfCarePrimary_A10_Length(IMessages messages, IModule module)
        {
        }

        /// <summary>
        /// Skipped for record types in either the DARegular or the DtAll group. All other types are
        /// held to 200 characters.
        /// </summary>
        public override void ExpressedGoalsOfCare_Text_A10a_Length(IMessages messages, IModule module)
        {
            var recordType = GetIRRS_LTC_RecordType.GetRecordType(module);
            if (recordType.Is_AT_ApplicableTo_DARegular() || recordType.Is_AT_ApplicableTo_DtAll())
                return;

            Check_MaximumLength(messages, module, FieldKeysIRRS_LTC.ExpressedGoalsOfCare_Text, 200);
        }

        /// <summary>
        /// The flag is checked only for types in the FA_RR_RA group, using the shared 0/1 helper
        /// with the argument 1.
        /// </summary>
        public override void PrivatePayFlag_AD1_ValidValues(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RR_RA())
            {
                Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.PrivatePayFlag, 1);
            }
        }

        public override void BedType_AD2_ValidValues(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RR_RA())
            {
                // Codes are matched exactly, including case, against this fixed list. Any code
                // outside it raises LORLANIX_AD2.
                var validCodes = new HashSet<string> { "CCCF", "CCCS", "CNVS", "CONV", "ELDC", "INCU", "INTS", "LSCU", "RESP", "VPAB", "OTH" };
                var fieldElement = module.GetFieldElement(FieldKeysIRRS_LTC.BedType);
                if (fieldElement.ValidateValue.Length > 0 && !validCodes.Contains(fieldElement.ValidateValue))
                {
                    messages.Create("LORLANIX_AD2", "LORLANIX_AD2", fieldElement.FieldDetail.CIHI_Header, 0, fieldElement);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("LORLANIX_AD2");
                }
            }
        }

        /// <summary>
        /// Shares the FA_RR_RA gate with the valid-code rule above, so both bed-type checks always
        /// apply to the same record types.
        /// </summary>
        public override void BedType_AD2_Length(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RR_RA())
            {
                Check_MaximumLength(messages, module, FieldKeysIRRS_LTC.BedType, 5);
            }
        }

        /// <summary>
        /// Not gated by record type. A non-blank value must exactly match one of the ten listed
        /// codes, compared as strings, so leading zeros or spaces cause a mismatch.
        /// </summary>
        public override void Unit_MisFuncCentreCode_AD3_ValidValues(IMessages messages, IModule module)
        {
            var validCodes = new HashSet<string> { "71290", "71590", "7129210", "7129220", "7129222", "7129225", "7159210", "7159220", "7159225", "7159230" };
            var fieldElement = module.GetFieldElement(FieldKeysIRRS_LTC.Unit_MisFuncCentreCode);
            if (fieldElement.ValidateValue.Length > 0 && !validCodes.Contains(fieldElement.ValidateValue))
            {
                messages.Create("LORLANIX_AD3", "LORLANIX_AD3", fieldElement.FieldDetail.CIHI_Header, 0, fieldElement);
            }
            else
            {
                messages.AddNotApplicableMessageKey("LORLANIX_AD3");
            }
        }

        public override void ProgramType_AD4a_Length(IMessages messages, IModule module)
        {
            Check_MaximumLength(messages, module, FieldKeysIRRS_LTC.ProgramType, 5);
        }

        /// <summary>
        /// The IRRS_0001 check for this field runs for every record type. The matching length rule
        /// below is gated.
        /// </summary>
        public override void AdmittedFromFacilityNum_B5b_001(IMessages messages, IModule module)
        {
            Check_IRRS_0001(messages, module, FieldKeysIRRS_LTC.AdmittedFromFacilityNum);
        }

        public override void AdmittedFromFacilityNum_B5b_Length(IMessages messages, IModule module)
        {
            // The 36-character limit applies only to types in the FA_RR_RA_DAFirst_DAReturn group.
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RR_RA_DAFirst_DAReturn())
            {
                Check_MaximumLength(messages, module, FieldKeysIRRS_LTC.AdmittedFromFacilityNum, 36);
            }
        }

        public override void DischargeToFacilityNumber_R4_0001(IMessages messages, IModule module)
        {
            Check_IRRS_0001(messages, module, FieldKeysIRRS_LTC.DischargeToFacilityNumber);
        }

        public override void DischargeToFacilityNumber_R4_Length(IMessages messages, IModule module)
        {
            // The length limit for the discharge facility applies only to the DaAll and DtAll
            // groups. The IRRS_0001 check above runs for all types.
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DaAll_DtAll())
            {
                Check_MaximumLength(messages, module, FieldKeysIRRS_LTC.DischargeToFacilityNumber, 36);
            }
        }

        public override void ProgramType_AD4a_0001(IMessages messages, IModule module)
        {
            Check_IRRS_0001(messages, module, FieldKeysIRRS_LTC.ProgramType);
        }

        public override void CaseRecordNumber_A5c_0001(IMessages messages, IModule module)
        {
            Check_IRRS_0001(messages, module, FieldKeysIRRS_LTC.CaseRecordNum);
        }

        /// <summary>
        /// The field is checked only for lying after the current date, through the shared helper.
        /// Program start date has no separate validity rule in this group.
        /// </summary>
        public override void ProgramTypeStartDate_AD4b_LORLANIX_Date(IMessages messages, IModule module)
        {
            CheckIsDateAfterCurrentDate(messages, module, FieldKeysIRRS_LTC.ProgramStartDate);
        }

        public override void ProgramTypeStartDate_AD4b_0003(IMessages messages, IModule module)
        {
            Check_IRRS_0003(messages, module, FieldKeysIRRS_LTC.ProgramStartDate);
        }

        public override void ProgramTypeEndDate_AD4c_InvalidDate(IMessages messages, IModule module)
        {
            CheckIsValidDate(messages, module, FieldKeysIRRS_LTC.ProgramEndDate);
        }

        public override void ProgramTypeEndDate_AD4c_0003(IMessages messages, IModule module)
        {
            Check_IRRS_0003(messages, module, FieldKeysIRRS_LTC.ProgramEndDate);
        }

        public override void ReturnDate_A12_InvalidDate(IMessages messages, IModule module)
        {
            CheckIsValidDate(messages, module, FieldKeysIRRS_LTC.ReturnDate);
        }

        public override void ReturnDate_A12_LORLANIX_Date(IMessages messages, IModule module)
        {
            CheckIsDateAfterCurrentDate(messages, module, FieldKeysIRRS_LTC.ReturnDate);
        }

        public override void ReturnDate_A12_0003(IMessages messages, IModule module)
        {
            Check_IRRS_0003(messages, module, FieldKeysIRRS_LTC.ReturnDate);
        }

        public override void ClientTransferEffectiveDate_cihiCT1_0003(IMessages messages, IModule module)
        {
        }

        public override void BirthDate_A3_0003(IMessages messages, IModule module)
        {
            Check_IRRS_0003(messages, module, FieldKeysIRRS_LTC.BirthDate);
        }

        /// <summary>
        /// Returns when the module does not define the assessment reference date, so
        /// Check_IRRS_0003 only runs on modules that carry that field.
        /// </summary>
        public override void AssessmentReferenceDate_A9_0003(IMessages messages, IModule module)
        {
            if (!module.Fields.FieldExists(FieldKeysIRRS_LTC.AssessRefDate))
                return;

            Check_IRRS_0003(messages, module, FieldKeysIRRS_LTC.AssessRefDate);
        }

        /// <summary>
        /// Only record types in the FA_DAFirst group are checked. The key is suffixed with the
        /// field's CIHI_ID, and blank values pass.
        /// </summary>
        public override void ControlOverMoveToLTC_B1_ValidValues(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_DAFirst())
            {
                var fieldElement = module.GetFieldElement(FieldKeysIRRS_LTC.ControlOverMoveToLTC);
                var messageIDKey = "IRRS_0_1_2_8_" + fieldElement.FieldDetail.CIHI_ID;
                if (fieldElement.ValidateValue.Length > 0 && !Validators.Zero_1_2_or_8_Validator(fieldElement.ValidateValue))
                {
                    messages.Create("IRRS_0_1_2_8", messageIDKey, fieldElement.FieldDetail.CIHI_Header, 0, fieldElement);
                }
                else
                {
                    messages.AddNotApplicableMessageKey(messageIDKey);
                }
            }
        }

        public override void DateStayBegan_B2_0003(IMessages messages, IModule module)
        {
            Check_IRRS_0003(messages, module, FieldKeysIRRS_LTC.DateStayBegan);
        }

        /// <summary>
        /// The three indigenous-identity flags each go through the 0/1 helper with the argument 1,
        /// one field per rule.
        /// </summary>
        public override void IndiginousIdentity_B3a_ValidValue(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.FirstNations, 1);
        }

        public override void IndiginousIdentity_B3b_ValidValue(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.Métis, 1);
        }

        public override void IndiginousIdentity_B3c_ValidValue(IMessages messages, IModule module)
        {
            Check_ValidValue_0_1(messages, module, FieldKeysIRRS_LTC.Inuit, 1);
        }

        /// <summary>
        /// A blank language records neither a message nor a not-applicable key, unlike most rules
        /// here, which mark blanks as not applicable.
        /// </summary>
        public override void PrimaryLanguage_B4_ValidValue(IMessages messages, IModule module)
        {
            var field = module.GetFieldElement(FieldKeysIRRS_LTC.PrimaryLanguage);
            if (field.ValidateValue.Length > 0)
            {
                // Looks for a row in the shared cached language table whose ValidateCode equals
                // the entered value and is not whitespace. Getting null from FirstOrDefault means
                // no usable matching code, which raises InvalidValue_B4.
                if (CachedLookUps.GetInstance().LookUpLanguageIRRSTable.Rows
                        .WhereEquals(r => r.ValidateCode, field.ValidateValue)
                        .Where(r => !string.IsNullOrWhiteSpace(r.ValidateCode))
                        .Select(r => r.ValidateCode)
                        .FirstOrDefault() == null)
                {
                    messages.Create("InvalidValue_B4", "InvalidValue_B4", field.FieldDetail.CIHI_Header, 0, field);
                }
                else
                {
                    messages.AddNotApplicableMessageKey("InvalidValue_B4");
                }
            }
        }

        public override void LastDayOfStay_R1_0003(IMessages messages, IModule module)
        {
            Check_IRRS_0003(messages, module, FieldKeysIRRS_LTC.LastDayOfStay);
        }

        public override void DateAssessmentSignedAsComplete_S2_InvalidDate(IMessages messages, IModule module)
        {
            CheckIsValidDate(messages, module, FieldKeysIRRS_LTC.DateAssessmentSignedAsComplete);
        }

        public override void DateAssessmentSignedAsComplete_S2_LORLANIX_Date(IMessages messages, IModule module)
        {
            CheckIsDateAfterCurrentDate(messages, module, FieldKeysIRRS_LTC.DateAssessmentSignedAsComplete);
        }

        public override void DateAssessmentSignedAsComplete_iU2_0003(IMessages messages, IModule module)
        {
            Check_IRRS_0003(messages, module, FieldKeysIRRS_LTC.DateAssessmentSignedAsComplete);
        }

        public override void BirthDate_A3_LORLANIX_Date(IMessages messages, IModule module)
        {
            CheckIsDateAfterCurrentDate(messages, module, FieldKeysIRRS_LTC.BirthDate);
        }

        public override void Birthdate_A3_0009(IMessages messages, IModule module)
        {
        }

        /// <summary>
        /// Caps the health care number field at 13 characters through Check_MaximumLength.
        /// </summary>
        public override void HealthcareIdentificationNumber_iA5a_Length(IMessages messages, IModule module)
        {
            Check_MaximumLength(messages, module, FieldKeysIRRS_LTC.HealthCareNumber, 13);
        }

        /// <summary>
        /// The whole module goes to IRRS_0012_Validator, which decides from its own reading of the
        /// fields. On failure, the message carries the province element's header and attaches the
        /// province element and then the number element.
        /// </summary>
        public override void HealthcareIdentificationNumber_A5a_0012(IMessages messages, IModule module)
        {
            if (!Validators.IRRS_0012_Validator(module))
            {
                var provCodeElement = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN);
                var hcnElement = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber);
                messages.Create("IRRS_0012", "IRRS_0012", provCodeElement.FieldDetail.CIHI_Header, 0, provCodeElement, hcnElement);
            }
            else
            {
                messages.AddNotApplicableMessageKey("IRRS_0012");
            }
        }

        /// <summary>
        /// Same shape as the 0012 rule: the module-wide validator decides, and a failure attaches
        /// the province element and then the number element under the IRRS_0013 key.
        /// </summary>
        public override void HealthcareIdentificationNumber_A5a_0013(IMessages messages, IModule module)
        {
            if (!Validators.IRRS_0013_Validator(module))
            {
                var fieldIssuedHCNProv = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN);
                var fieldHCNType = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber);
                messages.Create("IRRS_0013", "IRRS_0013", fieldIssuedHCNProv.FieldDetail.CIHI_Header, 0, fieldIssuedHCNProv, fieldHCNType);
            }
            else
            {
                messages.AddNotApplicableMessageKey("IRRS_0013");
            }
        }

        /// <summary>
        /// Module-wide IRRS_0014 validator. On failure, the message uses the province element's
        /// header and attaches both province and number.
        /// </summary>
        public override void HealthcareIdentificationNumber_A5a_0014(IMessages messages, IModule module)
        {
            if (!Validators.IRRS_0014_Validator(module))
            {
                var fieldIssuedHCNProv = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN);
                var fieldHCNType = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber);
                messages.Create("IRRS_0014", "IRRS_0014", fieldIssuedHCNProv.FieldDetail.CIHI_Header, 0, fieldIssuedHCNProv, fieldHCNType);
            }
            else
            {
                messages.AddNotApplicableMessageKey("IRRS_0014");
            }
        }

        /// <summary>
        /// Module-wide IRRS_0015 validator, with the same message layout as the other health-number
        /// cross-checks.
        /// </summary>
        public override void HealthcareIdentificationNumber_A5a_0015(IMessages messages, IModule module)
        {
            if (!Validators.IRRS_0015_Validator(module))
            {
                var fieldIssuedHCNProv = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN);
                var fieldHCNType = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber);
                messages.Create("IRRS_0015", "IRRS_0015", fieldIssuedHCNProv.FieldDetail.CIHI_Header, 0, fieldIssuedHCNProv, fieldHCNType);
            }
            else
            {
                messages.AddNotApplicableMessageKey("IRRS_0015");
            }
        }

        /// <summary>
        /// Module-wide IRRS_0016 validator. A pass marks IRRS_0016 as not applicable.
        /// </summary>
        public override void HealthcareIdentificationNumber_A5a_0016(IMessages messages, IModule module)
        {
            if (!Validators.IRRS_0016_Validator(module))
            {
                var fieldIssuedHCNProv = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN);
                var fieldHCNType = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber);
                messages.Create("IRRS_0016", "IRRS_0016", fieldIssuedHCNProv.FieldDetail.CIHI_Header, 0, fieldIssuedHCNProv, fieldHCNType);
            }
            else
            {
                messages.AddNotApplicableMessageKey("IRRS_0016");
            }
        }

        /// <summary>
        /// Module-wide IRRS_0017 validator. A failure raises IRRS_0017 on the province and number
        /// elements.
        /// </summary>
        public override void HealthcareIdentificationNumber_A5a_0017(IMessages messages, IModule module)
        {
            if (!Validators.IRRS_0017_Validator(module))
            {
                var fieldIssuedHCNProv = module.GetFieldElement(FieldKeysIRRS_LTC.ProvIssuingHCN);
                var fieldHCNType = module.GetFieldElement(FieldKeysIRRS_LTC.HealthCareNumber);
                messages.Create("IRRS_0017", "IRRS_0017", fieldIssuedHCNProv.FieldDetail.CIHI_Header, 0, fieldIssuedHCNProv, fieldHCNType);
            }
            else
            {
                messages.AddNotApplicableMessageKey("IRRS_0017");
            }
        }
    }
}
