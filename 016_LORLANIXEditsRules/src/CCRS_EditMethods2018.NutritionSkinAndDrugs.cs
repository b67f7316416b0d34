/*
 * Runs a set of edit checks over one assessment record, one method per edit, each overriding a
 * base-class hook and taking the record (`module`) and a message sink (`messages`). The methods
 * with inline logic first read the record type from `module.ModuleElement.RecordElement` and
 * return without recording anything unless it is "QA" or "FA" (some accept "FA" only). Otherwise
 * they fetch fields by their FK keys, read values through `cCommonMethods.GetFieldValidValue` or
 * `ValidateValue`, and end by calling exactly one of `messages.Create`, which raises the edit and
 * names the fields involved, or `messages.AddNotApplicableMessageKey`. The methods share no state,
 * so they can run in any order, and several of the O4 checks simply delegate to shared helpers.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class CCRS_EditMethods2018 : CCRS_EditMethodsBase
    {
        //J3j
        public override void OtherPain_J3j_C1145(IMessages messages, IModule module)
        {
            
            // Only "FA" records are checked. Any other type returns before recording anything, so
            // this edit gets neither a message nor a not-applicable key, which is different from
            // the not-applicable outcome below.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
            {
                return;
            }

            // K2a
            IFieldElement K2aElement = module.GetFieldElement("FK201432");
            // The edit is raised on J3j (FK201451) only when K2a (FK201432) makes it required.
            IFieldElement J3jElement = module.GetFieldElement("FK201451");
            // When FK201432 reads "1" or "2", FK201451 must read "0" or "1", and any other
            // returned value raises the message on both fields. For example, K2a "2" with J3j "3"
            // is flagged, while K2a "3" is not applicable whatever J3j holds.
            if (cCommonMethods.GetFieldValidValue(K2aElement) == "1" || cCommonMethods.GetFieldValidValue(K2aElement) == "2")
            { if (cCommonMethods.GetFieldValidValue(J3jElement) != "0" && cCommonMethods.GetFieldValidValue(J3jElement) != "1") { messages.Create("J3j_C1145", new IFieldElement[] { K2aElement, J3jElement }); } else { messages.AddNotApplicableMessageKey("J3j_C1145"); } }

            else { messages.AddNotApplicableMessageKey("J3j_C1145"); }
        }

        //K
        //K2a_B1004
        public override void Height_K2a_C1004(IMessages messages, IModule module)
        {         
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Both "QA" and "FA" records run this edit, and any other type returns without
            // recording an outcome.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }
            
            IFieldElement HeightElement = module.GetFieldElement("FK201512");
            // This stays 0 when the value is not decimal, so an unreadable height still reaches
            // the range test below and is flagged there.
            int intH = 0;
            // Parsing happens only after `IsDecimal` passes. `ParseInteger` is then used to
            // produce the integer that is compared.
            if (cCommonMethods.IsDecimal(cCommonMethods.GetFieldValidValue(HeightElement))) { intH = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(HeightElement)); }
            
          

            // The accepted range is 1 to 248 inclusive. For example, 0 and 249 raise K2a_C1004,
            // 248 passes, and a non-decimal value parsed as 0 is flagged.
            if (intH < 1 || intH > 248) { messages.Create("K2a_C1004", new IFieldElement[] { HeightElement }); }
                else { messages.AddNotApplicableMessageKey("K2a_C1004"); }
        }

        //K2a_B1005
        public override void Height_K2a_C1005(IMessages messages, IModule module)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // This edit applies only to "QA" and "FA" records.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            //CodingState = 7
            IFieldElement B0300Element = module.GetFieldElement("FK200302");
            IFieldElement A1250Element = module.GetFieldElement("FK200121");
            IFieldElement Height_K2a_Element = module.GetFieldElement("FK201512");

            // The age test needs both FK200302 and FK200121 to pass `IsDate`. If either fails, the
            // edit is recorded as not applicable and the height is not examined.
            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(B0300Element))
            && cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(A1250Element)))
            {
                // Whole years between the FK200121 and FK200302 values are computed with the same
                // argument order as C1006 and C1008. A result above 17 means 18 or more years.
                if (cCommonMethods.DateDiffYears(cCommonMethods.GetFieldValidValue(A1250Element), cCommonMethods.GetFieldValidValue(B0300Element)) > 17) //If Age>=18 years old, then run B1005
                {
                    int intTemp1005 = 0;
                    // A non-decimal height leaves the value at 0. That value falls in the excluded
                    // set below, so this adult check never flags a blank or unreadable height.
                    if (cCommonMethods.IsDecimal(cCommonMethods.GetFieldValidValue(Height_K2a_Element)))
                    {
                        intTemp1005 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Height_K2a_Element));
                    }
                    // Values 0, 1 and 248 are left to K2a_C1004, but heights above 248 are not
                    // excluded and are also flagged here.
                    if (intTemp1005 != 0 && intTemp1005 != 1 && intTemp1005 != 248) // 0, 1, 248 will be handled by Height_K2a_B1004
                    {
                        // For the 18-and-over group the accepted range is 120 to 210 inclusive.
                        // For example, 100 and 215 raise K2a_C1005, while 180 is not applicable.
                        if (intTemp1005 < 120 || intTemp1005 > 210)
                        {
                            messages.Create("K2a_C1005", new IFieldElement[] { Height_K2a_Element });
                        }
                        else { messages.AddNotApplicableMessageKey("K2a_C1005"); }
                    }
                    else { messages.AddNotApplicableMessageKey("K2a_C1005"); }
                }
                else { messages.AddNotApplicableMessageKey("K2a_C1005"); }
            }
            else { messages.AddNotApplicableMessageKey("K2a_C1005"); }
        }



        //B1006
        public override void Height_K2a_C1006(IMessages messages, IModule module)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Same record-type gate as the other height edits.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            //CodingState = 7
            IFieldElement B0300Element = module.GetFieldElement("FK200302");
            IFieldElement A1250Element = module.GetFieldElement("FK200121");
            IFieldElement Height_K2a_Element = module.GetFieldElement("FK201512");

            // Both date fields must be valid dates before the age split is made. Otherwise the
            // edit is not applicable.
            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(B0300Element))
            && cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(A1250Element)))
            {
                // The age uses the same FK200121/FK200302 order as C1005, so the two edits split
                // the same age value at 18.
                int TempAgeL18 = cCommonMethods.DateDiffYears(cCommonMethods.GetFieldValidValue(A1250Element), cCommonMethods.GetFieldValidValue(B0300Element));
                // A negative year difference fails the `>= 0` test and is treated as not
                // applicable, just like an adult age.
                if (TempAgeL18 >= 0 && TempAgeL18 < 18) //If Age<18 years old, then run B1006
                {
                    int intTemp1006 = 0;
                    if (cCommonMethods.IsDecimal(cCommonMethods.GetFieldValidValue(Height_K2a_Element)))
                    {
                        intTemp1006 = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(Height_K2a_Element));
                    }

                    // A height above 210 reaches this message, except 248, which is handled by
                    // K2a_C1004 (0 and 1 likewise).
                    if (intTemp1006 != 0 && intTemp1006 != 1 && intTemp1006 != 248
                      && intTemp1006 > 210)
                    {
                        // The under-18 rule has only an upper bound. For example, 215 is flagged,
                        // while 100 and 248 are not applicable.
                        messages.Create("K2a_C1006", new IFieldElement[] { Height_K2a_Element });
                    }
                    else { messages.AddNotApplicableMessageKey("K2a_C1006"); }
                }
                else { messages.AddNotApplicableMessageKey("K2a_C1006"); }
            }
            else { messages.AddNotApplicableMessageKey("K2a_C1006"); }
        }

        //K2b
        //B1007
        public override void Weight_K2b_C1007(IMessages messages, IModule module)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Only "QA" and "FA" records are checked.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            IFieldElement WeightElement = module.GetFieldElement("FK201513");
            // This stays 0 for a non-decimal weight, which then falls below 0.1 and is flagged.
            double dblTempW = 0;
            if (cCommonMethods.IsDecimal(cCommonMethods.GetFieldValidValue(WeightElement)))
            {
                dblTempW = cCommonMethods.ParseDouble(cCommonMethods.GetFieldValidValue(WeightElement));
            }

            // The accepted range is 0.1 to 999.9 inclusive, compared as doubles. For example, 0.05
            // and 1000 raise K2b_C1007, while 0.1 passes.
            if (dblTempW < 0.1 || dblTempW > 999.9) { messages.Create("K2b_C1007", new IFieldElement[] { WeightElement }); }
            else { messages.AddNotApplicableMessageKey("K2b_C1007"); }
        }

        //K2b_B1008
        public override void Weight_K2b_C1008(IMessages messages, IModule module)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Same record-type gate as the height edits.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            //CodingState = 7
            IFieldElement B0300Element = module.GetFieldElement("FK200302");
            IFieldElement A1250Element = module.GetFieldElement("FK200121");
            IFieldElement Weight_K2b_Element= module.GetFieldElement("FK201513");

            // Both date fields must be valid before the age is computed. Otherwise the edit is not
            // applicable.
            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(B0300Element))
            && cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(A1250Element)))
            {
                // The adult test is written as `>= 18` here, which gives the same split as `> 17`
                // in C1005.
                if (cCommonMethods.DateDiffYears(cCommonMethods.GetFieldValidValue(A1250Element), cCommonMethods.GetFieldValidValue(B0300Element)) >= 18) //If Age>=18 years old, then run B1008
                {
                    // This local holds a double despite its name. It stays 0 when the weight is
                    // not decimal.
                    double intTemp1008 = 0;
                    if (cCommonMethods.IsDecimal(cCommonMethods.GetFieldValidValue(Weight_K2b_Element)))
                    {
                        intTemp1008 = cCommonMethods.ParseDouble(cCommonMethods.GetFieldValidValue(Weight_K2b_Element));
                    }
                    // Only the exact doubles 0.1 and 999.9 are skipped. 0 is not in the skip list,
                    // so a non-decimal weight parsed as 0 is compared below and is flagged as
                    // under 35.
                    if (intTemp1008 != 0.1 && intTemp1008 != 999.9) // 0.1, 999.9 will be handled by Weight_K2b_B1007
                    {
                        // For adults the accepted weight range is 35 to 180 inclusive. For
                        // example, 30 and 200 are flagged, while 70 is not applicable.
                        if (intTemp1008 < 35 || intTemp1008 > 180)
                        {
                            messages.Create("K2b_C1008", new IFieldElement[] { Weight_K2b_Element });
                        }
                        else { messages.AddNotApplicableMessageKey("K2b_C1008"); }
                    }
                    else { messages.AddNotApplicableMessageKey("K2b_C1008"); }
                }
                else { messages.AddNotApplicableMessageKey("K2b_C1008"); }
            }
            else { messages.AddNotApplicableMessageKey("K2b_C1008"); }
        }



        //B1009
        public override void Weight_K2b_C1009(IMessages messages, IModule module)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Same record-type gate as C1008.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            //CodingState = 7
            IFieldElement B0300Element = module.GetFieldElement("FK200302");
            IFieldElement A1250Element = module.GetFieldElement("FK200121");
            IFieldElement Weight_K2b_Element = module.GetFieldElement("FK201513");

            // Both date fields must be valid. Otherwise the edit is not applicable.
            if (cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(B0300Element))
            && cCommonMethods.IsDate(cCommonMethods.GetFieldValidValue(A1250Element)))
            {
                // Computed with the same argument order as C1008. Negative results fall through to
                // not applicable.
                int TempAgeL18 = cCommonMethods.DateDiffYears(cCommonMethods.GetFieldValidValue(A1250Element), cCommonMethods.GetFieldValidValue(B0300Element));
                if (TempAgeL18 >= 0 && TempAgeL18 < 18) //If Age<18 years old, then run B1009
                {
                    // Stays 0 for a non-decimal weight. Because 0 is below 180, such a weight is
                    // not flagged by this edit.
                    double intTemp1009 = 0;
                    if (cCommonMethods.IsDecimal(cCommonMethods.GetFieldValidValue(Weight_K2b_Element)))
                    {
                        intTemp1009 = cCommonMethods.ParseDouble(cCommonMethods.GetFieldValidValue(Weight_K2b_Element));
                    }

                    // For under-18 records, a weight of 180 or more is flagged, and the bound
                    // includes 180 itself. For example, 180 and 250 raise K2b_C1009, 999.9 is left
                    // to K2b_C1007, and 120 is not applicable.
                    if (intTemp1009 != 0.1 && intTemp1009 != 999.9
                      && intTemp1009 >= 180)
                    {
                        messages.Create("K2b_C1009", new IFieldElement[] { Weight_K2b_Element });
                    }
                    else { messages.AddNotApplicableMessageKey("K2b_C1009"); }
                }
                else { messages.AddNotApplicableMessageKey("K2b_C1009"); }
            }
            else { messages.AddNotApplicableMessageKey("K2b_C1009"); }
        }


        //K3a
        //K3a_C1189
        public override void WeightLoss_K3a_C1189(IMessages messages, IModule module)
        {
            // Only "FA" records run this edit. For "QA" the method returns without recording any
            // outcome.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
            { // 04/29/2020 QA is no longer asking questions about K3a.
                return;
            }
            // This edit reads the field's `ValidateValue` directly instead of going through
            // `GetFieldValidValue`.
            IFieldElement K3aElement = module.GetFieldElement("FK201514");
            // The previous-record-type value comes from the record settings, not from a field
            // element, and it decides whether K3a is required.
            string K2fPrevRecordTypeValue = module.ModuleElement.RecordElement[eRecordSettingKey.PrevRecordTypeVal];
            // When the previous record type is "2" or "3", FK201514 must be "0" or "1". Any other
            // value raises K3a_C1189.
            if (K2fPrevRecordTypeValue == "2" || K2fPrevRecordTypeValue == "3")
            { if (K3aElement.ValidateValue != "0" && K3aElement.ValidateValue != "1") messages.Create("K3a_C1189", new IFieldElement[] { K3aElement }); else messages.AddNotApplicableMessageKey("K3a_C1189"); }
            else { messages.AddNotApplicableMessageKey("K3a_C1189"); }
        }

        //K3a_K3b_C1323
        public override void WeightLossGain_K3a_K3b_C1323(IMessages messages, IModule module)
        {
             // Only "FA" records are checked here. Other types return without recording an
             // outcome.
             if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") 
            { // 04/29/2020 QA is no longer asking questions about K3a.
              // 06/27/2021.  MDS 3.0.
            return;
            }
            // The pairing check on K3a and K3b runs only when the previous record type is "1".
            // Every other value is not applicable.
            string strPPS = module.ModuleElement.RecordElement[eRecordSettingKey.PrevRecordTypeVal];
            if (strPPS == "1")
            {
                IFieldElement K3a_Element = module.GetFieldElement("FK201514");
                IFieldElement K3b_Element = module.GetFieldElement("FK201516");

                // Because `&&` binds tighter than `||`, this reads as: (K3a empty or "9", and K3b
                // not "9") or (K3b empty or "9", and K3a not "9"). For example, K3a "9" with K3b
                // "0" is flagged, both "9" is not applicable, and both empty is flagged.
                if ((K3a_Element.ValidateValue.Length == 0
                       || K3a_Element.ValidateValue == "9") &&
                       K3b_Element.ValidateValue != "9"
                       || (K3b_Element.ValidateValue.Length == 0
                       || K3b_Element.ValidateValue == "9") &&
                       K3a_Element.ValidateValue != "9")
                {
                    messages.Create("K3a_K3b_C1323", new IFieldElement[] { K3a_Element, K3b_Element });
                }
                else { messages.AddNotApplicableMessageKey("K3a_K3b_C1323"); }
            }
            else { messages.AddNotApplicableMessageKey("K3a_K3b_C1323"); }
        }
        //K3a_K3b_C1373
        public override void WeightLossGain_K3a_K3b_C1373(IMessages messages, IModule module)
        {
            // Unlike the K3a and K3b single-field edits, this one runs for both "QA" and "FA"
            // records.
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (strRecordType != "QA" && strRecordType != "FA")
            {
                return;
            }

            // These start as null, but the record-type gate guarantees that one of the two
            // branches below assigns both before they are used.
            IFieldElement K3a_Element  = null;
            IFieldElement K3b_Element = null;
            if (strRecordType == "QA")
            {
                // "QA" records keep their K3a and K3b answers under FK201515 and FK201517.
                K3a_Element = module.GetFieldElement("FK201515");
                K3b_Element = module.GetFieldElement("FK201517");
            }
            if (strRecordType == "FA")
            {
                // "FA" records use FK201514 and FK201516, the same keys as C1189, C1190 and C1323.
                K3a_Element = module.GetFieldElement("FK201514");
                K3b_Element = module.GetFieldElement("FK201516");
            }
            
            // The message is raised only when both fields read exactly "1". Any other combination,
            // including blanks, is not applicable.
            if (cCommonMethods.GetFieldValidValue(K3a_Element) == "1"
               && cCommonMethods.GetFieldValidValue(K3b_Element) == "1")
            {
                messages.Create("K3a_K3b_C1373", new IFieldElement[] { K3a_Element, K3b_Element });
            }
            else { messages.AddNotApplicableMessageKey("K3a_K3b_C1373"); }
        }

        //K3b
        //K3b_C1190
        public override void WeightGain_K3b_C1190(IMessages messages, IModule module)
        {
            // Only "FA" records run this edit. Other types return without recording an outcome.
            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA") 
            { // 04/29/2020 QA is no longer asking questions about K3b.
                return;
            }
            // Read from the record settings. It gates this edit in the same way it gates
            // K3a_C1189.
            string K2fPrevRecordTypeValue = module.ModuleElement.RecordElement[eRecordSettingKey.PrevRecordTypeVal];
            IFieldElement K3bElement = module.GetFieldElement("FK201516");
            // When the previous record type is "2" or "3", FK201516 must be "0" or "1". Otherwise
            // K3b_C1190 is raised.
            if (K2fPrevRecordTypeValue == "2" || K2fPrevRecordTypeValue == "3")
            { if (K3bElement.ValidateValue != "0" && K3bElement.ValidateValue != "1") messages.Create("K3b_C1190", new IFieldElement[] { K3bElement }); else messages.AddNotApplicableMessageKey("K3b_C1190"); }
            else { messages.AddNotApplicableMessageKey("K3b_C1190"); }
        }

   

        //K6
        //Changed field parameter to new item numbers K6a_K6b_C1149
        public override void ParenteralEnteralIntakeCal_K6a_C1149(IMessages messages, IModule module)
        {
            //FK201533    K06a - Parenteral Feed
            //FK201534    K06b - Tube Feeding
            //FK201552    K06a_1 - Calorie Requ

            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Only "QA" and "FA" records are checked.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            IFieldElement ParenteralFeedElement = module.GetFieldElement("FK201533");
            IFieldElement TubeFeedElement = module.GetFieldElement("FK201534");
            IFieldElement CalorieRequireElement = module.GetFieldElement("FK201552");
            // Accepted codes for FK201552 under this edit are "0" to "4". K6b_C1151 accepts "5" as
            // well.
            List<string> ListTargetItems = new List<string> { "0", "1", "2", "3", "4" };
            // The requirement applies when either FK201533 or FK201534 reads "1". If neither does,
            // the edit is not applicable.
            if (cCommonMethods.GetFieldValidValue(ParenteralFeedElement) == "1" ||
                cCommonMethods.GetFieldValidValue(TubeFeedElement) == "1")
            {
                // Matching is exact string membership, so "5", an empty value, or a padded code
                // like " 1" raises K6a_C1149.
                if (!ListTargetItems.Contains(cCommonMethods.GetFieldValidValue(CalorieRequireElement)))
                {
                    messages.Create("K6a_C1149", new IFieldElement[] { ParenteralFeedElement, TubeFeedElement, CalorieRequireElement });
                }
                else { messages.AddNotApplicableMessageKey("K6a_C1149"); }
            }
            else { messages.AddNotApplicableMessageKey("K6a_C1149"); }
        }

        /// <summary>
        /// Checks the reverse case of C1149: both feeding fields are "0", yet FK201552 still holds
        /// a value.
        /// </summary>
        public override void ParenteralEnteralIntakeCal_K6a_K6b_C1353(IMessages messages, IModule module)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            IFieldElement K6a_Element = module.GetFieldElement("FK201533");
            IFieldElement K6b_Element = module.GetFieldElement("FK201534");
            // `K6a_1` and `A1200b_Element` are fetched with the same key, FK201552. The two
            // non-empty tests below therefore check the same value, and that field appears twice
            // in the message.
            IFieldElement K6a_1 = module.GetFieldElement("FK201552");
            IFieldElement A1200b_Element = module.GetFieldElement("FK201552");

            //Checking K6a and K6b responses for invalid inputs
            if (cCommonMethods.GetFieldValidValue(K6a_Element) == "0"
                && cCommonMethods.GetFieldValidValue(K6b_Element) == "0"
                && cCommonMethods.GetFieldValidValue(K6a_1) != ""
                && (cCommonMethods.GetFieldValidValue(A1200b_Element) != ""))
            {
                // Raised when FK201533 and FK201534 both read "0" and FK201552 is not empty. For
                // example, "0", "0", "2" is flagged, while "0", "1", "2" is not applicable.
                messages.Create("K6a_K6b_C1353", new IFieldElement[] { K6a_Element, K6b_Element, K6a_1, A1200b_Element });
            }
            else { messages.AddNotApplicableMessageKey("K6a_K6b_C1353"); }
        }

        //New item K6b_ADL_Assis_at_Admiss - Filtered logic for K6b C1149
        public override void ParenteralEnteralIntakeCal_K6b_C1151(IMessages messages, IModule module)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Same record-type gate as C1149.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            IFieldElement ParenteralFeedElement = module.GetFieldElement("FK201533");
            IFieldElement TubeFeedElement = module.GetFieldElement("FK201534");
            IFieldElement CalorieRequireElement = module.GetFieldElement("FK201552");

            // One code wider than C1149's list. With the same trigger, a value of "5" raises
            // K6a_C1149 but not K6b_C1151.
            List<string> ListTargetItems = new List<string> { "0", "1", "2", "3", "4", "5" };
            // Triggered on the same condition as C1149: either feeding field reads "1".
            if (cCommonMethods.GetFieldValidValue(ParenteralFeedElement) == "1" ||
                cCommonMethods.GetFieldValidValue(TubeFeedElement) == "1")
            {
                // Requires ADL items be coded
                if (!ListTargetItems.Contains(cCommonMethods.GetFieldValidValue(CalorieRequireElement)))
                {
                    messages.Create("K6b_C1151", new IFieldElement[] { ParenteralFeedElement, TubeFeedElement, CalorieRequireElement });
                }
                else { messages.AddNotApplicableMessageKey("K6b_C1151"); }
            }
            else { messages.AddNotApplicableMessageKey("K6b_C1151"); }
        }

        // New OASISC1 UPDATE 52 edits for Stage 1-4 Pressure Ulcers
        public override void StageOneUlcer_M1a_C1152(IMessages messages, IModule module) //one pressure ulcer(s) DC II (Stage 1)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Only "QA" and "FA" records are checked.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            // FK201703 is the count that must be positive when FK201712 or FK201713 reads "1". The
            // stage 2 to 4 edits below follow the same pattern with codes "2" to "4" and FK201704
            // to FK201706.
            IFieldElement M1aElement = module.GetFieldElement("FK201703");
            IFieldElement M1an_Recorded_Pressure_Ulcer_Stage2_Descr = module.GetFieldElement("FK201712");
            IFieldElement M1an_Unstageable_Pressure_Ulcer_Eschar_Descr = module.GetFieldElement("FK201713");
            // M5d is just like M1a in the new scheme, so no separate field required.
           
            if (cCommonMethods.GetFieldValidValue(M1an_Recorded_Pressure_Ulcer_Stage2_Descr) == "1" 
                || cCommonMethods.GetFieldValidValue(M1an_Unstageable_Pressure_Ulcer_Eschar_Descr) =="1") 
                
            {
                // M1a must not be blank and must not target the value of “0”
                if (cCommonMethods.GetFieldValidValue(M1aElement).Length == 0
                    || (cCommonMethods.GetFieldValidValue(M1aElement).Length > 0 && cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(M1aElement)) <= 0))
                {
                    messages.Create("M1a_C1152", new IFieldElement[] { M1aElement, M1an_Recorded_Pressure_Ulcer_Stage2_Descr, M1an_Unstageable_Pressure_Ulcer_Eschar_Descr });
                }
                else { messages.AddNotApplicableMessageKey("M1a_C1152"); }
            }
            else { messages.AddNotApplicableMessageKey("M1a_C1152"); }
        }

        public override void StageTwoUlcer_M1b_C1153(IMessages messages, IModule module)//one pressure ulcer(s) DC III (Stage 2)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Same record-type gate as M1a_C1152.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            IFieldElement M1bElement = module.GetFieldElement("FK201704");
            IFieldElement M1an_Recorded_Pressure_Ulcer_Stage2_Descr = module.GetFieldElement("FK201712");
            IFieldElement M1an_Unstageable_Pressure_Ulcer_Eschar_Descr = module.GetFieldElement("FK201713");

            // A descriptor code of "2" in either field requires a positive FK201704 count.
            if (cCommonMethods.GetFieldValidValue(M1an_Recorded_Pressure_Ulcer_Stage2_Descr) == "2"
                || cCommonMethods.GetFieldValidValue(M1an_Unstageable_Pressure_Ulcer_Eschar_Descr) == "2")
            {
                // Empty values are flagged, and non-empty values parsing to 0 or less are flagged.
                if (cCommonMethods.GetFieldValidValue(M1bElement).Length == 0
                    || (cCommonMethods.GetFieldValidValue(M1bElement).Length > 0 && cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(M1bElement)) <= 0))
                {
                    messages.Create("M1b_C1153", new IFieldElement[] { M1bElement, M1an_Recorded_Pressure_Ulcer_Stage2_Descr, M1an_Unstageable_Pressure_Ulcer_Eschar_Descr });
                }
                else { messages.AddNotApplicableMessageKey("M1b_C1153"); }
            }
            else { messages.AddNotApplicableMessageKey("M1b_C1153"); }
        }

        public override void StageThreeUlcer_M1c_C1154(IMessages messages, IModule module)//one pressure ulcer(s) DC IV (Stage 3)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Same record-type gate as the other stage edits.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            IFieldElement M1cElement = module.GetFieldElement("FK201705");
            IFieldElement M1an_Recorded_Pressure_Ulcer_Stage2_Descr = module.GetFieldElement("FK201712");
            IFieldElement M1an_Unstageable_Pressure_Ulcer_Eschar_Descr = module.GetFieldElement("FK201713");

            // A descriptor code of "3" in either field requires a positive FK201705 count.
            if (cCommonMethods.GetFieldValidValue(M1an_Recorded_Pressure_Ulcer_Stage2_Descr) == "3"
                || cCommonMethods.GetFieldValidValue(M1an_Unstageable_Pressure_Ulcer_Eschar_Descr) == "3")
            {
                // Same emptiness and non-positive test as the other stage edits, here applied to
                // FK201705.
                if (cCommonMethods.GetFieldValidValue(M1cElement).Length == 0
                    || (cCommonMethods.GetFieldValidValue(M1cElement).Length > 0 && cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(M1cElement)) <= 0))
                {
                    messages.Create("M1c_C1154", new IFieldElement[] { M1cElement, M1an_Recorded_Pressure_Ulcer_Stage2_Descr, M1an_Unstageable_Pressure_Ulcer_Eschar_Descr });
                }
                else { messages.AddNotApplicableMessageKey("M1c_C1154"); }
            }
            else { messages.AddNotApplicableMessageKey("M1c_C1154"); }
        }

        public override void StageFourUlcer_M1d_C1155(IMessages messages, IModule module)//one pressure ulcer(s) DC V (Stage 4)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Same record-type gate as the other stage edits.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            IFieldElement M1dElement = module.GetFieldElement("FK201706");
            IFieldElement M1an_Recorded_Pressure_Ulcer_Stage2_Descr = module.GetFieldElement("FK201712");
            IFieldElement M1an_Unstageable_Pressure_Ulcer_Eschar_Descr = module.GetFieldElement("FK201713");

            // A descriptor code of "4" in either field requires a positive FK201706 count.
            if (cCommonMethods.GetFieldValidValue(M1an_Recorded_Pressure_Ulcer_Stage2_Descr) == "4"
                || cCommonMethods.GetFieldValidValue(M1an_Unstageable_Pressure_Ulcer_Eschar_Descr) == "4")
            {
                // Same emptiness and non-positive test, here applied to FK201706.
                if (cCommonMethods.GetFieldValidValue(M1dElement).Length == 0
                    || (cCommonMethods.GetFieldValidValue(M1dElement).Length > 0 && cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(M1dElement)) <= 0))
                {
                    messages.Create("M1d_C1155", new IFieldElement[] { M1dElement, M1an_Recorded_Pressure_Ulcer_Stage2_Descr, M1an_Unstageable_Pressure_Ulcer_Eschar_Descr });
                }
                else { messages.AddNotApplicableMessageKey("M1d_C1155"); }
            }
            else { messages.AddNotApplicableMessageKey("M1d_C1155"); }
        }

        public override void StageOfPresureUlcer_M2a_C1156(IMessages messages, IModule module)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Only "QA" and "FA" records are checked.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            IFieldElement M1aElement = module.GetFieldElement("FK201703");
            IFieldElement M1bElement = module.GetFieldElement("FK201704");
            IFieldElement M1cElement = module.GetFieldElement("FK201705");
            IFieldElement M1dElement = module.GetFieldElement("FK201706");
            // M5d is just like M1a in the new scheme, so no separate field required.
            
            IFieldElement M1an_Recorded_Pressure_Ulcer_Stage2_Descr = module.GetFieldElement("FK201712");

            // This runs the stage edits in reverse. All four counts must be exactly "0" while
            // FK201712 holds any value other than "0". If any count is non-zero, or empty, the
            // edit is not applicable.
            if (cCommonMethods.GetFieldValidValue(M1aElement) == "0"
                && cCommonMethods.GetFieldValidValue(M1bElement) == "0"
                && cCommonMethods.GetFieldValidValue(M1cElement) == "0"
                && cCommonMethods.GetFieldValidValue(M1dElement) == "0"
                && cCommonMethods.GetFieldValidValue(M1an_Recorded_Pressure_Ulcer_Stage2_Descr) != "0")
            {
                messages.Create("M2a_C1156", new IFieldElement[] { M1aElement, M1bElement, M1cElement, M1dElement, M1an_Recorded_Pressure_Ulcer_Stage2_Descr });
            }
            else { messages.AddNotApplicableMessageKey("M2a_C1156"); }
        }

        public override void StageOfStasisUlcer_M2b_C1157(IMessages messages, IModule module)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Same record-type gate as M2a_C1156.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            IFieldElement M1aElement = module.GetFieldElement("FK201703");
            IFieldElement M1bElement = module.GetFieldElement("FK201704");
            IFieldElement M1cElement = module.GetFieldElement("FK201705");
            IFieldElement M1dElement = module.GetFieldElement("FK201706");
            // M5d is just like M1a in the new scheme, so no separate field required.
            IFieldElement M1an_Unstageable_Pressure_Ulcer_Eschar_Descr = module.GetFieldElement("FK201713");

            // Same test as M2a_C1156, but applied to FK201713 instead of FK201712.
            if (cCommonMethods.GetFieldValidValue(M1aElement) == "0"
                && cCommonMethods.GetFieldValidValue(M1bElement) == "0"
                && cCommonMethods.GetFieldValidValue(M1cElement) == "0"
                && cCommonMethods.GetFieldValidValue(M1dElement) == "0"
                && cCommonMethods.GetFieldValidValue(M1an_Unstageable_Pressure_Ulcer_Eschar_Descr) != "0")
            {
                messages.Create("M2b_C1157", new IFieldElement[] { M1aElement, M1bElement, M1cElement, M1dElement, M1an_Unstageable_Pressure_Ulcer_Eschar_Descr });
            }
            else { messages.AddNotApplicableMessageKey("M2b_C1157"); }
        }

        public override void PressureRelievingDevices_M5a_M5b_C1396(IMessages messages, IModule module)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Only "QA" and "FA" records are checked.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            IFieldElement Q1e_ElementFK201173 = module.GetFieldElement("FK201173");
            IFieldElement M2d_ElementFK201753 = module.GetFieldElement("FK201753");
            IFieldElement M2e_ElementFK201754 = module.GetFieldElement("FK201754");

            // Raised when FK201173 reads "1" and neither FK201753 nor FK201754 reads "1". One "1"
            // among the last two is enough to make the edit not applicable.
            if (cCommonMethods.GetFieldValidValue(Q1e_ElementFK201173) == "1"
                  && cCommonMethods.GetFieldValidValue(M2d_ElementFK201753) != "1"
                  && cCommonMethods.GetFieldValidValue(M2e_ElementFK201754) != "1")
            {
                messages.Create("M5a_M5b_C1396", new IFieldElement[] { Q1e_ElementFK201173, M2d_ElementFK201753, M2e_ElementFK201754 });
            }
            else { messages.AddNotApplicableMessageKey("M5a_M5b_C1396"); }
        }

        public override void UlcerCare_M5e_C1161(IMessages messages, IModule module)
        {
            string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            // Only "QA" and "FA" records are checked.
            if (strRecordType != "QA" && strRecordType != "FA") { return; }

            // These are the same keys as the M1c and M1d counts in the stage edits above.
            IFieldElement ElementFK201705 = module.GetFieldElement("FK201705");
            IFieldElement FK201706 = module.GetFieldElement("FK201706");
            // M5d is just like M1a in the new scheme, so no separate field required.
            IFieldElement ElementFK201757 = module.GetFieldElement("FK201757");

            // Any value other than "0" in either count triggers the follow-up test, so an empty
            // count does too.
            if (cCommonMethods.GetFieldValidValue(ElementFK201705) != "0" || cCommonMethods.GetFieldValidValue(FK201706) != "0")
            {
                // Once triggered, FK201757 must read exactly "1". Otherwise M5e_C1161 is raised on
                // all three fields.
                if (cCommonMethods.GetFieldValidValue(ElementFK201757) != "1")
                {
                    messages.Create("M5e_C1161", new IFieldElement[] { ElementFK201705, FK201706, ElementFK201757 });
                }
                else { messages.AddNotApplicableMessageKey("M5e_C1161"); }
            }
            else { messages.AddNotApplicableMessageKey("M5e_C1161"); }
        }

        //New OASISC1 Edit Check071720(Update33)
        public override void NewMedications_O2_C1191(IMessages messages, IModule module)
        {
            //"H":FK200151 new item - O2 for target for O2_C1191

            if (module.ModuleElement.RecordElement[eRecordSettingKey.RecordType] != "FA")
            {
                return;
            }

            // FK200151 decides whether FK201903 is required, in the same shape as the J3j, K3a and
            // K3b edits.
            IFieldElement H_Element = module.GetFieldElement("FK200151");
            IFieldElement O2_Element = module.GetFieldElement("FK201903");

            // When FK200151 is "2" or "3", FK201903 must be "0" or "1". Any other value raises
            // O2_C1191 on both fields.
            if (cCommonMethods.GetFieldValidValue(H_Element) == "2" || cCommonMethods.GetFieldValidValue(H_Element) == "3")
            { if (cCommonMethods.GetFieldValidValue(O2_Element) != "0" && cCommonMethods.GetFieldValidValue(O2_Element) != "1") { messages.Create("O2_C1191", new IFieldElement[] { H_Element, O2_Element }); } else { messages.AddNotApplicableMessageKey("O2_C1191"); } }
            else { messages.AddNotApplicableMessageKey("O2_C1191"); }
        }

        // 06/26/2021.  Updates for MDS 3.0.
        public override void Injections_O3_C1010(IMessages messages, IModule module)
                                      {
        string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            
            // Only "QA" and "FA" records are checked.
            if (strRecordType != "QA" && strRecordType != "FA")
            {
                return;
            }
            IFieldElement injectionElement = module.GetFieldElement("FK201904");  // Q1900B is new for MDS 3.0  FK201904;
                // An empty injection value is not applicable, so only filled-in values are
                // range-checked.
                if (cCommonMethods.GetFieldValidValue(injectionElement).Length > 0)
                    {
                        int intInjection = 0;
                        // A value failing `IsNumber` stays 0. That is inside the range below, so
                        // non-numeric text does not raise O3_C1010.
                        if (cCommonMethods.IsNumber(cCommonMethods.GetFieldValidValue(injectionElement))) intInjection = cCommonMethods.ParseInteger(cCommonMethods.GetFieldValidValue(injectionElement));
                        
                        // Days must be 0 to 7 inclusive. For example, 8 is flagged, while 7 is not
                        // applicable.
                        if (intInjection < 0 || intInjection > 7 )
                        { messages.Create("O3_C1010", new IFieldElement[] { injectionElement }); }
                        else { messages.AddNotApplicableMessageKey("O3_C1010"); }
                    }
                    else { messages.AddNotApplicableMessageKey("O3_C1010"); }
                }
                public override void Injections_O3_C1162(IMessages messages, IModule module)
                    {
                        
                        string strRecordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
                        // Same record-type gate as O3_C1010.
                        if (strRecordType != "QA" && strRecordType != "FA") 
                        {
                            return;
                        }
                        // Updated for MDS 3.0.
                        IFieldElement injectionElementNotApplic = module.GetFieldElement("FK201902");  // this field is new for 3.0
                        IFieldElement injectionOnOff = module.GetFieldElement("FK201904"); // this field is new for 3.0

                        // Raised when FK201902 reads "0" but FK201904 holds anything other than
                        // "0", empty included. If FK201902 is not "0", the edit is not applicable.
                        if (cCommonMethods.GetFieldValidValue(injectionElementNotApplic) == "0" && cCommonMethods.GetFieldValidValue(injectionOnOff) != "0")
                        {
                            messages.Create("O3_C1162", new IFieldElement[] { injectionElementNotApplic, injectionOnOff });
                        }
                        else { messages.AddNotApplicableMessageKey("O3_C1162"); }
                    }


                    //New OASISC1 Edit Check071720(Update33)
                    public override void DaysReceivedAntipsychotic_O4a_C1011(IMessages messages, IModule module)
                    {
                        // The field key and message key are passed to a shared helper, which
                        // performs the 0-to-7 day check and records the outcome.
                        NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK201912", "O4a_C1011");   //Q1900C2

                    }

                    public override void DaysReceivedAntipsychotic_O4a_C1163(IMessages messages, IModule module)
                    {   
                        // Same field as O4a_C1011. A different shared helper applies the "should
                        // be zero" rule under its own message key.
                        NumberOfDaysReceivingMedsShouldBeZero(messages, module, "FK201912", "O4a_C1163");  //Q1900C2
                    }




                    //New OASISC1 Edit Check071720(Update33)
                    public override void DaysReceivedAntianxiety_O4b_C1012(IMessages messages, IModule module)
                    {
                        // Same helper as O4a_C1011, applied to FK201913 with key O4b_C1012.
                        NumberOfDaysTreatmentReceivedMustBeBetween0And7(messages, module, "FK201913", "O4b_C1012"); // Q1900C3
                    }

                    public override void DaysReceivedAntianxiety_O4b_C1164(IMessages messages, IModule module)
                    {
                        // Same helper as O4a_C1163, applied to FK201913 with key O4b_C1164.
                        NumberOfDaysReceivingMedsShouldBeZero(messages, module, "FK201913", "O4b_C1164");  // Q1900C3
                    }
                }
            }
