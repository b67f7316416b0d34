/*
 * Runs per-item validation rules on one module: weight, functional-independence items, pain,
 * household tasks, cognitive items and general health status. Every rule reads the field's
 * ValidateValue from the module by a fixed "FK..." key. It then either calls messages.Create with
 * the offending fields or calls AddNotApplicableMessageKey with its rule key; a few rules exit
 * early with neither. Most rules hand the field to a shared helper in the base class, and only the
 * weight, walk/wheelchair mode, pain, financial and health-status rules carry their own logic.
 * Each rule reads the module independently, so no state passes between methods and call order does
 * not matter.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class VALREFEN_EditMethods2019 : VALREFEN_EditMethodsBase
    {
        /// <summary>
        /// Runs only for record types "AA" and "DA" on a non-interim module. Any other record type,
        /// or an interim module, returns with neither a message nor a not-applicable key.
        /// </summary>
        public override void Weight_40B_104000(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.ITEM_CODE];
            if (recordType != "AA" && recordType != "DA") return;
            // This early return happens after the record-type test, so an interim module with any
            // record type produces no outcome for 104000.
            if (IsInterim(module.ModuleElement.ModuleID)) return;

            IFieldElement weight = module.GetFieldElement("FK101406");
            string weightValue = weight.ValidateValue;
            // number stays 0 unless the value is non-empty and passes IsDecimal, so both blank and
            // non-numeric entries reach the comparison below as 0.
            double number = 0;
            if (weightValue.Length > 0
            && cCommonMethods.IsDecimal(weightValue))
            {
                number = cCommonMethods.ParseDouble(weightValue);
            }
            // The Length test keeps a blank weight from being read as 0 and reported. A non-empty
            // value that is not decimal still leaves number at 0 and is reported. For example,
            // "34.5" gives 34.5 < 35 and an error, "40" is not applicable, "999.999" is exempt by
            // the second test, and "abc" gives 0 < 35 and an error.
            if (weightValue.Length > 0 && number < 35 && number != 999.999)
            {
                // Weight at Admission: Cannot be less than (<) 35 kgs unless (999.9)
                messages.Create("104000", new IFieldElement[] { weight });
                // The return keeps the not-applicable key from being added after an error has been
                // created.
                return;
            }
            // Reached for a blank value or any number of at least 35.
            messages.AddNotApplicableMessageKey("104000"); return;
        }
        /// <summary>
        /// Uses the same record-type and interim guards and the same parsing as 104000, but checks
        /// the upper bound instead.
        /// </summary>
        public override void Weight_40B_104001(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.ITEM_CODE];
            if (recordType != "AA" && recordType != "DA") return;
            if (IsInterim(module.ModuleElement.ModuleID)) return;
            IFieldElement weight = module.GetFieldElement("FK101406");
            string weightValue = weight.ValidateValue;
            // As in 104000, number is 0 for blank or non-decimal input, and 0 can never exceed
            // 150.
            double number = 0;
            if (weightValue.Length > 0
            && cCommonMethods.IsDecimal(weightValue))
            {
                number = cCommonMethods.ParseDouble(weightValue);
            }
            // Weight at Admission: Cannot be greater than (>) 150 kgs unless (999.9) 
            if (number > 150 && number != 999.999)
            {
                // Only the weight field is attached, so only that field is flagged with the
                // message.
                messages.Create("104001", new IFieldElement[] { weight });
                return;
            }
            messages.AddNotApplicableMessageKey("104001"); return;
        }

        /// <summary>
        /// Items 41 through 58 follow one pattern: a 000020 range rule, a 000021 rule and a 001610
        /// rule, all on the item's own field. The range rule and the 000021 rule pass their rule
        /// key into the helper.
        /// </summary>
        public override void Eating_41_000020(IMessages messages, IModule module)
        {
            // Eating uses field FK101811, and the Eating 000021 and 001610 rules below pass that
            // same field.
            CheckFIM_1Thru7_000020(messages, module, "41_000020",  module.GetFieldElement("FK101811"));
        }

        public override void Eating_41_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module, "41_000021", module.GetFieldElement("FK101811"));
        }

        public override void Eating_41_001610(IMessages messages, IModule module)
        {
            // CheckFIM_001610 receives only the field and is given no rule key, unlike the two
            // helpers above.
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101811"));
        }

        public override void Grooming_42_000020(IMessages messages, IModule module)
        {
            // Grooming reads field FK101812; the three Grooming rules differ only in the helper
            // called.
            CheckFIM_1Thru7_000020(messages, module, "42_000020",module.GetFieldElement("FK101812"));
        }
        
        public override void Grooming_42_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"42_000021",module.GetFieldElement("FK101812"));
        }
        
        public override void Grooming_42_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101812"));
        }
        
        public override void Bathing_43_000020(IMessages messages, IModule module)
        {
            // Bathing reads field FK101813.
            CheckFIM_1Thru7_000020(messages, module,"43_000020",module.GetFieldElement("FK101813"));
        }
        
        public override void Bathing_43_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"43_000021",module.GetFieldElement("FK101813"));
        }
        
        public override void Bathing_43_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module,module.GetFieldElement("FK101813"));
        }
        
        public override void DressingUpperBody_44_000020(IMessages messages, IModule module)
        {
            // Upper-body dressing reads field FK101814.
            CheckFIM_1Thru7_000020(messages, module,"44_000020",module.GetFieldElement("FK101814"));
        }
        
        public override void DressingUpperBody_44_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"44_000021",module.GetFieldElement("FK101814"));
        }
        
        public override void DressingUpperBody_44_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101814"));
        }
        
        public override void DressingLowerBody_45_000020(IMessages messages, IModule module)
        {
            // Lower-body dressing reads field FK101815.
            CheckFIM_1Thru7_000020(messages, module,"45_000020",module.GetFieldElement("FK101815"));
        }
        
        public override void DressingLowerBody_45_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"45_000021",module.GetFieldElement("FK101815"));
        }
        
        public override void DressingLowerBody_45_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101815"));
        }
        
        public override void Toileting_46_000020(IMessages messages, IModule module)
        {
            // Toileting reads field FK101816.
            CheckFIM_1Thru7_000020(messages, module,"46_000020",module.GetFieldElement("FK101816"));
        }
        
        public override void Toileting_46_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"46_000021",module.GetFieldElement("FK101816"));
        }
        
        public override void Toileting_46_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101816"));
        }
        
        public override void BladderManagement_47_000020(IMessages messages, IModule module)
        {
            // Bladder management reads field FK101821. The key jumps from FK101816 to FK101821, so
            // each rule's key has to be checked on its own rather than inferred from its
            // neighbours.
            CheckFIM_1Thru7_000020(messages, module,"47_000020",module.GetFieldElement("FK101821"));
        }
        
        public override void BladderManagement_47_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"47_000021",module.GetFieldElement("FK101821"));
        }
        
        public override void BladderManagement_47_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101821"));
        }
        
        public override void BowelManagement_48_000020(IMessages messages, IModule module)
        {
            // Bowel management reads field FK101822.
            CheckFIM_1Thru7_000020(messages, module, "48_000020", module.GetFieldElement("FK101822"));
        }
        
        public override void BowelManagement_48_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"48_000021",module.GetFieldElement("FK101822"));
        }
        
        public override void BowelManagement_48_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101822"));
        }
        
        public override void BedChairWheelchairTransfers_49_000020(IMessages messages, IModule module)
        {
            // Bed/chair/wheelchair transfers read field FK101826.
            CheckFIM_1Thru7_000020(messages, module, "49_000020",module.GetFieldElement("FK101826"));
        }
        
        public override void BedChairWheelchairTransfers_49_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"49_000021",module.GetFieldElement("FK101826"));
        }
        
        public override void BedChairWheelchairTransfers_49_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module,module.GetFieldElement("FK101826"));
        }
        
        public override void ToiletTransfers_50_000020(IMessages messages, IModule module)
        {
            // Toilet transfers read field FK101827.
            CheckFIM_1Thru7_000020(messages, module,"50_000020",module.GetFieldElement("FK101827"));
        }
        
        public override void ToiletTransfers_50_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"50_000021",module.GetFieldElement("FK101827"));
        }
        
        public override void ToiletTransfers_50_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101827"));
        }
        
        public override void TubShowerTransfers_51_000020(IMessages messages, IModule module)
        {
            // Tub/shower transfers read field FK101828.
            CheckFIM_1Thru7_000020(messages, module,"51_000020",module.GetFieldElement("FK101828"));
        }
        
        public override void TubShowerTransfers_51_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"51_000021",module.GetFieldElement("FK101828"));
        }
        
        public override void TubShowerTransfers_51_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module,module.GetFieldElement("FK101828"));
        }
        
        /// <summary>
        /// Unlike the other 000020 rules, the mode item is checked inline because its allowed codes
        /// depend on the record type. "AA" accepts whatever IsValidValue_1Thru3 accepts, "DA" and
        /// "FA" accept only "1" or "2", and every other record type is not applicable.
        /// </summary>
        public override void WalkWheelchairMode_52A_000020(IMessages messages, IModule module)
        {
            string recordType = module.ModuleElement.RecordElement[eRecordSettingKey.ITEM_CODE];
            IFieldElement mode = module.GetFieldElement("FK101832");
            string modeValue = mode.ValidateValue;
            // An "AA" record with a valid code fails this test and also skips the "DA"/"FA" block
            // below, so it ends as not applicable. For example, "AA" with "3" is not applicable,
            // while "DA" with "3" is reported.
            if ((recordType == "AA") 
                && (modeValue.Length > 0)
                && (!IsValidValue_1Thru3(modeValue)))
            {
                // The message key and the rule key differ; "VALREFEN_1_2_3" selects the text and
                // "52A_000020" identifies the rule, with the field header filling the '{0}'
                // placeholder.
                messages.Create("VALREFEN_1_2_3", "52A_000020", mode.FieldDetail.UserHeader, 0, new IFieldElement[] { mode });
                return;
            }
            // A blank mode never reaches either Create call because both branches require a
            // non-empty value.
            if (recordType == "DA" || recordType == "FA")
            {
                //"Expected 1 or 2: '{0}' recorded instead."
                if (modeValue.Length > 0 && modeValue != "1" && modeValue != "2")
                {
                    // Only the message-text key changes from the "AA" branch; the rule key stays
                    // "52A_000020".
                    messages.Create("VALREFEN_1_2", "52A_000020", mode.FieldDetail.UserHeader, 0, new IFieldElement[] { mode });
                    return;
                }
            }
            // Reached for blank values, valid codes, and record types other than "AA", "DA" and
            // "FA".
            messages.AddNotApplicableMessageKey("52A_000020"); return;
        }
        
        /// <summary>
        /// The mode item reuses the 000021 helper but reports under rule key "52A_000022". The
        /// comprehension and expression mode items below do the same.
        /// </summary>
        public override void WalkWheelchairMode_52A_000022(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"52A_000022", module.GetFieldElement("FK101832"));
        }
        
        public override void WalkWheelchairMode_52A_001610(IMessages messages, IModule module)
        {
            // Mode field FK101832 is passed here, while the walk/wheelchair score uses FK101831.
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101832"));
        }
        
        /// <summary>
        /// The whole check is handed to Check_WalkWheelchairMode52A, which gets no field and no
        /// rule key from this method.
        /// </summary>
        public override void WalkWheelchairMode_52A(IMessages messages, IModule module)
        {
            Check_WalkWheelchairMode52A(messages, module);
        }
        
        public override void WalkWheelchair_52B_000020(IMessages messages, IModule module)
        {
            // Walk/wheelchair score reads field FK101831 and goes through the same three helpers
            // as items 41 to 51.
            CheckFIM_1Thru7_000020(messages, module,"52B_000020",module.GetFieldElement("FK101831"));
        }
        
        public override void WalkWheelchair_52B_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"52B_000021",module.GetFieldElement("FK101831"));
        }
        
        public override void WalkWheelchair_52B_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101831"));
        }
        
        public override void Stairs_53_000020(IMessages messages, IModule module)
        {
            // Stairs reads field FK101833.
            CheckFIM_1Thru7_000020(messages, module,"53_000020",module.GetFieldElement("FK101833"));
        }
        
        public override void Stairs_53_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module, "53_000021",module.GetFieldElement("FK101833"));
        }
        
        public override void Stairs_53_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101833"));
        }
        
        /// <summary>
        /// Mode items use the 1Thru3 range helper instead of the 1Thru7 one used for the score
        /// items.
        /// </summary>
        public override void ComprehensionMode_54A_000020(IMessages messages, IModule module)
        {
            CheckFIM_1Thru3_000020(messages, module,"54A_000020", module.GetFieldElement("FK101837"));
        }
        
        public override void ComprehensionMode_54A_000022(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"54A_000022",module.GetFieldElement("FK101837"));
        }
        
        public override void ComprehensionMode_54A_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101837"));
        }
        
        public override void Comprehension_54B_000020(IMessages messages, IModule module)
        {
            // The comprehension score (FK101836) has a key one lower than its mode field
            // (FK101837).
            CheckFIM_1Thru7_000020(messages, module,"54B_000020",module.GetFieldElement("FK101836"));
        }
        
        public override void Comprehension_54B_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"54B_000021",module.GetFieldElement("FK101836"));
        }
        
        public override void Comprehension_54B_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101836"));
        }
        
        public override void ExpressionMode_55A_000020(IMessages messages, IModule module)
        {
            // Expression mode reads FK101839 and goes through the same 1Thru3 helper as
            // comprehension mode.
            CheckFIM_1Thru3_000020(messages,module,"55A_000020", module.GetFieldElement("FK101839"));
        }
        
        public override void ExpressionMode_55A_000022(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"55A_000022",module.GetFieldElement("FK101839"));
        }
        
        public override void ExpressionMode_55A_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101839"));
        }
        
        public override void Expression_55B_000020(IMessages messages, IModule module)
        {
            // The expression score reads FK101838.
            CheckFIM_1Thru7_000020(messages, module,"55B_000020",module.GetFieldElement("FK101838"));
        }
        
        public override void Expression_55B_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module, "55B_000021",module.GetFieldElement("FK101838"));
        }
        
        public override void Expression_55B_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101838"));
        }
        
        public override void SocialInteraction_56_000020(IMessages messages, IModule module)
        {
            // Social interaction reads field FK101841.
            CheckFIM_1Thru7_000020(messages, module,"56_000020",module.GetFieldElement("FK101841"));
        }
        
        public override void SocialInteraction_56_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"56_000021",module.GetFieldElement("FK101841"));
        }
        
        public override void SocialInteraction_56_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101841"));
        }
        
        public override void ProblemSolving_57_000020(IMessages messages, IModule module)
        {
            // Problem solving reads field FK101842.
            CheckFIM_1Thru7_000020(messages, module,"57_000020",module.GetFieldElement("FK101842"));
        }
        
        public override void ProblemSolving_57_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"57_000021",module.GetFieldElement("FK101842"));
        }
        
        public override void ProblemSolving_57_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101842"));
        }
        
        public override void Memory_58_000020(IMessages messages, IModule module)
        {
            // Memory reads field FK101843.
            CheckFIM_1Thru7_000020(messages, module,"58_000020",module.GetFieldElement("FK101843"));
        }
        
        public override void Memory_58_000021(IMessages messages, IModule module)
        {
            CheckFIM_000021(messages, module,"58_000021",module.GetFieldElement("FK101843"));
        }
        
        public override void Memory_58_001610(IMessages messages, IModule module)
        {
            CheckFIM_001610(messages, module, module.GetFieldElement("FK101843"));
        }
        
        /// <summary>
        /// The body is empty, so this rule adds neither a message nor a not-applicable key.
        /// </summary>
        public override void ImpactOfPain_59A_000020(IMessages messages, IModule module)
        {
            //There is no edit in code.
        }
        
        /// <summary>
        /// Reports when IsAgeGreaterThan13 returns false for these two dates and pain-present has
        /// any value.
        /// </summary>
        public override void ImpactOfPain_59A_001500(IMessages messages, IModule module)
        {
            IFieldElement dateOfBirth = module.GetFieldElement("FK100208");
            IFieldElement assessmentReferenceDate = module.GetFieldElement("FK100908");
            IFieldElement painPresent = module.GetFieldElement("FK101846");
            string dateOfBirthValue = dateOfBirth.ValidateValue;
            string assessmentReferenceDateValue = assessmentReferenceDate.ValidateValue;
            string painPresentValue = painPresent.ValidateValue;
            // If FK100208 (date of Birth) is (less than) 13 years before FK 100908
            // (assessment reference date) and FK 101846 (Pain present during last 3 days)
            // is recorded then Error Message:
            // If pain assessed for individuals 13 years of age or older, cannot be blank.
            // If pain assessment not forced, then skip
            if (!IsAgeGreaterThan13(dateOfBirthValue, assessmentReferenceDateValue)
                && painPresentValue.Length > 0)
            {
                // The pain field and both date fields are attached, so a correction to any of the
                // three is tied to this message.
                messages.Create("001500", new IFieldElement[] { painPresent, dateOfBirth, assessmentReferenceDate});
                return;
            }
            // Reached when the age test passes or when pain-present is blank.
            messages.AddNotApplicableMessageKey("001500"); return;
        }
        
        /// <summary>
        /// Reports only when frequency is non-empty, IsAgeGreaterThan13 returns true, and
        /// IsValidValue_2_3_4 rejects the value. When the age test fails, any value here is not
        /// applicable.
        /// </summary>
        public override void ImpactOfPain_59B_000020(IMessages messages, IModule module)
        {
            IFieldElement assessmentReferenceDate = module.GetFieldElement("FK100908");
            IFieldElement dateOfBirth = module.GetFieldElement("FK100208");
            IFieldElement painFrequency = module.GetFieldElement("FK101847");
            string dateOfBirthValue = dateOfBirth.ValidateValue;
            string assessmentReferenceDateValue = assessmentReferenceDate.ValidateValue;
            string painFrequencyValue = painFrequency.ValidateValue;
            
            //  If FK100208 (date of Birth) is (less than) 13 years 
            //  before FK 100908 (assessment reference date) and FK 101847 (Pain Frequency)
            //  is recorded then Error Message:
            //  "Pain Frequency: If there is pain in the last 3 days, must be 2, 3 or 4."
            if (painFrequencyValue.Length > 0
                && IsAgeGreaterThan13(dateOfBirthValue, assessmentReferenceDateValue) 
                && !IsValidValue_2_3_4(painFrequencyValue))
            {
                // This uses the shared "VALREFEN_2_3_4" text with the field header filling its
                // placeholder, under rule key "59B_000020".
                messages.Create("VALREFEN_2_3_4", "59B_000020", painFrequency.FieldDetail.UserHeader, 0, new IFieldElement[] { painFrequency });
                return;
            }
            messages.AddNotApplicableMessageKey("59B_000020"); return;
        }
        
        /// <summary>
        /// Combines two cases into one error flag. In the first, the age test fails and frequency
        /// is recorded. In the second, the age test passes, pain-present is anything other than "1"
        /// (blank included), and frequency is recorded.
        /// </summary>
        public override void ImpactOfPain_59B_001260(IMessages messages, IModule module)
        {
            IFieldElement dateOfBirth = module.GetFieldElement("FK100208");
            IFieldElement assessmentReferenceDate = module.GetFieldElement("FK100908");
            IFieldElement painPresent = module.GetFieldElement("FK101846");
            IFieldElement painFrequency = module.GetFieldElement("FK101847");
            string dateOfBirthValue = dateOfBirth.ValidateValue;
            string assessmentReferenceDateValue = assessmentReferenceDate.ValidateValue;
            string painPresentValue = painPresent.ValidateValue;
            string painFrequencyValue = painFrequency.ValidateValue;
            // A single flag lets both cases end in one Create call, with one set of attached
            // fields.
            bool error = false;
            // If FK100208 (date of Birth) is (less than) 13 years before FK 100908 (assessment reference date) AND FK 101846 (Pain present during last 3 days) 
            // is recorded when FK101847 (Pain Frequency) is recorded Edit 1260: Pain Frequency and Pain Presence during last 3 days are both scored, one may not be defined as (-) 
            if (!IsAgeGreaterThan13(dateOfBirthValue, assessmentReferenceDateValue)
                && painFrequencyValue.Length > 0)
            {
                error = true;
            }
            // If individual is 13 years of age or older, is not forced and FK 101846 is (â 1)
            if (!error
                && IsAgeGreaterThan13(dateOfBirthValue, assessmentReferenceDateValue)
                && (painPresentValue!="1")
                && painFrequencyValue.Length > 0)
            {
                error = true;
            }
                //Edit 1260: Pain Frequency and Pain Presence during last 3 days are both scored, one may not be defined as (-)
            if (error)
            {
                // All four fields are attached, so both pain fields and both dates are flagged
                // together.
                messages.Create("001260", new IFieldElement[] { painPresent,painFrequency, dateOfBirth, assessmentReferenceDate });
                return;
            }
            messages.AddNotApplicableMessageKey("001260"); return;
            
        }
        
        /// <summary>
        /// Mirrors 59B_000020 for interference frequency, with the allowed set widened by
        /// IsValidValue_2_3_4_5.
        /// </summary>
        public override void ImpactOfPain_59C_000020(IMessages messages, IModule module)
        {
            IFieldElement assessmentReferenceDate = module.GetFieldElement("FK100908");
            IFieldElement dateOfBirth = module.GetFieldElement("FK100208");
            IFieldElement painInterferenceFrequency = module.GetFieldElement("FK101848");
            string dateOfBirthValue = dateOfBirth.ValidateValue;
            string assessmentReferenceDateValue = assessmentReferenceDate.ValidateValue;
            string painInterferenceFrequencyValue = painInterferenceFrequency.ValidateValue;
            // If FK100208 (date of Birth) is (less than) 13 years before FK 100908 
            //(assessment reference date) and FK 101848 (Pain Interference Frequency) 
            // is recorded then Error Message:
            //  If ability influenced by pain, must be 2, 3, 4, or 5.
            if (painInterferenceFrequencyValue.Length > 0
                && IsAgeGreaterThan13(dateOfBirthValue, assessmentReferenceDateValue)
                && !IsValidValue_2_3_4_5(painInterferenceFrequencyValue)) 
            {
                // The message text comes from "VALREFEN_2_3_4_5" and is reported under rule key
                // "59C_000020".
                messages.Create("VALREFEN_2_3_4_5", "59C_000020", painInterferenceFrequency.FieldDetail.UserHeader, 0, new IFieldElement[] { painInterferenceFrequency });
                return;
            }
            messages.AddNotApplicableMessageKey("59C_000020"); return;
        }
        
        /// <summary>
        /// Like 59B_001260, but for interference frequency, and the second case depends on record
        /// type instead of on the age test.
        /// </summary>
        public override void ImpactOfPain_59C_001270(IMessages messages, IModule module)
        {
            string recordTypeCode = module.ModuleElement.RecordElement[eRecordSettingKey.ITEM_CODE];
            IFieldElement dateOfBirth = module.GetFieldElement("FK100208");
            IFieldElement assessmentReferenceDate = module.GetFieldElement("FK100908");
            IFieldElement painPresent = module.GetFieldElement("FK101846");
            IFieldElement painInterferenceFrequency = module.GetFieldElement("FK101848");
            string dateOfBirthValue = dateOfBirth.ValidateValue;
            string assessmentReferenceDateValue = assessmentReferenceDate.ValidateValue;
            string painPresentValue = painPresent.ValidateValue;
            string painInterferenceFrequencyValue = painInterferenceFrequency.ValidateValue;
            // The flag is set by at most one of the two cases; the !error guard skips the second
            // test once the first has matched.
            bool error = false;
            // If FK100208 (date of Birth) is (less than) 13 years before FK 
            // 100908 (assessment reference date) AND FK 101846 (Pain present 
            // during the last 3 days) is (-) When FK101848 (Pain Interference Frequency) is recorded
            // Edit 1270 : Interference Frequency must be recorded as a dash (-) 
            // as Pain Frequency is not assessed
            if (!IsAgeGreaterThan13(dateOfBirthValue, assessmentReferenceDateValue)
                && painInterferenceFrequencyValue.Length != 0)
            {
                error = true;
            }
            // If individual is 13 years of age or older, is not forced and FK 101846 is (â 1) 
            // AND RecordTypeCode is 'AA', DA' or 'FA'
            if (!error 
                && (recordTypeCode == "AA"
                || recordTypeCode == "DA"
                || recordTypeCode == "FA"))
            {
            
                // For example, "DA" with pain-present "" and interference "3" is an error, while
                // "DA" with pain-present "1" and interference "3" is not applicable.
                if (painInterferenceFrequencyValue.Length != 0
                && painPresentValue != "1")
                {
                    error = true;
                }
            }
            if (error)
            {
                //"Edit 1270 : Interference Frequency must be recorded as a dash (-) as Pain Frequency is not assessed"
                messages.Create("001270", new IFieldElement[] { painInterferenceFrequency, painPresent });
                return;
            }
            // Reached when interference is blank, or when the age test passes and either the
            // record type is outside the three listed or pain-present is "1".
            messages.AddNotApplicableMessageKey("001270"); return;
        }
        
        /// <summary>
        /// Items 60 to 62 share one helper that receives the module, the rule key and the item's
        /// field.
        /// </summary>
        public override void MealPreparation_60_000020(IMessages messages, IModule module)
        {
            IFieldElement mealPreparation = module.GetFieldElement("FK101851");
            // "60_000020" is passed so the helper can report under this item's rule key.
            CheckRecordedValueIsValidValue_2_3_4_5_000020(messages, module, "60_000020", mealPreparation);
        }
        
        public override void LightHousework_61_000020(IMessages messages, IModule module)
        {
            IFieldElement lightHousework = module.GetFieldElement("FK101852");
            CheckRecordedValueIsValidValue_2_3_4_5_000020(messages, module, "61_000020", lightHousework);
        }
        
        public override void HeavyHousework_62_000020(IMessages messages, IModule module)
        {
            IFieldElement heavyHousework = module.GetFieldElement("FK101853");
            // Heavy housework reads FK101853 through the same helper.
            CheckRecordedValueIsValidValue_2_3_4_5_000020(messages, module, "62_000020", heavyHousework);
        }
        
        /// <summary>
        /// CheckMustBeSpaces_001710 receives no module, only the field and the rule key.
        /// </summary>
        public override void PresenceOfCognitiveCommunication_63_001710(IMessages messages, IModule module)
        {
            IFieldElement presenceOfCognitiveCommunication = module.GetFieldElement("FK101854");
            CheckMustBeSpaces_001710(messages, "63_001710", presenceOfCognitiveCommunication);
        }
        
        /// <summary>
        /// Items 64 to 69 each have a 001052 rule that passes the item's own field and rule key to
        /// CheckCognitiveItem_001052.
        /// </summary>
        public override void Verbal_64_001052(IMessages messages, IModule module)
        {
            IFieldElement verbal = module.GetFieldElement("FK101856");
            CheckCognitiveItem_001052(messages, module, "64_001052", verbal);
        }
        
        /// <summary>
        /// CheckIsValidValue_1_thru_5_Or_8 receives no module, only the rule key and the field.
        /// </summary>
        public override void Verbal_64_000020(IMessages messages, IModule module)
        {
            IFieldElement verbal = module.GetFieldElement("FK101856");
            CheckIsValidValue_1_thru_5_Or_8(messages, "64_000020", verbal);
        }
        
        /// <summary>
        /// All six 001620 overrides (items 64 to 69) call CheckCognitiveItems_001620 with only
        /// messages and module. They pass no field and no key, so the same call runs once for each
        /// of these rules.
        /// </summary>
        public override void Verbal_64_001620(IMessages messages, IModule module)
        {
            CheckCognitiveItems_001620(messages, module);
        }
        
        public override void Written_65_001052(IMessages messages, IModule module)
        {
            IFieldElement written = module.GetFieldElement("FK101857");
            // Written reads field FK101857.
            CheckCognitiveItem_001052(messages, module, "65_001052", written);
        }
       
        public override void Written_65_000020(IMessages messages, IModule module)
        {
            IFieldElement written = module.GetFieldElement("FK101857");
            CheckIsValidValue_1_thru_5_Or_8(messages, "65_000020", written);
        }
        
        public override void Written_65_001620(IMessages messages, IModule module)
        {
            CheckCognitiveItems_001620(messages, module);
        }
        
        public override void Auditory_66_001052(IMessages messages, IModule module)
        {
            IFieldElement auditory = module.GetFieldElement("FK101858");
            // Auditory reads field FK101858.
            CheckCognitiveItem_001052(messages, module, "66_001052", auditory);
        }
       
        public override void Auditory_66_000020(IMessages messages, IModule module)
        {
            IFieldElement auditory = module.GetFieldElement("FK101858");
            CheckIsValidValue_1_thru_5_Or_8(messages, "66_000020", auditory);
        }
        
        public override void Auditory_66_001620(IMessages messages, IModule module)
        {
            CheckCognitiveItems_001620(messages, module);
        }
        
        public override void Reading_67_001052(IMessages messages, IModule module)
        {
            IFieldElement reading = module.GetFieldElement("FK101859");
            // Reading reads field FK101859.
            CheckCognitiveItem_001052(messages, module, "67_001052", reading);
        }
        
        public override void Reading_67_000020(IMessages messages, IModule module)
        {
            IFieldElement reading = module.GetFieldElement("FK101859");
            CheckIsValidValue_1_thru_5_Or_8(messages, "67_000020", reading);
        }
        
        public override void Reading_67_001620(IMessages messages, IModule module)
        {
            CheckCognitiveItems_001620(messages, module);
        }
        
        public override void Financial_68_001052(IMessages messages, IModule module)
        {
            IFieldElement financial = module.GetFieldElement("FK101860");
            // Financial reads field FK101860 for its 001052 rule.
            CheckCognitiveItem_001052(messages, module, "68_001052", financial);
        }
        
        /// <summary>
        /// Financial is checked inline instead of with the 1-thru-5-or-8 helper used by its
        /// neighbours, because its allowed set leaves out "1".
        /// </summary>
        public override void Financial_68_000020(IMessages messages, IModule module)
        {
            IFieldElement financial = module.GetFieldElement("FK101860");
            // Expected 2 3 4 5 8 "Financial values recorded '{0}' "
            string financialValue = financial.ValidateValue;
            // List.Contains does exact string matching, so "02" or " 2" is rejected even though
            // the number is allowed.
            List<string> allowedValues = new List<string>() { "2", "3", "4", "5", "8" };
            // For example, "1" gives an error, "8" or "5" is not applicable, and a blank value is
            // not applicable because of the Length test.
            if (financialValue.Length > 0 && !allowedValues.Contains(financialValue))
            {
                // The rule key serves as its own message key here, unlike the shared "VALREFEN_..."
                // texts used elsewhere.
                messages.Create("68_000020", "68_000020", financial.FieldDetail.UserHeader, 0, new IFieldElement[] { financial });
                return;
            }
            messages.AddNotApplicableMessageKey("68_000020"); return;
        }
        
        public override void Financial_68_001620(IMessages messages, IModule module)
        {
            // Uses the same shared 001620 call as the other cognitive items.
            CheckCognitiveItems_001620(messages, module);
        }
        
        public override void Orientation_69_001052(IMessages messages, IModule module)
        {
            IFieldElement Orientation = module.GetFieldElement("FK101861");
            // Orientation reads field FK101861.
            CheckCognitiveItem_001052(messages, module, "69_001052", Orientation);
        }
        
        public override void Orientation_69_000020(IMessages messages, IModule module)
        {
            IFieldElement Orientation = module.GetFieldElement("FK101861");
            CheckIsValidValue_1_thru_5_Or_8(messages, "69_000020", Orientation);
        }
        
        public override void Orientation_69_001620(IMessages messages, IModule module)
        {
            CheckCognitiveItems_001620(messages, module);
        }
        public override void GeneralHealthStatusA_70A_000020(IMessages messages, IModule module)
        {
            IFieldElement generalHealthStatus = module.GetFieldElement("FK101862");
            // General health status reads FK101862 and delegates to CheckIsValidValue_1_2_3_Or_8
            // with rule key "70A_000020".
            CheckIsValidValue_1_2_3_Or_8(messages, "70A_000020", generalHealthStatus);
        }

        /// <summary>
        /// Unlike the pain rules, this one confirms that both dates parse before the age test is
        /// applied.
        /// </summary>
        public override void GeneralHealthStatusA_70A_001421(IMessages messages, IModule module)
        {
            IFieldElement generalHealthStatus = module.GetFieldElement("FK101862");

            IFieldElement dateOfBirth = module.GetFieldElement("FK100208");
            IFieldElement assessmentDate = module.GetFieldElement("FK100908");
            string generalHealthStatusValue = generalHealthStatus.ValidateValue;            
            string dateOfBirthValue = dateOfBirth.ValidateValue;
            string assessmentDateValue = assessmentDate.ValidateValue;
            // If either date fails IsDate, the rule ends as not applicable without calling
            // IsAgeGreaterThan13. For example, a blank birth date with status "2" is not
            // applicable.
            if (cCommonMethods.IsDate(dateOfBirthValue) && 
                cCommonMethods.IsDate(assessmentDateValue)
                && !IsAgeGreaterThan13(dateOfBirthValue, assessmentDateValue)
                && generalHealthStatusValue.Length > 0)
            {
                // "Edit 1421 : General Health Status (GG0130A1) is not assessed for people less than 13 years of age."
                messages.Create("001421", "70A_001421", generalHealthStatus.FieldDetail.UserHeader + ". ", 0, new IFieldElement[] { generalHealthStatus, dateOfBirth, assessmentDate });
                return;
            }
            // The not-applicable key is the rule key "70A_001421", not the message-text key
            // "001421".
            messages.AddNotApplicableMessageKey("70A_001421"); return;
        }

    }
}
