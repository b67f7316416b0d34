/*
 * Runs cross-field edit rules on one assessment record, where each rule compares one field with
 * others or checks a single value. Most rules follow one pattern. They get the record type from
 * GetIRRS_LTC_RecordType and skip types the rule does not cover. They read field elements by key
 * at index 1 and compare their ValidateValue strings. On failure they call messages.Create with
 * the edit key, a header and the elements involved, then return. Otherwise they call
 * AddNotApplicableMessageKey, so the key is cleared instead of raised. Several date and B5 rules
 * pass only a field key to shared checks such as CheckIsValidDate, Check_IRRS_0062,
 * Check_IRRS_0339 and Check_IRRS_0350.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using static LORLANIX.EditsRules.IRRSAssessmentTypeExtensions;
using static LORLANIX.EditsRules.IRRS_LTC_ResponsibilityForPaymentLookup;

namespace LORLANIX.EditsRules
{
    public partial class IRRS_LTC_EditMethods2024 : IRRS_LTC_EditMethodsBase
    {
        /// <summary>
        /// Edit IRRS_0240 applies only to record types passing
        /// Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll. It fires when FK701806 is "8" and FK701852 is
        /// anything other than "2" or "3".
        /// </summary>
        public override void PrimaryModeOfLocomotion_G2a_0240(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                var fe_FK701806 = module.GetFieldElement("FK701806", 1);
                var fe_FK701852 = module.GetFieldElement("FK701852", 1);
                string FK701806_value = fe_FK701806.ValidateValue;
                string FK701852_value = fe_FK701852.ValidateValue;
                // The empty check adds nothing beyond the equality test, because only the exact
                // string "8" enters the inner test.
                if (!string.IsNullOrEmpty(FK701806_value) && FK701806_value == "8")
                {
                    // An empty FK701852 is not in the set, so with FK701806 = "8" a blank value
                    // also raises the message. For example, "1" or "" fires, while "2" passes.
                    if (!new HashSet<string> { "2", "3" }.Contains(FK701852_value))
                    {
                        // FK701852 comes first in the element array and supplies the header, so
                        // the message is attached to that field, and FK701806 is listed as
                        // context.
                        messages.Create("IRRS_0240", "IRRS_0240", fe_FK701852.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fe_FK701852, fe_FK701806 });
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0240");
        }

        /// <summary>
        /// Edit IRRS_0241 uses the same record-type gate as 0240 but keys off FK701807. When
        /// FK701807 is "8", FK701852 must be exactly "3", so "2" or an empty value raises it.
        /// </summary>
        public override void PrimaryModeOfLocomotion_G2a_0241(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                var fe_FK701807 = module.GetFieldElement("FK701807", 1);
                var fe_FK701852 = module.GetFieldElement("FK701852", 1);
                string FK701807_value = fe_FK701807.ValidateValue;
                string FK701852_value = fe_FK701852.ValidateValue;
                if (FK701807_value == "8" && FK701852_value != "3")
                {
                    messages.Create("IRRS_0241", "IRRS_0241", fe_FK701852.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fe_FK701852, fe_FK701807 });
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0241");
        }


        // AD4(b) – Program Start Date – PPC
        public override void ProgramStartDate_AD4b_InvalidDate(IMessages messages, IModule module)
        {
            // Per PPC
            CheckIsValidDate(messages, module, "FK700506");
        }

        /// <summary>
        /// Edit IRRS_0247 compares the program start date FK700506 with a control date that depends
        /// on the assessment type. It raises only when that control date exists, is a valid date,
        /// and DateDiffCompare(control, start) returns -1.
        /// </summary>
        public override void ProgramStartDate_AD4b_0247(IMessages messages, IModule module)
        {
            // If the start date field is absent or not a valid date, the edit cannot be evaluated
            // and is marked not applicable before the record type is looked up.
            if (!module.Fields.FieldExists("FK700506"))
            {
                messages.AddNotApplicableMessageKey("IRRS_0247");
                return;
            }

            var fk700506_fe = module.GetFieldElement("FK700506", 1);
            bool valid_switch_date = cCommonMethods.IsDate(fk700506_fe.ValidateValue);
            if (!valid_switch_date)
            {
                messages.AddNotApplicableMessageKey("IRRS_0247");
                return;
            }

            IRRSAssessmentTypeExtensions.eIRRSAssessmentType assessment_type = GetIRRS_LTC_RecordType.GetRecordType(module);
            IFieldElement fk_control_date_fe = null;
            // The switch picks the control date. Return-type records use A12 (FK700405), and
            // first, regular, routine and change records use B2 (FK700603). Any other type is
            // cleared immediately.
            switch (assessment_type)
            {
                case eIRRSAssessmentType.Return:
                case eIRRSAssessmentType.DReturn:
                case eIRRSAssessmentType.TReturn:
                    // A12 – Return Date
                    if (module.Fields.FieldExists("FK700405"))
                    {
                        var fk_a12_fe = module.GetFieldElement("FK700405", 1);
                        bool a12_valid = cCommonMethods.IsDate(fk_a12_fe.ValidateValue);
                        if (a12_valid)
                        {
                            // The control element is assigned only when its value parses as a
                            // date. Otherwise it stays null, and the comparison below is skipped.
                            fk_control_date_fe = fk_a12_fe;
                        }
                    }
                    break;
                case eIRRSAssessmentType.First:
                case eIRRSAssessmentType.DFirst:
                case eIRRSAssessmentType.TFirst:
                case eIRRSAssessmentType.DRegular:
                case eIRRSAssessmentType.TRegular:
                case eIRRSAssessmentType.Routine:
                case eIRRSAssessmentType.Change:
                    // B2 – Date Stay Began
                    if (module.Fields.FieldExists("FK700603"))
                    {
                        var fk_a18b_fe = module.GetFieldElement("FK700603", 1);
                        bool a18b_valid = cCommonMethods.IsDate(fk_a18b_fe.ValidateValue);
                        if (a18b_valid)
                        {
                            fk_control_date_fe = fk_a18b_fe;
                        }
                    }
                    break;
                default:
                    messages.AddNotApplicableMessageKey("IRRS_0247");
                    return;
            }

            // The null check covers a missing or invalid control field, so those cases fall
            // through to not applicable. The control date is the first argument and the start date
            // the second, and only a result of -1 raises the edit.
            if (fk_control_date_fe != null && cCommonMethods.DateDiffCompare(fk_control_date_fe.ValidateValue, fk700506_fe.ValidateValue) == -1)
            {
                // The header passed here has a trailing space appended, unlike most other edits in
                // this class.
                messages.Create("IRRS_0247", "IRRS_0247", fk700506_fe.FieldDetail.CIHI_Header + " ", 0, new IFieldElement[] { fk700506_fe, fk_control_date_fe });
                return;
            }

            messages.AddNotApplicableMessageKey("IRRS_0247");
        }

        // AD4(c) – Program Type End Date
        public override void ProgramTypeEndDate_cihiAD4c_LORLANIX_Date(IMessages messages, IModule module)
        {
            // Per PPC
            CheckIsDateAfterCurrentDate(messages, module, "FK700507");
        }

        // Change of Program Type / Reconciliation / Merge / Unmerge
        // Copy & paste _0248 from source, add more conditions due to new Telranex Change functionality
        // Telranex new: check that Change should not be accepted on the day of merge(rule 339)
        public override void ProgramTypeEndDate_AD4c_0248(IMessages messages, IModule module)
        {
            // Edit IRRS_0248 compares the program type end date FK700507 with the planned
            // discharge date FK703402. It runs when Validators.Check_0248 passes or the module ID
            // is eModuleID.None.
            var msgKey = "IRRS_0248";
            //check all Telranex new condition rules first
            var check_condition_rules = Validators.Check_0248(module);

            // switching / reconciliation / merge / unmerge
            // Per PPC, edit doesn't fire when a merge occurs, but there should be an edit for the occurrence on the secondary assessment when both assessments
            // have the same AD4(c)
            if (check_condition_rules || module.ModuleElement.ModuleID == eModuleID.None || module.ModuleElement.ModuleID == eModuleID.None)
            {
                // FK700507 is read without an existence check, unlike FK703402, which is read only
                // when the field exists.
                var fk700507_fe = module.GetFieldElement("FK700507", 1);
                string FK700507_value = fk700507_fe.ValidateValue;
                // Telranex_39_flag holds the planned discharge date string, not a flag. It stays
                // empty when FK703402 does not exist, so the IsDate test on it decides whether the
                // comparison can run.
                string Telranex_39_flag = "";
                // A10b – Planned discharge date
                if (module.Fields.FieldExists("FK703402"))
                {
                    var fk703402_fe = module.GetFieldElement("FK703402", 1);
                    Telranex_39_flag = fk703402_fe.ValidateValue;
                }
                // Both values must parse as dates. The edit raises only when
                // DateDiffCompare(planned discharge, end date) returns 1.
                if (cCommonMethods.IsDate(FK700507_value) && cCommonMethods.IsDate(Telranex_39_flag) && cCommonMethods.DateDiffCompare(Telranex_39_flag, FK700507_value) == 1)
                {
                    // FK703402 is fetched again for the message, and this line is reached only
                    // after the field was found and held a valid date.
                    messages.Create(msgKey, msgKey, fk700507_fe.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fk700507_fe, module.GetFieldElement("FK703402", 1) });
                    return;
                }
            }

            messages.AddNotApplicableMessageKey(msgKey);
        }

        // B2 – Date Stay Began – modified according to PPC
        public override void DateStayBegan_B2_InvalidDate(IMessages messages, IModule module)
        {
            CheckIsValidDate(messages, module, "FK700603");
        }

        public override void DateStayBegan_B2_LORLANIX_Date(IMessages messages, IModule module)
        {
            CheckIsDateAfterCurrentDate(messages, module, "FK700603");
        }

        public override void DateStayBegan_B2_0062(IMessages messages, IModule module)
        {
            // Modified by Telranex as per PPC meeting (March 2024)
            Check_IRRS_0062(messages, module, "FK700603");
        }

        /// <summary>
        /// Edit IRRS_0253 compares FK700252 with the B2 date-stay-began field FK700603, and it
        /// needs both to be valid dates.
        /// </summary>
        public override void DateStayBegan_B2_0253(IMessages messages, IModule module)
        {
            // When FK700603 does not exist, the method returns without creating a message or
            // clearing the key. This is the only early exit in this class that records nothing.
            if (!module.Fields.FieldExists("FK700603"))
            {
                return;
            }

            var fk700252_fe = module.GetFieldElement("FK700252", 1);
            // A10a – Date assessment/referral completed"
            var fk700603_fe = module.GetFieldElement("FK700603", 1);
            string fk700252_val = fk700252_fe.ValidateValue;
            string fk700603_val = fk700603_fe.ValidateValue;

            // The test is != 1, so any DateDiffCompare(FK700252, FK700603) result other than 1
            // raises the edit, not just -1.
            if (cCommonMethods.IsDate(fk700252_val) && cCommonMethods.IsDate(fk700603_val) && cCommonMethods.DateDiffCompare(fk700252_val, fk700603_val) != 1)
            {
                // The message is attached to FK700603, the date-stay-began field, with FK700252
                // listed alongside it.
                messages.Create("IRRS_0253", "IRRS_0253", fk700603_fe.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fk700603_fe, fk700252_fe });
                return;
            }

            messages.AddNotApplicableMessageKey("IRRS_0253");
        }

        // A9 - Assessment Reference Date
        public override void AssessmentReferenceDate_A9_0260(IMessages messages, IModule module)
        {
            // Edit IRRS_0260 applies only to record types passing Is_AT_ApplicableTo_DaAll. It
            // needs both A9 and A10b to be valid dates and raises when DateDiffCompare(A9, A10b)
            // returns -1.
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DaAll())
            {
                var fe_FK700113_A9 = module.GetFieldElement("FK700113", 1); // A9
                var fe_FK703402_A10b = module.GetFieldElement("FK703402", 1); // A10b
                string FK700113_value = fe_FK700113_A9.ValidateValue;
                string FK703402_value = fe_FK703402_A10b.ValidateValue;
                if (cCommonMethods.IsDate(FK700113_value) && cCommonMethods.IsDate(FK703402_value))
                {
                    if (cCommonMethods.DateDiffCompare(FK700113_value,FK703402_value) == -1)
                    {
                        messages.Create("IRRS_0260", "IRRS_0260", fe_FK700113_A9.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fe_FK700113_A9, fe_FK703402_A10b });
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0260");
        }

        // 276 = A7, A20 
        // Duplicate source 0222 add A20
        public override void ResponsibilityForPayment_A7a_A7k_0276(IMessages messages, IModule module)
        {
            // Edit IRRS_0276 requires at least one responsibility-for-payment source in the shared
            // lookup list to hold its own ValidateYesValue.
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RR_RA_DA_ReturnAndFirst_DT_ReturnAndFirst())
            {
                List<PaymentEntry> RFP_PaymentSources = IRRS_LTC_ResponsibilityForPaymentLookup.RFP_PaymentSources;
                // Any stops at the first source answered yes. The null-conditional operator means
                // a source whose element comes back null compares as null, so it is not counted as
                // a payer.
                bool any_payer = RFP_PaymentSources
                    .Any(entry =>
                    {
                        IFieldElement current_entry_fe = module.GetFieldElement(entry.FieldKey, 1);
                        return current_entry_fe?.ValidateValue == entry.ValidateYesValue;
                    });
                if (!any_payer)
                {
                    // When no payer is found, the message lists the field edits for every source
                    // in the lookup, not just the blank ones. It uses the fixed header
                    // "Responsibility for Payment" instead of a field header.
                    List<IFieldEdit> edits_list = RFP_PaymentSources.Select(entry => module.GetFieldEdit(entry.FieldKey, 1)).ToList();
                    messages.Create("IRRS_0276", "IRRS_0276", "Responsibility for Payment", 0, edits_list.ToArray());
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0276");
        }

        // B5a - Resident / Client Living Status Before Current Episode
        public override void ResidentialStatusAdmittedFrom_B5a_0277(IMessages messages, IModule module)
        {
            // Edit IRRS_0277 makes B5a (FK700702) mandatory for the record types covered by
            // Is_AT_ApplicableTo_FA_RR_RA_DAFirst_DAReturn. A null or empty value raises it.
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RR_RA_DAFirst_DAReturn())
            {
                var fe_FK700702_B5a = module.GetFieldElement("FK700702", 1);

                if (string.IsNullOrEmpty(fe_FK700702_B5a.ValidateValue))
                {
                    messages.Create("IRRS_0277", "IRRS_0277", fe_FK700702_B5a.FieldDetail.CIHI_Header + " ", 0, new IFieldElement[] { fe_FK700702_B5a });
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0277");
        }

        /// <summary>
        /// Range check on B5c (FK700704) for all record types. The message key is built per field
        /// from its CIHI header, so raising and clearing use the same per-field key.
        /// </summary>
        public override void ResidentialStatusUsual_B5c_ValidValue(IMessages messages, IModule module)
        {
            var fk700704_fe = module.GetFieldElement("FK700704", 1);

            // Check if it is an LORLANIX message
            // If it is an LORLANIX message on current module then create message here
            // Otherwise add not applicable
            string lorlanixKey = "IRRS_1_Thru_15_" + fk700704_fe.FieldDetail.CIHI_Header;

            // Empty values are skipped by the length test. A non-empty value is parsed by
            // cCommonMethods.ParseInteger and must pass ValueBetween_1_and_15_Validator.
            if (fk700704_fe.ValidateValue.Length > 0 && !Validators.ValueBetween_1_and_15_Validator(cCommonMethods.ParseInteger(fk700704_fe.ValidateValue)))
            {
                // The first argument is the shared "IRRS_1_Thru_15" edit and the second is the
                // per-field key, so AddNotApplicableMessageKey below clears the same per-field
                // key.
                messages.Create("IRRS_1_Thru_15", lorlanixKey, fk700704_fe.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fk700704_fe });
                return;
            }

            messages.AddNotApplicableMessageKey(lorlanixKey);
        }

        // CompleteIf(Date of actual departure / death / termination of service ​> = 1 and Discharge To Setting Nbr is null, “Discharge To Setting Nbr")
        public override void  Residential_LivingStatusAfterDischarge_R2_0279(IMessages messages, IModule module)
        {
            // Edit IRRS_0279 applies to all DA and DT record types. Once A10b (FK703402) holds a
            // valid date, R1 (FK703403) must not be empty.
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DaAll_DtAll())
            {
                var fe_FK703402_A10b = module.GetFieldElement("FK703402", 1);
                var fe_FK703403_R1 = module.GetFieldElement("FK703403", 1);
                string FK703402_value = fe_FK703402_A10b.ValidateValue;
                string FK703403_value = fe_FK703403_R1.ValidateValue;
                if (cCommonMethods.IsDate(FK703402_value) && string.IsNullOrEmpty(FK703403_value))
                {
                    messages.Create("IRRS_0279", "IRRS_0279", fe_FK703403_R1.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fe_FK703403_R1, fe_FK703402_A10b });
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0279");
        }

        // R2 - Post-Discharge living status SHOULD accompany Discharge to Setting Nbr. 
        public override void PostDischargeLivingStatus_R2_0288(IMessages messages, IModule module)
        {
            // Edit IRRS_0288 is the reverse pairing for FA and RA records. It raises when R1 has a
            // value but A10b is empty.
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RA())
            {
                var fe_FK703402_A10b = module.GetFieldElement("FK703402", 1);
                var fe_FK703403_R1 = module.GetFieldElement("FK703403", 1);
                string FK703402_value = fe_FK703402_A10b.ValidateValue;
                string FK703403_value = fe_FK703403_R1.ValidateValue;
                if (string.IsNullOrEmpty(FK703402_value) && !string.IsNullOrEmpty(FK703403_value))
                {
                    messages.Create("IRRS_0288", "IRRS_0288", fe_FK703403_R1.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fe_FK703403_R1, fe_FK703402_A10b});
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0288");
        }

        /// <summary>
        /// Edit IRRS_0295 validates the timed-walk value G2b (FK701853). Only values that parse as
        /// integers are checked, so empty or non-numeric text clears the key.
        /// </summary>
        public override void TimedWalk_G2b_0295(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                var fe_FK701853_G2b = module.GetFieldElement("FK701853", 1);
                string FK701853_value = fe_FK701853_G2b.ValidateValue;

                // Allowed values are 1 to 29 plus the codes 30, 77, 88 and 99. For example, 45 or
                // 0 fails both parts and raises, 30 fails the range but matches a code, and 12
                // passes the range.
                if (int.TryParse(FK701853_value, out int G2b_Value) &&
                    (G2b_Value < 1 || G2b_Value > 29) && (G2b_Value != 30 && G2b_Value != 77 && G2b_Value != 88 && G2b_Value != 99))
                {
                    // Error – value should be between 1 and 29 or 30 or 77 or 88 or 99
                    messages.Create("IRRS_0295", "IRRS_0295", fe_FK701853_G2b.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fe_FK701853_G2b });
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0295");
        }

        /// <summary>
        /// Edit IRRS_0307 makes J5d (FK702415) required whenever J5a (FK702412) is exactly "2" or
        /// "3". Other J5a values, including empty, clear the key.
        /// </summary>
        public override void BreakthroughPain_J5d_0307(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                var fe_FK702415_J5d = module.GetFieldElement("FK702415", 1);
                var fe_FK702412_J5a = module.GetFieldElement("FK702412", 1);
                string FK702415_value = fe_FK702415_J5d.ValidateValue;
                string FK702412_value = fe_FK702412_J5a.ValidateValue;

                if ((FK702412_value == "2" || FK702412_value == "3") && string.IsNullOrEmpty(FK702415_value))
                {
                    // Error – BreakthroughPain_J5d is required if FREQUENCY – Stabbing, sharp, intense, sudden pain IN PAST DAYS = 2 or 3
                    messages.Create("IRRS_0307", "IRRS_0307", fe_FK702415_J5d.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fe_FK702415_J5d, fe_FK702412_J5a});
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0307");
        }

        // C1 - DailyDecisionMaking_C1
        // DailyDecisionMaking must be equal to 5(comatose) on DA and DT assessments
        // per PPC meeting(Nov , 2023)
        public override void DailyDecisionMaking_C1_0320(IMessages messages, IModule module)
        {
            //DailyDecisionMaking_C1
            if (!GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DtAll())
            {
                string field_name = "FK700902";
                var fe_FK700902_C1 = module.GetFieldElement(field_name, 1); // C1
                // The same element is fetched a second time just to read its value. fe_FK700902_C1
                // and this value refer to the same key and index.
                string FK700902_value = module.GetFieldElement(field_name, 1).ValidateValue;

                // The codes 0 to 4 are the non-comatose C1 values. Any other C1 value, such as
                // "5", skips the element scan, so missed_elements stays 0.
                HashSet<string> not_comatase_codes = new HashSet<string> { "0", "1", "2", "3", "4" };

                int missed_elements = 0;

                List<IFieldElement> fields = new List<IFieldElement>();
                // Field checks on module.Fields are suspended while the comatose elements are
                // read. They are set back to eSuspendLevel.Off before any message is created, and
                // both paths reach that reset.
                module.Fields.SuspendChecks(eSuspendLevel.Disable);
                // if DailyDecisionMaking_C1 has values and 
                // Assessment Type – Is Not DT
                // if value is in [0, 1, 2, 3, 4]
                if (FK700902_value.Length > 0 && not_comatase_codes.Contains(FK700902_value))
                {
                    // Validators.GetComatoseElements supplies the list of element keys that must
                    // be filled when C1 shows the person is not comatose.
                    string[] comatase_element_names = Validators.GetComatoseElements();

                    IFieldElement IC_FE = null;

                    // C1 goes first in the list so that it is the anchor element, and each empty
                    // comatose element is appended after it.
                    fields.Add(fe_FK700902_C1);

                    foreach (string element_name in comatase_element_names)
                    {
                        IC_FE = module.GetFieldElement(element_name, 1);

                        if (string.IsNullOrEmpty(IC_FE.ValidateValue))
                        {
                            fields.Add(IC_FE);
                            missed_elements++;
                        }
                    }
                }
                module.Fields.SuspendChecks(eSuspendLevel.Off);
                // For example, with C1 = "2" and two of three comatose elements empty,
                // missed_elements is 2 and the message lists three elements: C1 plus the two empty
                // ones.
                if (missed_elements > 0)
                {
                    string msgKey = "IRRS_0320";
                    messages.Create(msgKey, msgKey, fe_FK700902_C1.FieldDetail.CIHI_Header, 0, fields.ToArray());
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0320");
        }

        /// <summary>
        /// Edit IRRS_0321 mirrors 0320 for non-DT records. When C1 is exactly "5", each comatose
        /// element that has a value is collected and raises the edit.
        /// </summary>
        public override void DailyDecisionMaking_C1_0321(IMessages messages, IModule module)
        {
            //DailyDecisionMaking_C1
            if (!GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DtAll())
            {
                int missed_elements = 0;
                string field_name = "FK700902";
                var fe_FK700902_C1 = module.GetFieldElement(field_name, 1); // C1
                string FK700902_value = module.GetFieldElement(field_name, 1).ValidateValue;

                List<IFieldElement> fields = new List<IFieldElement>();
                module.Fields.SuspendChecks(eSuspendLevel.Disable);
                // if DailyDecisionMaking_C1 == "5" and 
                // Assessment Type – Is Not DT
                // if any of the comatose elements is not null
                if (FK700902_value == "5")
                {
                    string[] comatase_element_names = Validators.GetComatoseElements();

                    IFieldElement IC_FE = null;

                    fields.Add(fe_FK700902_C1);

                    foreach (string element_name in comatase_element_names)
                    {
                        IC_FE = module.GetFieldElement(element_name, 1);

                        // Here the test is inverted from 0320, so missed_elements counts filled
                        // elements. It acts as a count of elements that should be blank.
                        if (!string.IsNullOrEmpty(IC_FE.ValidateValue))
                        {
                            fields.Add(IC_FE);
                            missed_elements++;
                        }
                    }
                }

                // As in 0320, the suspend level is restored before any message is built, whether
                // or not C1 was "5".
                module.Fields.SuspendChecks(eSuspendLevel.Off);
                if (missed_elements > 0)
                {
                    string msgKey = "IRRS_0321";
                    messages.Create(msgKey, msgKey, fe_FK700902_C1.FieldDetail.CIHI_Header, 0, fields.ToArray());
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0321");
        }

        /// <summary>
        /// Edit IRRS_0322 requires O1g (FK703008) to be "0" or "1" when FK700202 is "F" or "UN". An
        /// empty O1g therefore raises it, and other FK700202 values clear the key.
        /// </summary>
        public override void Mammogram_O1g_0322(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll())
            {
                string FK700202_value = module.GetFieldElement("FK700202", 1).ValidateValue;

                // The comparison is exact and case-sensitive, so values like "f" or "un" skip the
                // O1g check.
                if (FK700202_value == "F" || FK700202_value == "UN")
                {
                    var fe_FK700202_N1e = module.GetFieldElement("FK700202", 1);
                    var fe_FK703008_O1g = module.GetFieldElement("FK703008", 1);
                    string FK703008_value = module.GetFieldElement("FK703008", 1).ValidateValue;
                    if (FK703008_value != "0" && FK703008_value != "1")
                    {
                        messages.Create("IRRS_0322", "IRRS_0322", fe_FK703008_O1g.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fe_FK703008_O1g, fe_FK700202_N1e});
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0322");
        }

        /// <summary>
        /// Edit IRRS_0323 requires R3 (FK703404) only when R1 (FK703403) parses as an integer from
        /// 1 to 15. Text codes or out-of-range numbers in R1 clear the key.
        /// </summary>
        public override void HomeCareScheduledAtDischarge_R3_0323(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DaAll_DtAll())
            {
                var fe_FK703404_R3 = module.GetFieldElement("FK703404", 1);
                var fe_FK703403_R1 = module.GetFieldElement("FK703403", 1);
                string FK703404_value = fe_FK703404_R3.ValidateValue;
                string FK703403_value = fe_FK703403_R1.ValidateValue;


                if (int.TryParse(FK703403_value, out int FK703403) && (FK703403 >= 1 && FK703403 <= 15))
                {
                    if (string.IsNullOrEmpty(FK703404_value))
                    {
                        messages.Create("IRRS_0323", "IRRS_0323", fe_FK703404_R3.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fe_FK703404_R3, fe_FK703403_R1 });
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0323");
        }

        /// <summary>
        /// Edit IRRS_0328 raises when any payment source other than the unknown entry (FK700362) is
        /// yes, while the unknown field does not hold its ValidateNoValue.
        /// </summary>
        public override void ResponsibilityForPaymentUnknown_A7k_0328(IMessages messages, IModule module)
        {
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RR_RA_DA_ReturnAndFirst_DT_ReturnAndFirst())
            {
                List<PaymentEntry> RFP_PaymentSources = IRRS_LTC_ResponsibilityForPaymentLookup.RFP_PaymentSources;

                // First throws InvalidOperationException if the shared lookup has no entry with
                // key FK700362, so the lookup must contain it.
                PaymentEntry unkEntry = RFP_PaymentSources.First(e => e.FieldKey == "FK700362");
                IFieldElement unk_FE = module.GetFieldElement(unkEntry.FieldKey, 1);
                // The unknown entry is filtered out before the yes test. Each matching source's
                // element is fetched again in Select to build the list of elements that answered
                // yes.
                var yes_answers = RFP_PaymentSources
                    .Where(e => e.FieldKey != unkEntry.FieldKey)
                    .ToList()
                    .Where(src => module.GetFieldElement(src.FieldKey, 1).ValidateValue == src.ValidateYesValue)
                    .Select(src => module.GetFieldElement(src.FieldKey, 1))
                    .ToList();

                // An empty unknown field also counts as not-no. For example, A7a = yes with A7k
                // blank raises the edit, while A7a = yes with A7k equal to the no value clears it.
                if (yes_answers.Any() && unk_FE.ValidateValue != unkEntry.ValidateNoValue)
                {
                    // The unknown element is placed first so its header anchors the message,
                    // followed by every source answered yes.
                    List<IFieldElement> edits_list = new List<IFieldElement> { unk_FE };
                    edits_list.AddRange(yes_answers);

                    messages.Create("IRRS_0328", "IRRS_0328", unk_FE.FieldDetail.CIHI_Header + " ", 0, edits_list.ToArray());
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0328");
        }

        // CompleteIf(Discharge to Setting Nbr is not null and (Discharge To Setting Nbr = "PTRES" or "exp"), “Discharge To Facility Nbr")
        public override void DischargeToFacilityNumber_R4_0337(IMessages messages, IModule module)
        {
            // Edit IRRS_0337 covers all DA and DT records. It raises when R1 is exactly "PTRES" or
            // "exp" and R4 (FK703405) holds any non-empty value.
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_DaAll_DtAll())
            {
                var fe_FK703405_R4 = module.GetFieldElement("FK703405", 1);
                var fe_FK703403_R1 = module.GetFieldElement("FK703403", 1);
                string FK703405_value = fe_FK703405_R4.ValidateValue;
                string FK703403_value = fe_FK703403_R1.ValidateValue;
                // Both comparisons are case-sensitive string equality, so "EXP" or "ptres" do not
                // enter this branch.
                if (FK703403_value == "PTRES" || FK703403_value == "exp")
                {
                    if (FK703405_value.Length > 0)
                    {
                        messages.Create("IRRS_0337", "IRRS_0337", fe_FK703405_R4.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fe_FK703405_R4, fe_FK703403_R1 });
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0337");
        }

        public override void DateStayBegan_B2_0069(IMessages messages, IModule module) {}

        public override void DateStayBegan_B2_0339(IMessages messages, IModule module)
        {
            // Modified by Telranex as per PPC meeting (Feb, 2025)
            Check_IRRS_0339(messages, module, "FK700603");
        }

        public override void ReturnDate_A12_0062(IMessages messages, IModule module)
        {
            // Modified by Telranex as per PPC meeting (March 2024)
            Check_IRRS_0062(messages, module, "FK700405");
        }

        public override void ReturnDate_A12_0069(IMessages messages, IModule module){}

        // Duplicate source 0339
        public override void ReturnDate_A12_0339(IMessages messages, IModule module)
        {
            // Modified by Telranex as per PPC meeting (Feb, 2025)
            Check_IRRS_0339(messages, module, "FK700405");
        }

        /// <summary>
        /// Edit IRRS_0347 is always marked not applicable, whatever the module holds.
        /// </summary>
        public override void DischargeToFacilityNumber_R4_0347(IMessages messages, IModule module)
        {
            messages.AddNotApplicableMessageKey("IRRS_0347");
        }

        //A4 – Marital Status at Admission / Intake
        public override void MaritalStatus_A4_0348(IMessages messages, IModule module)
        {
            // Edit IRRS_0348 makes A4 (FK700254) mandatory for the record types passing
            // Is_AT_ApplicableTo_FA_RR_DAFirst_DTFirst. A zero-length value raises it.
            if (GetIRRS_LTC_RecordType.GetRecordType(module).Is_AT_ApplicableTo_FA_RR_DAFirst_DTFirst())
            {
                var fe_FK700254_A4 = module.GetFieldElement("FK700254", 1);
                if (fe_FK700254_A4.ValidateValue.Length == 0)
                {
                    messages.Create("IRRS_0348", "IRRS_0348", fe_FK700254_A4.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fe_FK700254_A4 });
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("IRRS_0348");
        }

        //B5a - Resident / Client Living Status Before Current Episode
        // Legal value in code sets: one of
        // [257573002, 257656006, 284546000, 32911000, CHR, GACH, GRPPHYDIS, MHRES, NCCF, OTH, PHU, PTRES, RHII, RHU, SEMIND]
        public override void ResidentialStatusAdmittedFrom_B5a_ValidValues(IMessages messages, IModule module)
        {
            eIRRSAssessmentType assessment_type = GetIRRS_LTC_RecordType.GetRecordType(module);
            // HashSet<string> uses the default ordinal comparer, so matching is exact and
            // case-sensitive. For example, "chr" is rejected while "CHR" passes.
            HashSet<string> valid_values = new HashSet<string> { "257573002", "257656006", "284546000", "32911000", "CHR",
                "GACH", "GRPPHYDIS", "MHRES", "NCCF", "OTH", "PHU", "PTRES", "RHII", "RHU", "SEMIND" };

            // Only First, Return, DReturn and DFirst records are checked. Every other type falls
            // through to clear LORLANIX_B5a.
            switch (assessment_type)
            {
                case eIRRSAssessmentType.First:
                case eIRRSAssessmentType.Return:
                case eIRRSAssessmentType.DReturn:
                case eIRRSAssessmentType.DFirst:
                    var fk700702_fe = module.GetFieldElement("FK700702", 1);

                    // An empty B5a is not flagged here, because emptiness is handled separately by
                    // edit 0277.
                    if (fk700702_fe.ValidateValue.Length > 0 && !valid_values.Contains(fk700702_fe.ValidateValue))
                    {
                        messages.Create("LORLANIX_B5a", "LORLANIX_B5a", fk700702_fe.FieldDetail.CIHI_Header, 0, new IFieldElement[] { fk700702_fe });
                        return;
                    }
                    break;
                default:
                    break;
            }

            messages.AddNotApplicableMessageKey("LORLANIX_B5a");
        }

        // TelraNex new added duplicate source 0319
        public override void ResidentialStatusAdmittedFrom_B5a_0350(IMessages messages, IModule module)
        {
            // Check_IRRS_0350 runs with B5a (FK700702) as the field under test.
            Check_IRRS_0350(messages, module, "FK700702");
        }

        // TelraNex new added duplicate source 0320
        public override void AdmittedFromFacilityNumber_B5b_0350(IMessages messages, IModule module)
        {
            // The same Check_IRRS_0350 logic runs here with B5b (FK700703) as the field under
            // test.
            Check_IRRS_0350(messages, module, "FK700703");
        }

    }
}
