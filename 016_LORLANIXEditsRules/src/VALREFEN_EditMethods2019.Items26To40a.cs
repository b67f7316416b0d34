using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// edit methods for generation 4.4.1 of VALREFEN
    /// </summary>
    public partial class VALREFEN_EditMethods2019 : VALREFEN_EditMethodsBase
    {
        /// <summary>
        /// handle therapy first date
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void TherapyStartDate_26_AdmitDate(IMessages messages, IModule module)
        {
            string recordLevel = module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel];

            //process all for► AA
            if (recordLevel != "AA") { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK100908", 1);
            IFieldElement TherapyFirst = module.GetFieldElement("FK100923", 1);

            // Both dates must parse before they are compared. An empty or invalid date makes the
            // rule not applicable rather than an error.
            if (cCommonMethods.IsDate(fieldOne.ValidateValue) && cCommonMethods.IsDate(TherapyFirst.ValidateValue))
            {

                // Only a negative difference is an error. Equal dates give 0 and are accepted.
                if (cCommonMethods.DateDiffDays(fieldOne.ValidateValue, TherapyFirst.ValidateValue) < 0)
                {
                    messages.Create("26_Admit", new IFieldElement[] { fieldOne, TherapyFirst });
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("26_Admit");
        }
        

        /// <summary>
        /// 2020-03-04		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void TherapyEndDate_27_StartDate(IMessages messages, IModule module)
        {
            // Only discharge modules run this rule. The discharge date comes from the linked
            // administrative record, not from this module.
            if (!IsDischarge(module.ModuleElement.ModuleID)) { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK100908", 1);
            IFieldElement TherapyLast = module.GetFieldElement("FK100924", 1);

            // FK100006 is the link number that selects the administrative record. Its value is
            // parsed to a long before the lookup.
            long LinkNumber = cCommonMethods.ParseLong(module.GetFieldElement("FK100006", 1).ValidateValue);
            string DischargeValue = CheckRehabAdmitValue("TherapyDate", "VALREFEN_Administrative", LinkNumber);

            // The rule applies only when both values parse as dates. If either is empty or
            // malformed, the rule is marked not applicable instead of being flagged.
            if (cCommonMethods.IsDate(TherapyLast.ValidateValue) && cCommonMethods.IsDate(DischargeValue))
            {
                // A negative day difference between the linked discharge date and the last therapy
                // date raises 27_StartDate. A zero difference, meaning the same day, passes.
                if (cCommonMethods.DateDiffDays(DischargeValue, TherapyLast.ValidateValue) < 0)
                {
                    messages.Create("27_StartDate", new IFieldElement[] { fieldOne, TherapyLast });
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("27_StartDate");
        }

        /// <summary>
        /// Settings:
        /// FieldID: FK101203
        /// Node2 = fieldOne = ProviderCategory
        /// Node3 = 1..n = ProviderType / entryElement
        /// Node5 = 100 = Approved values
        /// 
        /// Setting
        /// FieldID: FK101206
        /// Node2 = Field = ProviderCategory
        /// Node3 = 1..n = ProviderType2 = module.ModuleElement
        /// Node5 = 100 = Approved values  
        /// 
        /// 2020-03-04		Passed Code Review
        /// 2020-06-23 removed start date check, based on CR#55_Removal edits for providers and merge forms
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ProviderTypes_28A_000840(IMessages messages, IModule module)
        {
            if (!IsDischarge(module.ModuleElement.ModuleID)) { return; }
           
            // The loop walks every provider category occurrence and checks the provider type with
            // the same occurrence number. It stops at the first occurrence that raises 000840, so
            // at most one message is created per module. If there are no FK101203 occurrences,
            // neither a message nor a not-applicable key is recorded.
            foreach (IFieldElement ProviderCategoryElement in module.GetFieldElements("FK101203"))
            {
                if (CheckProviderTypes_28A_000840(messages, module.GetFieldElement("FK101206", ProviderCategoryElement.OccurrenceNumber) ))
                { return; }
            }
        }

        //[return] bool end loop
        private bool CheckProviderTypes_28A_000840(IMessages messages, IFieldElement providerType)
        {
            string valueString = providerType.ValidateValue;
            bool providerTypeExists = false;

            // An empty provider type is skipped without a not-applicable key. The loop then moves
            // on to the next occurrence.
            if (valueString.Length <= 0) { return false; }

            // The value is looked up as stored. It is not trimmed and its case is not changed, so
            // the lookup decides whether the value counts as known.
            providerTypeExists = lookups.ProviderTypeExists(valueString);

            if (valueString.Length > 0 && !providerTypeExists)
            {
                messages.Create("000840", new IFieldElement[] { providerType });
                return true;
            }

            // This runs once for each valid occurrence. The not-applicable key can therefore be
            // added several times before a later occurrence raises the error.
            messages.AddNotApplicableMessageKey("000840");
            return false;
        }

        /// <summary>
        /// Settings:
        /// FieldID: FK101203
        /// Node2 = fieldOne = ProviderCategory
        /// Node3 = 1..n = ProviderType / entryElement
        /// Node5 = 100 = Approved values
        /// 
        /// Setting
        /// FieldID: FK101205
        /// Node2 = Field = ProviderCategory
        /// Node3 = 1..n = ProviderType2 = module.ModuleElement
        /// Node5 = 100 = Approved values  
        /// 
        /// 2020-03-04		Passed Code Review
        /// 2020-06-23 removed start date check, based on CR#55_Removal edits for providers and merge forms
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ProviderTypes_28A_000850(IMessages messages, IModule module)
        {
            if (!IsDischarge(module.ModuleElement.ModuleID)) { return; }
            
            // The provider type (FK101206) and provider number (FK101205) are paired by the
            // category's occurrence number. Returning true ends the scan after the first failing
            // pair.
            foreach (IFieldElement ProviderCategoryElement in module.GetFieldElements("FK101203"))
            {
                if (CheckProviderTypes_28A_000850(messages, module.GetFieldElement("FK101206", ProviderCategoryElement.OccurrenceNumber), 
                                                            module.GetFieldElement("FK101205", ProviderCategoryElement.OccurrenceNumber))
                    )
                { return; }
            }
        }

        //[return] bool end loop
        private bool CheckProviderTypes_28A_000850(IMessages messages, IFieldElement providerType, IFieldElement providerNumber)
        {
            string valueString = providerType.ValidateValue;

            // The error is a provider number entered without a provider type. Both operands are
            // evaluated here, but each is only a length test, so the result is the same as with
            // &&.
            if (providerNumber.ValidateValue.Length > 0 & valueString.Length == 0)
            {
                messages.Create("000850", new IFieldElement[] { providerType, providerNumber });
                return true;
            }

            messages.AddNotApplicableMessageKey("000850");
            return false;
        }

        /// <summary>
        /// Settings:
        /// FieldID: FK101203
        /// Node2 = fieldOne = ProviderCategory
        /// Node3 = 1..n = ProviderType / entryElement
        /// Node5 = 100 = Approved values
        /// 
        /// Setting
        /// FieldID: FK101206
        /// Node2 = Field = ProviderCategory
        /// Node3 = 1..n = ProviderType2 = module.ModuleElement
        /// Node5 = 100 = Approved values  
        /// 2020-03-04		Passed Code Review
        /// 2020-06-23 removed start date check, based on CR#55_Removal edits for providers and merge forms
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ProviderTypes_28A_000860(IMessages messages, IModule module)
        {
            if (!IsDischarge(module.ModuleElement.ModuleID)) { return; }

            // Each provider type is compared against all the others. When two occurrences share a
            // value, the first one reached in this loop is the one flagged, and scanning stops
            // there.
            foreach (IFieldElement ProviderCategoryElement in module.GetFieldElements("FK101203"))
            {
                if (CheckProviderTypes_28A_000860(messages, module, module.GetFieldElement("FK101206", ProviderCategoryElement.OccurrenceNumber)))
                { return; }
            }

        }

        //[return] //bool end loop
        private bool CheckProviderTypes_28A_000860(IMessages messages, IModule module, IFieldElement providerType)
        {
            string value1 = providerType.ValidateValue;
            string valueString;
            // The inner loop revisits every category occurrence. It skips the occurrence under
            // test by comparing occurrence numbers, not values.
            foreach (IFieldElement providerType2 in module.GetFieldElements("FK101203"))
            {
                valueString = module.GetFieldElement("FK101206", providerType2.OccurrenceNumber).ValidateValue;
                
                // An empty type never counts as a duplicate. For example, types "A", "", ""
                // produce no message, while "A", "B", "A" flag the first "A".
                if (providerType2.OccurrenceNumber != providerType.OccurrenceNumber && valueString.Length > 0 && valueString == value1)
                {
                    messages.Create("000860", new IFieldElement[] { providerType });
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("000860");
            return false;

        }

        /// <summary>
        /// Settings:
        /// FieldID: FK100907
        /// Node2 = 1
        /// Node3 = 1
        /// Node5 = 100
        /// 
        /// FieldID: FK101205
        /// Node2 = ProviderCategory
        /// Node3 = 1..n
        /// Node5 = 100
        /// 
        /// Partial uniqueness: [101203,101205]
        /// 
        /// 2020-03-04		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ProviderTypeNumber_28B_000020(IMessages messages, IModule module)
        {
            if (!IsDischarge(module.ModuleElement.ModuleID)) { return; }

            // The provider number range check runs per category occurrence and stops at the first
            // out-of-range number.
            foreach (IFieldElement ProviderCategoryElement in module.GetFieldElements("FK101203"))
            {
                if (CheckProviderTypeNumber_28B_000020(messages, module.GetFieldElement("FK101205", ProviderCategoryElement.OccurrenceNumber) ) )
                { return; }
            }
        }

        //[return] bool end loop
        private bool CheckProviderTypeNumber_28B_000020(IMessages messages, IFieldElement providerNumber)
        {
            long numberValue = cCommonMethods.ParseLong(providerNumber.ValidateValue);

            // An empty provider number is not range-checked and counts as not applicable.
            if (providerNumber.ValidateValue.Length > 0)
            {
                // The accepted range is 1 through 999999999999999, which is fifteen nines and fits
                // in a long. Zero and negative numbers are flagged. The | evaluates both sides,
                // which has no side effect here.
                if (numberValue < 1 | numberValue > 999999999999999)
                {
                    // The message prefix is the field's user header followed by ": ". Code and key
                    // are both 28B_000020.
                    messages.Create("28B_000020", "28B_000020", providerNumber.FieldDetail.UserHeader + ": ", 0, new IFieldElement[] { providerNumber });
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("28B_000020");
            return false;
        }
        
        /// <summary>
        /// 2020-03-04		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DateReadyForDishcharge_29_000040(IMessages messages, IModule module)
        {
            if (!IsDischarge(module.ModuleElement.ModuleID)) { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK100912", 1);

            CheckIsInvalidDate_000040(messages, "29_000040", fieldOne);

        }
        
        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// 
        /// Called by DateReadyForDischarge edit in VALREFEN discharge module.
        /// Compares the Date Ready For Discharge FK100912 with the
        /// Date Medical Admission FK100908 and flags Date Ready For Discharge when it is before the admission date.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DateReadyForDishcharge_29_000870(IMessages messages, IModule module)
        {
            if (!IsDischarge(module.ModuleElement.ModuleID)) { return; }
             
            IFieldElement fieldOne = module.GetFieldElement("FK100908", 1);
            IFieldElement DateReadyForDischarge = module.GetFieldElement("FK100912", 1);

            string strFieldOneFieldValue = fieldOne.ValidateValue;
            string strDateReadyForDischargeValue = DateReadyForDischarge.ValidateValue;

            // This relies on DateDiffCompare to handle empty or non-date values. No IsDate guard
            // is applied before the call.
            if (cCommonMethods.DateDiffCompare(strFieldOneFieldValue, strDateReadyForDischargeValue) < 0 )
            {
                messages.Create("000870", new IFieldElement[] { DateReadyForDischarge, fieldOne });
                return;
            }

            messages.AddNotApplicableMessageKey("000870");

        }
                
        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// 
        /// Edit description:
        /// "If the Date Discharge From Hospital or Date of Medical Discharge is specified and 
        /// the Date Ready For Discharge is specified, 
        /// then the Date Ready For Discharge cannot be later than the Date Discharge From Hospital or Date of Medical Discharge."
        /// 
        /// This method applies to Discharge_VALREFEN_Adult.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DateReadyForDishcharge_29_000880(IMessages messages, IModule module)
        {
            if (!IsDischarge(module.ModuleElement.ModuleID)) { return; }

            IFieldElement DischargeDateFromHospital = module.GetFieldElement("FK100905", 1); //substitute FK100905 Discharge Date

            IFieldElement DateReadyForDischarge = module.GetFieldElement("FK100912", 1);

            string strDischargeDateFromHospitalValue = DischargeDateFromHospital.ValidateValue;
            string strDateReadyForDischargeValue = DateReadyForDischarge.ValidateValue;

            // The date-ready value is flagged when the compare result is positive. This is the
            // opposite sign to 000870, because the discharge date must not be earlier than the
            // date ready.
            if (cCommonMethods.DateDiffCompare(strDischargeDateFromHospitalValue, strDateReadyForDischargeValue) > 0)
            {
                messages.Create("000880", new IFieldElement[] { DateReadyForDischarge, DischargeDateFromHospital });
                return;
            }
            messages.AddNotApplicableMessageKey("000880");

        }
        
        /// <summary>
        /// 2020-03-04		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DishchargeDate_30_000590(IMessages messages, IModule module)
        {
            string recordLevel = module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel];

            //process all for► AA
            if (recordLevel != "AA") { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK100902", 1); //fieldOne = Discharge Type
            IFieldElement DischargeDate = module.GetFieldElement("FK100905", 1); //DischargeDate

            string strFieldOneFieldValue = fieldOne.ValidateValue; //value of Discharge Type
            string strDischargeDateValue = DischargeDate.ValidateValue; //value of Date of Discharge

            // At record level AA, any discharge date is flagged unless the discharge type is
            // exactly "4". Type "4" with a date, and any type without a date, are both not
            // applicable.
            if (strFieldOneFieldValue != "4" && strDischargeDateValue.Length != 0)
            {
                messages.Create("000590", new IFieldElement[] { DischargeDate, fieldOne });
                return;
            }

            messages.AddNotApplicableMessageKey("000590");
        }

        /// <summary>
        /// 2020-03-04		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DishchargeDate_30_000510(IMessages messages, IModule module)
        {
            //process all for► AA, DA
            string recordLevel = module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel];
            // Only AA and DA records are checked. Interim modules are excluded afterward.
            if (recordLevel != "AA" && recordLevel != "DA") { return; }

            //Must be A (admit/ intake) or D (discharge/ storage)
            if (IsInterim(module.ModuleElement.ModuleID)) { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK100902", 1); //fieldOne = Discharge Type
            IFieldElement DischargeDate = module.GetFieldElement("FK100905", 1); //DischargeDate
            
            // The format string uses literal '-' characters, which are then replaced with '/'.
            // This yields a yyyy/MM/dd string whatever the culture's date separator is, for
            // example "2024/03/09", before FormatDate is applied.
            string myDate = cCommonMethods.FormatDate(DateTime.Today.ToString("yyyy-MM-dd").Replace('-', '/'));
            string strFieldOneFieldValue = fieldOne.ValidateValue; //value of Discharge Type
            string strDischargeDateValue = DischargeDate.ValidateValue; //value of Date of Discharge


            // && binds tighter than ||. The condition therefore means "AA with discharge type 4",
            // or "any DA record".
            if (recordLevel == "AA" && strFieldOneFieldValue == "4" || recordLevel == "DA")
            {
                // Only a negative compare against today hands off to the validity check. Every
                // other result falls through to not applicable.
                if (cCommonMethods.DateDiffCompare(strDischargeDateValue, myDate) < 0)
                {
                    // From this point the helper alone decides whether 30_000510 is raised. This
                    // method returns without adding a not-applicable key.
                    CheckIsValidDate_000510(messages, module,"30_000510", "FK100905", new IFieldElement[] { DischargeDate, fieldOne });
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("30_000510");

        }

        /// <summary> 
        /// 2021-02-20 - Updated edit to reflect changes made to the editable edit in the FRIM Entry Design spreadsheet.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DishchargeDate_30_000890(IMessages messages, IModule module)
        {
            string recordLevel = module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel];
            
            //process all for RecordLevel AA and DA
            if (recordLevel != "AA" && recordLevel != "DA") { return; }

            //Exclude interim
            if (IsInterim(module.ModuleElement.ModuleID)) { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK100908", 1); //fieldOne = Admit Date
            IFieldElement admDischargeType = module.GetFieldElement("FK100902", 1); //Admin Discharge Type
            IFieldElement DischargeDate = module.GetFieldElement("FK100905", 1); //DischargeDate
            
            string strFieldOneFieldValue = fieldOne.ValidateValue; //value of Admit Date
            string admDischargeTypeValue = admDischargeType.ValidateValue; //value of FK100902
            string strDischargeDateValue = DischargeDate.ValidateValue; //value of Date of Discharge
            
            // The grouping matches 000510: AA applies only when discharge type is "4", and DA
            // always applies.
            if (recordLevel == "AA" && admDischargeTypeValue == "4" || recordLevel == "DA")
            {   
                
                // A negative compare of admit date against discharge date raises 000890. Empty
                // values reach DateDiffCompare without an IsDate guard.
                if (cCommonMethods.DateDiffCompare(strFieldOneFieldValue, strDischargeDateValue) < 0)
                {
                    messages.Create("000890", new IFieldElement[] { fieldOne, DischargeDate });
                    return;
                }
            }

            messages.AddNotApplicableMessageKey("000890");


        }
        
        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DishchargeDate_30_000040(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "AA") { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK100905", 1);

            CheckIsInvalidDate_000040(messages, "30_000040", fieldOne);

        }
        
        /// <summary>
        /// 2020-03-04		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DishchargeDateValid_30_000540(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "FA") { return; }

            // Post modules are skipped even at record level FA.
            if (IsPost(module.ModuleElement.ModuleID)) { return; }

            IFieldElement personalHealthNumber = module.GetFieldElement("FK100007", 1);
            IFieldElement dischargeDate = module.GetFieldElement("FK100905", 1);
            
            string phnInfo = personalHealthNumber.ValidateValue;
            string dischargeDateValue = dischargeDate.ValidateValue;

            if (cCommonMethods.DateDiffCompare(dischargeDateValue, phnInfo) < 0)
            {
                messages.Create("000540", new IFieldElement[] { dischargeDate, personalHealthNumber });
                return;
            }
            messages.AddNotApplicableMessageKey("000540");

        }
        
        /// <summary>
        /// 2020-03-04		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ReasonForDischarge_31_000020(IMessages messages, IModule module)
        {
            //process all for► DA

            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "DA") { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK100915", 1);
            string strFieldValue = fieldOne.ValidateValue;

            // An empty reason is allowed. Any other value must fall in the 1-to-8 set accepted by
            // IsValidValue_1Thru8.
            if (strFieldValue.Length > 0 && !IsValidValue_1Thru8(strFieldValue))
            {
                messages.Create("31_000020", new IFieldElement[] { fieldOne });
                return;
            }

            messages.AddNotApplicableMessageKey("31_000020");
        }

        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ReasonForDischarge_31_000790(IMessages messages, IModule module)
        {
            string recordLevel = module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel];
            // The field and link number are read before the record-level check. The level guard
            // still returns before any message is created.
            IFieldEdit fieldOne = module.GetFieldEdit("FK100107", 1);
            long LinkNumber = cCommonMethods.ParseLong(module.GetFieldEdit("FK100006", 1).ValidateValue);
            //process all for► FA
            if (recordLevel != "FA") { return; }
            
            //NRSDIS Only
            if (EditsRules.VALREFEN.cVALREFEN_DataAccessMethods.CheckReasonForDischarge_31_000790(LinkNumber))
            {
                messages.Create("000790", new IFieldEdit[] { fieldOne });
                return;
            }

            messages.AddNotApplicableMessageKey("000790");
        }

        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ReferredTo_32_000020(IMessages messages, IModule module)
        {
            //process all for► DA

            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "DA") { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK100916", 1);
            string strFieldValue = fieldOne.ValidateValue;

            // Codes are matched as exact strings. "2" does not match "02", and the negative codes
            // -50, -70 and -90 are accepted as written.
            List<string> approvedValues = new List<string>() { "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "97", "-50", "-70", "-90" };
            
            if (strFieldValue.Length > 0 && !approvedValues.Contains(strFieldValue))
            {
                messages.Create("32_000020", new IFieldElement[] { fieldOne });
                return;
            }

            messages.AddNotApplicableMessageKey("32_000020");

        }
        
        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ReferredToProvince_33A_000020(IMessages messages, IModule module)
        {
            //process all for► DA

            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "DA") { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK100917", 1);
            string strFieldValue = fieldOne.ValidateValue;

            // Province codes are matched case-sensitively. Lowercase input fails here, and rule
            // 33A_000023 reports case separately.
            List<string> approvedValues = new List<string>() {"NL","PE","NS","NB","QC","ON","MB","SK","AB","BC","NT", "YT", "NU", "-50", "-70", "-90" };

            if (strFieldValue.Length > 0 && !approvedValues.Contains(strFieldValue))
            {
                messages.Create("33A_000020", new IFieldElement[] { fieldOne });
                return;
            }

            messages.AddNotApplicableMessageKey("33A_000020");
        }

        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// 
        /// Uppercase edit for field Referred To Province
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ReferredToProvince_33A_000023(IMessages messages, IModule module)
        {
			 if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "DA") { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK100917", 1);
            // This value is unused. The uppercase check reads the field element itself.
            string strFieldValue = fieldOne.ValidateValue;

            CheckIsUpperCase_000023(messages, "33A_000023", fieldOne);
        }

        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// 
        /// 2020-04-20 - reset text to field name based on FT inspection
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ReferredToFacilityNumber_33B_000023(IMessages messages, IModule module)
        {
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "DA") { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK100918", 1);

            CheckIsUpperCase_000023(messages, "33B_000023", fieldOne);
        }

        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ReferredToFacilityNumber_33B_000930(IMessages messages, IModule module)
        {
            //process all for► DA
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "DA") { return; }

            //Not needed for Interim
            if (IsInterim(module.ModuleElement.ModuleID)) { return; }

            IFieldElement FacilityIdentifier = module.GetFieldElement("FK100104", 1);
            IFieldElement ReferredToFacilityNumber = module.GetFieldElement("FK100918", 1);
            IFieldElement ReferredToService = module.GetFieldElement("FK100916", 1);

            string strFacilityIdentifier = FacilityIdentifier.ValidateValue;
            string strReferredToFacilityNumberValue = ReferredToFacilityNumber.ValidateValue;
            string strReferredToServiceValue = ReferredToService.ValidateValue;
            
            // The rule flags a referral to the reporting facility itself, but only for service
            // codes "03" and "05". Every other code may repeat the facility number.
            if (strReferredToFacilityNumberValue == strFacilityIdentifier && (strReferredToServiceValue== "03" || strReferredToServiceValue == "05"))
            {
                messages.Create("000930", new IFieldElement[] { ReferredToService, ReferredToFacilityNumber, FacilityIdentifier });
                return;
            }

            messages.AddNotApplicableMessageKey("000930");
        }

        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ReferredToFacilityNumber_33B_000920(IMessages messages, IModule module)
        {
            //process all for► DA
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "DA") { return; }

            //Not needed for Interim
            if (IsInterim(module.ModuleElement.ModuleID)) { return; }

            IFieldElement ReferredToFacilityNumber = module.GetFieldElement("FK100918", 1);
            IFieldElement RefferedToFacilityProvince = module.GetFieldElement("FK100917", 1);

            string strReferredToFacilityNumberValue = ReferredToFacilityNumber.ValidateValue;
            string strReferredToServiceValue = RefferedToFacilityProvince.ValidateValue;

            bool errorCondition = false;
            // When the province holds a negative code (-50, -70 or -90), the facility number must
            // be exactly "99999".
            if (IsNegativeValue_50_70_90(strReferredToServiceValue) && strReferredToFacilityNumberValue != "99999")
            {
                errorCondition = true;
            }
            else if (strReferredToFacilityNumberValue.Length == 5)
            {
                //if the first character of the Facility Number does not match the Province Number and is not all 9's, throw an error
                if ((cCommonMethods.SubString(strReferredToFacilityNumberValue, 0, 1) != GetProvinceNumericCode(strReferredToServiceValue)) && strReferredToFacilityNumberValue != "99999"
                    || cCommonMethods.Right(strReferredToFacilityNumberValue, 4) == "ZZZZ")
                {
                    errorCondition = true;
                }
            }

            if (errorCondition)
            {
                messages.Create("000920", new IFieldElement[] { ReferredToFacilityNumber, RefferedToFacilityProvince });
                return;
            }
            messages.AddNotApplicableMessageKey("000920");

        }

        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void RehabilitationClientGroup_34_000940(IMessages messages, IModule module)
        {
            eModuleID moduleID = module.ModuleElement.ModuleID;
            //Exclude Post and Interim
            if (IsInterim(moduleID) || IsPost(moduleID)) { return; }

            IFieldElement RehabClientCategory = module.GetFieldElement("FK101402", 1);
            string strRehabClientCategoryValue = RehabClientCategory.ValidateValue;

            // The lookup runs even on an empty value. Only a non-empty value that the lookup does
            // not find raises 000940.
            bool rcgValueBool = lookups.RehabilitationClientGroupExists(strRehabClientCategoryValue);

            if (strRehabClientCategoryValue.Length > 0 && !rcgValueBool)
            {
                messages.Create("000940", new IFieldElement[] { RehabClientCategory });
                return;
            }

            messages.AddNotApplicableMessageKey("000940");
        }

        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// 
        /// 2021-06-28 Issue 40 Rehab Client Group 102000 Edit update
        ///  102000  Information – Definition of general rehab client group updated. 
        ///  Level: 	FA
        ///  Error/Information: 	Information
        ///  Message: 	related encounter not applicable
        ///  Resolution:
        ///  If FK101402 “In("021","022","041","04110","04120","042","04210","04220","081","085","086","087",”
        ///  Then the encounter may not be related to an encounter type.
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void RehabilitationClientGroup_34_102000(IMessages messages, IModule module)
        {
            eModuleID moduleID = module.ModuleElement.ModuleID;

            //Process all for -Exclude for Post and Interim
            if (IsInterim(moduleID) || IsPost(moduleID)) { return; }

            IFieldElement RehabClientCategory = module.GetFieldElement("FK101402", 1);
            string strRehabClientCategoryValue = RehabClientCategory.ValidateValue;

            //This field shouldn't be populated if the Encounter is pointing to a discharge event.
            List<string> approvedValues = new List<string>() { "021", "022", "041", "04110", "04120", "042", "04210", "04220", "081", "085", "086", "087" };

            // Any client group in this list raises 102000. An empty value is not in the list, so
            // it counts as not applicable.
            if (approvedValues.Contains(strRehabClientCategoryValue))
            {
                messages.Create("102000", new IFieldElement[] { RehabClientCategory });
                return;
            }
            messages.AddNotApplicableMessageKey("102000");

        }

        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void RehabilitationClientGroup_34_000960(IMessages messages, IModule module)
        {
            //Process all for FollowUp
            if (!IsFollowUp(module.ModuleElement.ModuleID)) { return; }

            long LinkNumber = cCommonMethods.ParseLong(module.GetFieldElement("FK100006", 1).ValidateValue);
            
            IFieldElement RehabClientCategory = module.GetFieldElement("FK101402", 1);
            string strRehabClientCategoryValue = RehabClientCategory.ValidateValue;

            // The follow-up client group must equal the one on the linked discharge, compared as
            // exact strings. An empty value on both sides counts as a match.
            string DischargeRCG = GetDischargeRCG(LinkNumber);
            
            if (strRehabClientCategoryValue != DischargeRCG)
            {
                messages.Create("000960", new IFieldElement[] { RehabClientCategory });
                return;
            }

            messages.AddNotApplicableMessageKey("000960");
        }

        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ASIAImpairmentScale_38_001010(IMessages messages, IModule module)
        {
            //process all for► AA

            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "AA") { return; }

            List<string> approvedValues = new List<string>() {"041","04110","04111","04112","04120","041211","041212","041221","041222","04130","042","04210","04211","04212","04220","042211","042212","042221","042222","04230","141","143" };
            IFieldElement fieldOne = module.GetFieldElement("FK101403", 1);
            IFieldElement FK101402 = module.GetFieldElement("FK101402", 1);

            string strFieldValue = fieldOne.ValidateValue;
            string FK101402Value = FK101402.ValidateValue;

            // The impairment scale is validated against the client group (FK101402), not its own
            // value. A populated scale is flagged when the group is outside this spinal-type list.
            if (strFieldValue.Length > 0 && !approvedValues.Contains(FK101402Value))
            {
                messages.Create("001010", new IFieldElement[] { fieldOne });
                return;
            }

            messages.AddNotApplicableMessageKey("001010");
        }



        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// 2021-02-15      Update to use the Impairment Scale a Range of 1-5
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void ASIAImpairmentScale_38_000020(IMessages messages, IModule module)
        {
            //process all for► AA
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "AA") { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK101403", 1);
            
            string strFieldValue = fieldOne.ValidateValue;


            // An empty scale is allowed. Populated values must pass IsValidValue_1Thru5.
            if (strFieldValue.Length > 0 && !IsValidValue_1Thru5(strFieldValue))
            {
                // The shared message key VALREFEN_1_THRU_5 is raised under rule code 38_000020, with
                // the field header as its text.
                messages.Create("VALREFEN_1_THRU_5", "38_000020", fieldOne.FieldDetail.UserHeader, 0, new IFieldElement[] { fieldOne });
                return;
            }

            messages.AddNotApplicableMessageKey("38_000020");
        }

        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DateOfOnset_39_000040(IMessages messages, IModule module)
        {
            //process all for► AA
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "AA") { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK101404", 1);

            CheckIsInvalidDate_000040(messages, "39_000040", fieldOne);
        }

        /// <summary>
        /// 2021-02-04 Issue#98 edit descriptions:
        /// General Description: Related to the Date of Injury
        ///	Related to the Property to Injury / Illness / Onset
        ///	This Property relates to the Edit optionality flow for the Date of Onset.
        ///	Information - Edit Not Applicable – Only allow the Date of Onset when the Property of Injury / Illness / Onset = Onset
        ///	WARNING - DateofOnsetProvidedForWorkerComp
        ///	Only allow the Date of Onset when the Property of Injury / Illness / Onset = Onset, a warning will be triggered if this is not true
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DateOfOnset_39_001040(IMessages messages, IModule module)
        {

            //process only for RecordLevel► AA
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "AA") { return; }

            IFieldElement DateOfOnset = module.GetFieldElement("FK101404", 1);
            IFieldElement DateOfInjuryIllness = module.GetFieldElement("FK100208", 1);

            string DateOfOnsetValue = DateOfOnset.ValidateValue;
            string DOIValue = DateOfInjuryIllness.ValidateValue;

            //if Onset Date && DOI are populated && date of onset is later than DOI
            if (cCommonMethods.IsDate(DateOfOnsetValue) && cCommonMethods.IsDate(DOIValue) && cCommonMethods.DateDiffCompare(DateOfOnsetValue, DOIValue) > 0)
            {
                messages.Create("001040", new IFieldElement[] { DateOfOnset, DateOfInjuryIllness });
                return;
            }

            messages.AddNotApplicableMessageKey("001040");

        }


        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DateOfOnset_39_001020(IMessages messages, IModule module)
        {

            //process only RecordLevel► AA
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "AA") { return; }

            IFieldElement DateOfOnset = module.GetFieldElement("FK101404", 1);
            IFieldElement OnsetDateDueToVehicle = module.GetFieldElement("FK100907", 1);

            string DateOfOnsetValue = DateOfOnset.ValidateValue;
            string OnsetDateDueToVehicleValue = OnsetDateDueToVehicle.ValidateValue;

            //if Onset Date and Onset due to accident are populated && date of onset is earlier than onset due to an accident
            if (cCommonMethods.IsDate(DateOfOnsetValue) && cCommonMethods.IsDate(OnsetDateDueToVehicleValue) && cCommonMethods.DateDiffCompare(DateOfOnsetValue, OnsetDateDueToVehicleValue) < 0)
            {
                messages.Create("001020", new IFieldElement[] { DateOfOnset, OnsetDateDueToVehicle });
                return;
            }
            messages.AddNotApplicableMessageKey("001020");

        }


        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void DateOfOnset_39_001030(IMessages messages, IModule module)
        {

            //process all for► AA
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel] != "AA") { return; }

            IFieldElement DateOfOnset = module.GetFieldElement("FK101404", 1);
            IFieldElement OnsetDateDueToVehicle = module.GetFieldElement("FK100907", 1);
            IFieldElement DateUnconscious = module.GetFieldElement("FK100908", 1);

            string DateOfOnsetValue = DateOfOnset.ValidateValue;
            string OnsetDateDueToVehicleValue = OnsetDateDueToVehicle.ValidateValue;
            string DateUnconsciousValue = DateUnconscious.ValidateValue;

            //if Onset Date and Date unconscious are populated && date of onset is earlier than date unconscious && onset Due To Vehicle is not present
            if (OnsetDateDueToVehicleValue.Length == 0 && cCommonMethods.IsDate(DateOfOnsetValue) && cCommonMethods.IsDate(DateUnconsciousValue) && cCommonMethods.DateDiffCompare(DateOfOnsetValue, DateUnconsciousValue) < 0)
            {
                messages.Create("001030", new IFieldElement[] { DateOfOnset, DateUnconscious });
                return;
            }
            messages.AddNotApplicableMessageKey("001030");
        }




        /// <summary>
        /// 2022-04-05 changed to warning
        /// 
        /// 2020-04-11		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void Height_40A_001990(IMessages messages, IModule module)
        {
            string recordLevel = module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel];

            //process all for► AA for Client, DA for Discharge and Rehabassessment
            if (recordLevel != "AA" && recordLevel != "DA") { return; }

            //Exclude Interim
            if (IsInterim(module.ModuleElement.ModuleID)) { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK101405", 1);
            string strFieldOneFieldValue = fieldOne.ValidateValue;
            double FieldOneFieldValueDecimal = 0;

            //if the value is populated && is a string || decial value
            if (strFieldOneFieldValue.Length > 0 && cCommonMethods.IsDecimal(strFieldOneFieldValue))
                FieldOneFieldValueDecimal = cCommonMethods.ParseDouble(strFieldOneFieldValue);

            //if height is populated
            if (strFieldOneFieldValue.Length > 0)
            {
                //if height is not between 20 || 300
                if (FieldOneFieldValueDecimal < 20 || FieldOneFieldValueDecimal > 300)
                {
                    //Special value: 999.999 (Unknown) is allowed
                    if (FieldOneFieldValueDecimal != 999.999)
                    {
                        messages.Create("001990", new IFieldElement[] { fieldOne });
                        return;
                    }
                }
            }

            messages.AddNotApplicableMessageKey("001990");
        }

        //2023-02-01 - Added 103001 warning edit
        //Height (40A)
        //Warning 103001: Person's height is greater than 200 cm.
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void Height_40A_103001(IMessages messages, IModule module)
        {
            string recordLevel = module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel];

            //process all for► AA for Client, DA for Discharge and Rehabassessment
            if (recordLevel != "AA" && recordLevel != "DA") { return; }

            //Exclude Interim
            if (IsInterim(module.ModuleElement.ModuleID)) { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK101405", 1);
            string strFieldOneFieldValue = fieldOne.ValidateValue;
            double FieldOneFieldValueDecimal = 0;

            //if the value is populated && is a string || decial value
            if (strFieldOneFieldValue.Length > 0 && cCommonMethods.IsDecimal(strFieldOneFieldValue))
                FieldOneFieldValueDecimal = cCommonMethods.ParseDouble(strFieldOneFieldValue);

            // Empty and non-numeric heights stay at 0 and never raise this warning. 999.999 is
            // excluded, so for example 201 warns and 999.999 does not.
            if (FieldOneFieldValueDecimal > 200 && FieldOneFieldValueDecimal != 999.999)
            {
                messages.Create("103001", new IFieldElement[] { fieldOne });
                return;
            }
            messages.AddNotApplicableMessageKey("103001");
        }

        /// <summary>
        /// 2022-04-05 changed to warning
        /// 
        /// 2020-04-11		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void Height_40A_103000(IMessages messages, IModule module)
        {
            string recordLevel = module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel];

            //process all for► AA for Client, DA for Discharge and Rehabassessment
            if (recordLevel != "AA" && recordLevel != "DA") { return; }

            //Exclude Interim
            if (IsInterim(module.ModuleElement.ModuleID)) { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK101405", 1);
            string strFieldOneFieldValue = fieldOne.ValidateValue;
            double FieldOneFieldValueDecimal = 0;

            //if the value is populated && is a string || decial value
            if (strFieldOneFieldValue.Length > 0 && cCommonMethods.IsDecimal(strFieldOneFieldValue))
                FieldOneFieldValueDecimal = cCommonMethods.ParseDouble(strFieldOneFieldValue);

            //if the value is populated && the decimal value is less than 120 cm
            if (strFieldOneFieldValue.Length > 0 && FieldOneFieldValueDecimal < 120)
            {
                messages.Create("103000", new IFieldElement[] { fieldOne });
                return;
            }

            messages.AddNotApplicableMessageKey("103000");
        }


        /// <summary>
        /// 2020-04-11		Passed Code Review
        /// </summary>
        /// <param name="messages"></param>
        /// <param name="module"></param>
        public override void Weight_40B_002000(IMessages messages, IModule module)
        {
            string recordLevel = module.ModuleElement.RecordElement[eRecordSettingKey.RecordLevel];

            //process all for► AA, DA
            if (recordLevel != "AA" && recordLevel != "DA") { return; }

            //Exclude Interim
            if (IsInterim(module.ModuleElement.ModuleID)) { return; }

            IFieldElement fieldOne = module.GetFieldElement("FK101406", 1);
            string strFieldOneFieldValue = fieldOne.ValidateValue;
            double FieldOneFieldValueDecimal = 0;

            //if the value is populated && is a string || decial value
            if (strFieldOneFieldValue.Length > 0 && cCommonMethods.IsDecimal(strFieldOneFieldValue))
                FieldOneFieldValueDecimal = cCommonMethods.ParseDouble(strFieldOneFieldValue);

            //if the value is populated && the decimal value is not between 5 - 500
            if (strFieldOneFieldValue.Length > 0)
            {
                // The accepted weight range is 5 through 500 inclusive. 999.999 is allowed as the
                // unknown value, and non-numeric text (treated as 0) is flagged.
                if (FieldOneFieldValueDecimal < 5 || FieldOneFieldValueDecimal > 500)
                {
                    if (FieldOneFieldValueDecimal != 999.999)
                    {
                        messages.Create("002000", new IFieldElement[] { fieldOne });
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("002000");
        }

    }
}
