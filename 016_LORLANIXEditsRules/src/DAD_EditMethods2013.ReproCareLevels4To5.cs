/*
 * Applies edit rules to the reproductive-care fields of a record, one rule per public override
 * method, each named by a code such as "18 04 53B". Every method ends in one of two ways: it calls
 * messages.Create with the rule code and the fields involved and returns, or it falls through to
 * messages.AddNotApplicableMessageKey with the same code. So each call records exactly one outcome
 * for its code. Most rules act only when reproductiveCareLevel equals "4" or "5"; the 18 08 05
 * date rule and the age-based 51-series rules never look at the care level. The methods read no
 * class fields, only their parameters' ValidateValue text and the static cCommonMethods helpers,
 * so they can be called in any order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        #region 18 04 53 Previous therapeutic terminations of pregnancy
        /// <summary>
        /// Range rule for care level "4": a parsed value below 0 or above 9 raises 18 04 53B unless
        /// it equals 99. For example, 5 and 99 pass while 10 and -1 fail. Any other care level goes
        /// straight to the not-applicable key.
        /// </summary>
        public override void PreviousTherapeuticAbortions_18_04_53_B(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousTherapeuticAbortions)
        {
            if (reproductiveCareLevel == "4")//Hospital Inpatients
            {
                // The outer test selects out-of-range values and the inner test then exempts 99.
                // Changing the bounds means editing both comparisons, and the 99 exemption must
                // stay in its own test so that it still applies to values above the upper bound.
                if (cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue) < 0 || cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue) > 9)
                {
                    if (cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue) != 99)
                    {
                        // Returning here keeps the rule from also being recorded as not applicable
                        // for the same field.
                        messages.Create("18 04 53B", previousTherapeuticAbortions);
                        return;
                    }
                }
            }
            // Reached on every passing path: another care level, a value inside 0..9, or 99.
            messages.AddNotApplicableMessageKey("18 04 53B");
        }
        #endregion

        #region 18 05 10 Live babies delivered previously

        /// <summary>
        /// At care level "4" this field must be blank. Any non-empty text, even a single space,
        /// raises 18 05 10D, because only Length is tested.
        /// </summary>
        public override void PreviousLiveBirths_18_05_10_D(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousLiveBirths)
        {
            if (reproductiveCareLevel == "4")//Hospital Inpatients
            {
                if (previousLiveBirths.ValidateValue.Length != 0)
                {
                    messages.Create("18 05 10D", previousLiveBirths);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("18 05 10D");
        }
        #endregion

        #region 18 06 05 Patient's gestational age at delivery
        /// <summary>
        /// Range rule for gestational age at care level "4". Blank text is not checked here; it is
        /// left to the completeness rule 18 06 05D.
        /// </summary>
        public override void GestationalAge_18_06_05_C(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit gestationalAge)
        {
                // The Length test comes first, so an empty value never reaches ParseInteger in
                // this method.
                if (gestationalAge.ValidateValue.Length > 0 && reproductiveCareLevel == "4")//Hospital Inpatients
                {
                    // Accepted range is 1..45 with 99 exempt. For example, 0 and 46 raise 18 06
                    // 05C, while 40 and 99 pass.
                    if (cCommonMethods.ParseInteger(gestationalAge.ValidateValue) < 1 || cCommonMethods.ParseInteger(gestationalAge.ValidateValue) > 45)
                    {
                        if (cCommonMethods.ParseInteger(gestationalAge.ValidateValue) != 99)
                        {
                            messages.Create("18 06 05C", gestationalAge);
                            return;
                        }
                    }
                }
            
            messages.AddNotApplicableMessageKey("18 06 05C");
        }
        #endregion

        #region 18 07 10 Time of delivery

        /// <summary>
        /// At care level "4" the delivery time must be blank; any non-empty text raises 18 07 10D.
        /// </summary>
        public override void DeliveryTime_18_07_10_D(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit deliveryTime)
        {
            if (reproductiveCareLevel == "4")//Hospital Inpatients
            {
                if (deliveryTime.ValidateValue.Length != 0)
                {
                    messages.Create("18 07 10D", deliveryTime);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("18 07 10D");
        }
        #endregion

        #region 18 08 01  Date of the first day of your last menstrual period
        /// <summary>
        /// Format rule: a non-empty menses date at care level "4" must satisfy
        /// cCommonMethods.IsDate. A blank date passes here, and 18 08 16 deals with the blank case.
        /// </summary>
        public override void DateOfMenses_18_08_01(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit dateOfMenses)
        {
            if (dateOfMenses.ValidateValue.Length > 0 && reproductiveCareLevel == "4")//Hospital Inpatients
            {
                if (!cCommonMethods.IsDate(dateOfMenses.ValidateValue))
                {
                    messages.Create("18 08 01", dateOfMenses);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("18 08 01");
        }
        #endregion

        #region 18 08 16 Date of the first day of your last menstrual period

        /// <summary>
        /// Fires only at care level "4" when gestational age is exactly the text "99" and the
        /// menses date is blank. The test is an ordinal string comparison, so "099" or " 99" do not
        /// match, unlike the numeric 99 exemption used by the range rules. The message carries both
        /// fields.
        /// </summary>
        public override void DateOfMenses_18_08_16(IMessages messages,
            string reproductiveCareLevel, IFieldEdit dateOfMenses, IFieldEdit gestationalAge)
        {
            if (reproductiveCareLevel == "4")//Hospital Inpatients
            {
                if (gestationalAge.ValidateValue == "99" && dateOfMenses.ValidateValue.Length == 0)
                {
                    messages.Create("18 08 16", dateOfMenses, gestationalAge);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("18 08 16");
        }
        #endregion

        #region 18 08 05 Date of the first day of your last menstrual period
        /// <summary>
        /// Cross-field date rule with no care-level test. It only runs when both values pass
        /// IsDate. It raises 18 08 05 when the menses date falls after the admission date, or more
        /// than 365 whole days before it.
        /// </summary>
        public override void DateOfMenses_18_08_05(IMessages messages,
            string reproductiveCareLevel, IFieldEdit dateOfMenses, IFieldEdit admissionDate)
        {
            // Collects the outcome of both checks so that a single message is created at the end.
            bool error = false;

            if (cCommonMethods.IsDate(dateOfMenses.ValidateValue) && cCommonMethods.IsDate(admissionDate.ValidateValue))
            {
                // A positive Compare means the menses date is later than the admission date; equal
                // dates pass.
                if (DateTime.Compare(cCommonMethods.ParseDateTime(dateOfMenses.ValidateValue),
                    cCommonMethods.ParseDateTime(admissionDate.ValidateValue)) > 0)
                {
                    error = true;
                }

                // diff is admission minus menses. TimeSpan.Days keeps only whole days, so a gap of
                // 365 days plus some hours reads as 365 and passes, while 366 fails. When the
                // menses date is later, diff is negative and only the check above can flag it.
                TimeSpan diff = cCommonMethods.ParseDateTime(admissionDate.ValidateValue).Subtract(cCommonMethods.ParseDateTime(dateOfMenses.ValidateValue));
                if (diff.Days > 365)
                {
                    error = true;
                }
            }

            // If either date fails IsDate, error stays false and the rule is recorded as not
            // applicable.
            if (error)
            {
                messages.Create("18 08 05", dateOfMenses, admissionDate);
                return;
            }
            messages.AddNotApplicableMessageKey("18 08 05");
        }
        #endregion

        #region 18 09 10 Breastfeeding is indicated

        /// <summary>
        /// At care level "4" the breastfeeding field must be blank; any non-empty text raises 18 09
        /// 10C.
        /// </summary>
        public override void Breastfeeding_18_09_10_C(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit breastfeeding)
        {
            if (reproductiveCareLevel == "4")//Hospital Inpatients
            {
                if (breastfeeding.ValidateValue.Length != 0)
                {
                    messages.Create("18 09 10C", breastfeeding);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("18 09 10C");
        }
        #endregion

        #region 18 01 05 Number of previous term deliveries

        /// <summary>
        /// Completeness rule for the level-"4" group of five fields: term, pre-term, spontaneous
        /// and therapeutic counts plus gestational age. If any of the other four holds text, term
        /// deliveries must not be blank. When all five are blank, the rule passes. For example,
        /// with only gestational age "38" filled in, this raises 18 01 05D.
        /// </summary>
        public override void PreviousTermDeliveries_18_01_05_D(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousTermDeliveries,
            IFieldEdit previousPreTermDeliveries,
            IFieldEdit previousSpontaneousAbortions,
            IFieldEdit previousTherapeuticAbortions,
            IFieldEdit gestationalAge)
        {
            if (reproductiveCareLevel == "4")//Hospital Inpatients
            {
                // Only presence is tested here, not value. A "0" in another field still counts as
                // filled and makes this field required.
                if (previousPreTermDeliveries.ValidateValue.Length != 0 || previousSpontaneousAbortions.ValidateValue.Length != 0 ||
                    previousTherapeuticAbortions.ValidateValue.Length != 0 || gestationalAge.ValidateValue.Length != 0)
                {
                    if (previousTermDeliveries.ValidateValue.Length == 0)
                    {
                        // The checked field comes first, followed by the four fields that made it
                        // required.
                        messages.Create("18 01 05D", previousTermDeliveries, previousPreTermDeliveries, previousSpontaneousAbortions,
                            previousTherapeuticAbortions, gestationalAge);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 01 05D");
        }
        #endregion

        #region 18 02 05 Number of previous pre-term deliveries

        /// <summary>
        /// Same level-"4" completeness pattern as 18 01 05D, with pre-term deliveries as the
        /// required field and the other four group members as triggers.
        /// </summary>
        public override void PreviousPreTermDeliveries_18_02_05_D(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousPreTermDeliveries,
            IFieldEdit previousTermDeliveries,
            IFieldEdit previousSpontaneousAbortions,
            IFieldEdit previousTherapeuticAbortions,
            IFieldEdit gestationalAge)
        {
            if (reproductiveCareLevel == "4")//Hospital Inpatients
            {
                if (previousTermDeliveries.ValidateValue.Length != 0 || previousSpontaneousAbortions.ValidateValue.Length != 0 ||
                    previousTherapeuticAbortions.ValidateValue.Length != 0 || gestationalAge.ValidateValue.Length != 0)
                {
                    if (previousPreTermDeliveries.ValidateValue.Length == 0)
                    {
                        // The message lists the blank pre-term field first, then the triggering
                        // fields.
                        messages.Create("18 02 05D", previousPreTermDeliveries, previousTermDeliveries, previousSpontaneousAbortions,
                            previousTherapeuticAbortions, gestationalAge);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 02 05D");
        }
        #endregion

        #region 18 03 05 Number of previous spontaneous abortions

        /// <summary>
        /// Level-"4" completeness rule for spontaneous abortions. It is required once any of term,
        /// pre-term, therapeutic or gestational age is filled.
        /// </summary>
        public override void PreviousSpontaneousAbortions_18_03_05_D(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousSpontaneousAbortions,
            IFieldEdit previousTermDeliveries,
            IFieldEdit previousPreTermDeliveries,
            IFieldEdit previousTherapeuticAbortions,
            IFieldEdit gestationalAge)
        {
            if (reproductiveCareLevel == "4")//Hospital Inpatients
            {
                if (previousTermDeliveries.ValidateValue.Length != 0 || previousPreTermDeliveries.ValidateValue.Length != 0 ||
                    previousTherapeuticAbortions.ValidateValue.Length != 0 || gestationalAge.ValidateValue.Length != 0)
                {
                    if (previousSpontaneousAbortions.ValidateValue.Length == 0)
                    {
                        messages.Create("18 03 05D", previousSpontaneousAbortions, previousTermDeliveries, previousPreTermDeliveries,
                            previousTherapeuticAbortions, gestationalAge);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 03 05D");
        }
        #endregion

        #region 18 04 05 Number of previous therapeutic terminations of pregnancy

        /// <summary>
        /// Level-"4" completeness rule for therapeutic abortions. It is required once any of term,
        /// pre-term, spontaneous or gestational age is filled.
        /// </summary>
        public override void PreviousTherapeuticAbortions_18_04_05_D(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousTherapeuticAbortions,
            IFieldEdit previousTermDeliveries,
            IFieldEdit previousPreTermDeliveries,
            IFieldEdit previousSpontaneousAbortions,
            IFieldEdit gestationalAge)
        {
            if (reproductiveCareLevel == "4")//Hospital Inpatients
            {
                if (previousTermDeliveries.ValidateValue.Length != 0 || previousPreTermDeliveries.ValidateValue.Length != 0 ||
                    previousSpontaneousAbortions.ValidateValue.Length != 0 || gestationalAge.ValidateValue.Length != 0)
                {
                    if (previousTherapeuticAbortions.ValidateValue.Length == 0)
                    {
                        messages.Create("18 04 05D", previousTherapeuticAbortions, previousTermDeliveries, previousPreTermDeliveries,
                            previousSpontaneousAbortions, gestationalAge);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 04 05D");
        }
        #endregion

        #region 18 06 05 Patient's gestational age at delivery

        /// <summary>
        /// Level-"4" completeness rule for gestational age, triggered by any of the four history
        /// counts. Together with 18 06 05C, a blank gestational age is only reported when some
        /// history count is present.
        /// </summary>
        public override void GestationalAge_18_06_05_D(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit gestationalAge,
            IFieldEdit previousTermDeliveries,
            IFieldEdit previousPreTermDeliveries,
            IFieldEdit previousSpontaneousAbortions,
            IFieldEdit previousTherapeuticAbortions)
        {
            if (reproductiveCareLevel == "4")//Hospital Inpatients
            {
                if (previousTermDeliveries.ValidateValue.Length != 0 || previousPreTermDeliveries.ValidateValue.Length != 0 ||
                    previousSpontaneousAbortions.ValidateValue.Length != 0 || previousTherapeuticAbortions.ValidateValue.Length != 0)
                {
                    if (gestationalAge.ValidateValue.Length == 0)
                    {
                        messages.Create("18 06 05D", gestationalAge, previousTermDeliveries, previousPreTermDeliveries,
                            previousSpontaneousAbortions, previousTherapeuticAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 06 05D");
        }
        #endregion

        #region 18 01 05 Number of previous term deliveries

        /// <summary>
        /// Range rule for care level "5": a parsed value below 0 or above 20 raises 18 01 05E
        /// unless it equals 99.
        /// </summary>
        public override void PreviousTermDeliveries_18_01_05_E(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousTermDeliveries)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatient
            {
                // No blank check comes before the parse. An empty value is therefore judged on
                // whatever ParseInteger returns for empty text.
                if (cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue) < 0 || cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue) > 20)
                {
                    if (cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue) != 99)
                    {
                        messages.Create("18 01 05E", previousTermDeliveries);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 01 05E");
        }

        /// <summary>
        /// Narrower range rule on the same field at level "5": 0..9 with 99 exempt. Run alongside
        /// 18 01 05E, a value of 15 passes 18 01 05E but raises 18 01 04C, and 25 raises both.
        /// </summary>
        public override void PreviousTermDeliveries_18_01_04_C(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousTermDeliveries)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                // Same structure as the 0..20 rule above; only the upper bound and the rule code
                // differ.
                if (cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue) < 0 || cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue) > 9)
                {
                    if (cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue) != 99)
                    {
                        messages.Create("18 01 04C", previousTermDeliveries);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 01 04C");
        }
        #endregion

        #region 18 02 05 Number of previous pre-term deliveries

        /// <summary>
        /// Level-"5" range rule on pre-term deliveries: 0..20, with 99 exempt.
        /// </summary>
        public override void PreviousPreTermDeliveries_18_02_05_E(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousPreTermDeliveries)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                if (cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue) < 0 || cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue) > 20)
                {
                    if (cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue) != 99)
                    {
                        messages.Create("18 02 05E", previousPreTermDeliveries);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 02 05E");
        }

        /// <summary>
        /// Level-"5" range rule on pre-term deliveries with the tighter bound 0..9, with 99 exempt.
        /// Values 10..20 raise only this rule, not 18 02 05E.
        /// </summary>
        public override void PreviousPreTermDeliveries_18_02_04_C(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousPreTermDeliveries)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                if (cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue) < 0 || cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue) > 9)
                {
                    if (cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue) != 99)
                    {
                        messages.Create("18 02 04C", previousPreTermDeliveries);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 02 04C");
        }
        #endregion

        #region 18 03 05 Number of previous spontaneous abortions

        /// <summary>
        /// Level-"5" range rule on spontaneous abortions: 0..20, with 99 exempt.
        /// </summary>
        public override void PreviousSpontaneousAbortions_18_03_05_E(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousSpontaneousAbortions)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                if (cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue) < 0 || cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue) > 20)
                {
                    if (cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue) != 99)
                    {
                        messages.Create("18 03 05E", previousSpontaneousAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 03 05E");
        }

        /// <summary>
        /// Tighter level-"5" bound on spontaneous abortions: 0..9, with 99 exempt. For example, 12
        /// raises 18 03 53C but passes 18 03 05E.
        /// </summary>
        public override void PreviousSpontaneousAbortions_18_03_53_C(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousSpontaneousAbortions)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                if (cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue) < 0 || cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue) > 9)
                {
                    if (cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue) != 99)
                    {
                        messages.Create("18 03 53C", previousSpontaneousAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 03 53C");
        }
        #endregion

        #region 18 04 05 Number of previous therapeutic terminations of pregnancy

        /// <summary>
        /// Level-"5" range rule on therapeutic abortions: 0..20, with 99 exempt.
        /// </summary>
        public override void PreviousTherapeuticAbortions_18_04_05_E(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousTherapeuticAbortions)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                if (cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue) < 0 || cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue) > 20)
                {
                    if (cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue) != 99)
                    {
                        messages.Create("18 04 05E", previousTherapeuticAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 04 05E");
        }

        /// <summary>
        /// Tighter level-"5" bound on therapeutic abortions: 0..9, with 99 exempt. It is the
        /// level-"5" counterpart of 18 04 53B, which uses the same bounds for level "4".
        /// </summary>
        public override void PreviousTherapeuticAbortions_18_04_53_C(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousTherapeuticAbortions)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                if (cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue) < 0 || cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue) > 9)
                {
                    if (cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue) != 99)
                    {
                        messages.Create("18 04 53C", previousTherapeuticAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 04 53C");
        }
        #endregion

        #region 18 05 05 Number of previous live babies delivered

        /// <summary>
        /// Level-"5" range rule on previous live births: 0..20, with 99 exempt.
        /// </summary>
        public override void PreviousLiveBirths_18_05_05_C(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousLiveBirths)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                if (cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue) < 0 || cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue) > 20)
                {
                    if (cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue) != 99)
                    {
                        messages.Create("18 05 05C", previousLiveBirths);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 05 05C");
        }

        /// <summary>
        /// Tighter level-"5" bound on previous live births: 0..9, with 99 exempt. For example, 9
        /// passes, 10 raises 18 05 51B, and 21 raises both this rule and 18 05 05C.
        /// </summary>
        public override void PreviousLiveBirths_18_05_51_B(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousLiveBirths)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                if (cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue) < 0 || cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue) > 9)
                {
                    if (cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue) != 99)
                    {
                        messages.Create("18 05 51B", previousLiveBirths);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 05 51B");
        }
        #endregion

        #region 18 06 05 Patient's gestational age at delivery

        /// <summary>
        /// At care level "5" gestational age is required. Blank text raises 18 06 16C whatever the
        /// other fields hold.
        /// </summary>
        public override void GestationalAge_18_06_16_C(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit gestationalAge)
        {
            // Both conditions sit in one test, so any other care level or any non-empty value goes
            // straight to the not-applicable key.
            if (reproductiveCareLevel == "5" && gestationalAge.ValidateValue.Length == 0)  // Hospital Non-inpatients
            {
                messages.Create("18 06 16C", gestationalAge);
                return;
            }
            messages.AddNotApplicableMessageKey("18 06 16C");
        }

        /// <summary>
        /// Level-"5" range rule on gestational age: 1..45, with 99 exempt. Unlike 18 06 05C, it has
        /// no blank guard. A blank value is reported by 18 06 16C, and its result here depends on
        /// what ParseInteger returns for empty text.
        /// </summary>
        public override void GestationalAge_18_06_05_E(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit gestationalAge)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                // The lower bound is 1 rather than 0, so "0" raises 18 06 05E.
                if (cCommonMethods.ParseInteger(gestationalAge.ValidateValue) < 1 || cCommonMethods.ParseInteger(gestationalAge.ValidateValue) > 45)
                {
                    if (cCommonMethods.ParseInteger(gestationalAge.ValidateValue) != 99)
                    {
                        messages.Create("18 06 05E", gestationalAge);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 06 05E");
        }
        #endregion

        #region 18 07 10 Time of delivery

        /// <summary>
        /// At care level "5" the delivery time must be blank; any non-empty text raises 18 07 10E.
        /// </summary>
        public override void DeliveryTime_18_07_10_E(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit deliveryTime)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                if (deliveryTime.ValidateValue.Length != 0)
                {
                    messages.Create("18 07 10E", deliveryTime);
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("18 07 10E");
        }
        #endregion

        #region 18 08 10 Date of the first day of your last menstrual period

        /// <summary>
        /// At care level "5" the menses date must be blank. Any text raises 18 08 10E, whether or
        /// not it is a valid date.
        /// </summary>
        public override void DateOfMenses_18_08_10_E(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit dateOfMenses)
        {
            if (reproductiveCareLevel == "5" && dateOfMenses.ValidateValue.Length != 0)  //Hospital Non-inpatients
            {
                messages.Create("18 08 10E", dateOfMenses);
                return;
            }
            messages.AddNotApplicableMessageKey("18 08 10E");
        }
        #endregion

        #region 18 09 10 Breastfeeding is indicated

        /// <summary>
        /// At care level "5" the breastfeeding field must be blank; any text raises 18 09 10D.
        /// </summary>
        public override void Breastfeeding_18_09_10_D(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit breastfeeding)
        {
            if (reproductiveCareLevel == "5" && breastfeeding.ValidateValue.Length != 0)  //Hospital Non-inpatients
            {
                messages.Create("18 09 10D", breastfeeding);
                return;
            }
            messages.AddNotApplicableMessageKey("18 09 10D");
        }
        #endregion

        #region 18 01 05 Number of previous term deliveries

        /// <summary>
        /// Level-"5" completeness rule. The five-field group here uses previous live births in
        /// place of gestational age. Term deliveries must be filled once any of pre-term,
        /// spontaneous, therapeutic or live births holds text.
        /// </summary>
        public override void PreviousTermDeliveries_18_01_05_F(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousTermDeliveries,
            IFieldEdit previousPreTermDeliveries,
            IFieldEdit previousSpontaneousAbortions,
            IFieldEdit previousTherapeuticAbortions,
            IFieldEdit previousLiveBirths)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                if (previousPreTermDeliveries.ValidateValue.Length != 0 || previousSpontaneousAbortions.ValidateValue.Length != 0 ||
                    previousTherapeuticAbortions.ValidateValue.Length != 0 || previousLiveBirths.ValidateValue.Length != 0)
                {
                    if (previousTermDeliveries.ValidateValue.Length == 0)
                    {
                        // The message lists the blank term field first, then the four trigger
                        // fields.
                        messages.Create("18 01 05F", previousTermDeliveries, previousPreTermDeliveries, previousSpontaneousAbortions,
                            previousTherapeuticAbortions, previousLiveBirths);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 01 05F");
        }
        #endregion

        #region 18 02 05 Number of previous pre-term deliveries

        /// <summary>
        /// Level-"5" completeness rule for pre-term deliveries. It is triggered by term,
        /// spontaneous, therapeutic or live births being filled.
        /// </summary>
        public override void PreviousPreTermDeliveries_18_02_05_F(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousPreTermDeliveries,
            IFieldEdit previousTermDeliveries,
            IFieldEdit previousSpontaneousAbortions,
            IFieldEdit previousTherapeuticAbortions,
            IFieldEdit previousLiveBirths)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                if (previousTermDeliveries.ValidateValue.Length != 0 || previousSpontaneousAbortions.ValidateValue.Length != 0 ||
                    previousTherapeuticAbortions.ValidateValue.Length != 0 || previousLiveBirths.ValidateValue.Length != 0)
                {
                    if (previousPreTermDeliveries.ValidateValue.Length == 0)
                    {
                        messages.Create("18 02 05F", previousPreTermDeliveries, previousTermDeliveries, previousSpontaneousAbortions,
                            previousTherapeuticAbortions, previousLiveBirths);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 02 05F");
        }
        #endregion

        #region 18 03 05 Number of previous spontaneous abortions

        /// <summary>
        /// Level-"5" completeness rule for spontaneous abortions. It is triggered by term,
        /// pre-term, therapeutic or live births being filled.
        /// </summary>
        public override void PreviousSpontaneousAbortions_18_03_05_F(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousSpontaneousAbortions,
            IFieldEdit previousTermDeliveries,
            IFieldEdit previousPreTermDeliveries,
            IFieldEdit previousTherapeuticAbortions,
            IFieldEdit previousLiveBirths)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                if (previousTermDeliveries.ValidateValue.Length != 0 || previousPreTermDeliveries.ValidateValue.Length != 0 ||
                    previousTherapeuticAbortions.ValidateValue.Length != 0 || previousLiveBirths.ValidateValue.Length != 0)
                {
                    if (previousSpontaneousAbortions.ValidateValue.Length == 0)
                    {
                        messages.Create("18 03 05F", previousSpontaneousAbortions, previousTermDeliveries, previousPreTermDeliveries,
                            previousTherapeuticAbortions, previousLiveBirths);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 03 05F");
        }
        #endregion

        #region 18 04 05 Number of previous therapeutic terminations of pregnancy

        /// <summary>
        /// Level-"5" completeness rule for therapeutic abortions. It is triggered by term,
        /// pre-term, spontaneous or live births being filled.
        /// </summary>
        public override void PreviousTherapeuticAbortions_18_04_05_F(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousTherapeuticAbortions,
            IFieldEdit previousTermDeliveries,
            IFieldEdit previousPreTermDeliveries,
            IFieldEdit previousSpontaneousAbortions,
            IFieldEdit previousLiveBirths)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                if (previousTermDeliveries.ValidateValue.Length != 0 || previousPreTermDeliveries.ValidateValue.Length != 0 ||
                    previousSpontaneousAbortions.ValidateValue.Length != 0 || previousLiveBirths.ValidateValue.Length != 0)
                {
                    if (previousTherapeuticAbortions.ValidateValue.Length == 0)
                    {
                        messages.Create("18 04 05F", previousTherapeuticAbortions, previousTermDeliveries, previousPreTermDeliveries,
                            previousSpontaneousAbortions, previousLiveBirths);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 04 05F");
        }
        #endregion

        #region 18 05 05 Number of previous live babies delivered

        /// <summary>
        /// Level-"5" completeness rule for previous live births. It is triggered by any of the four
        /// delivery and abortion counts. If all five fields are blank, it passes.
        /// </summary>
        public override void PreviousLiveBirths_18_05_05_D(IMessages messages,
            string reproductiveCareLevel,
            IFieldEdit previousLiveBirths,
            IFieldEdit previousTermDeliveries,
            IFieldEdit previousPreTermDeliveries,
            IFieldEdit previousSpontaneousAbortions,
            IFieldEdit previousTherapeuticAbortions)
        {
            if (reproductiveCareLevel == "5")//Hospital Non-inpatients
            {
                if (previousTermDeliveries.ValidateValue.Length != 0 || previousPreTermDeliveries.ValidateValue.Length != 0 ||
                    previousSpontaneousAbortions.ValidateValue.Length != 0 || previousTherapeuticAbortions.ValidateValue.Length != 0)
                {
                    if (previousLiveBirths.ValidateValue.Length == 0)
                    {
                        messages.Create("18 05 05D", previousLiveBirths, previousTermDeliveries, previousPreTermDeliveries,
                            previousSpontaneousAbortions, previousTherapeuticAbortions);
                        return;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("18 05 05D");
        }
        #endregion

        #region 18 01 05 Number of previous term deliveries

        /// <summary>
        /// Age-plausibility rule with no care-level test. It raises 18 01 51A when more than 0
        /// previous term deliveries are recorded for a patient aged 12 or under.
        /// </summary>
        public override void PreviousTermDeliveries_18_01_51_A(IMessages messages,
            int ageYears,
            IFieldEdit previousTermDeliveries)
        {
            // The count stays 0 unless the text is non-empty and IsNumber accepts it. Because the
            // test below needs a count above 0, blank or non-numeric text can never raise this
            // rule.
            int value = 0;
            if (previousTermDeliveries.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue))
            {
                value = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
            }
            // For example, age 12 with count 1 fires, while age 13 with count 1 or age 12 with
            // count 0 does not.
            if (value > 0 && ageYears <= 12)
            {
                messages.Create("18 01 51A", previousTermDeliveries);
                return;
            }
            messages.AddNotApplicableMessageKey("18 01 51A");
        }

        /// <summary>
        /// Second step of the age series: more than 2 term deliveries at age 15 or under raises 18
        /// 01 51B.
        /// </summary>
        public override void PreviousTermDeliveries_18_01_51_B(IMessages messages,
            int ageYears,
            IFieldEdit previousTermDeliveries)
        {
            int value = 0;
            if (previousTermDeliveries.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue))
            {
                value = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
            }
            // For example, age 15 with count 3 fires, while age 15 with count 2 or age 16 with
            // count 3 does not.
            if (value > 2 && ageYears <= 15)
            {
                messages.Create("18 01 51B", previousTermDeliveries);
                return;
            }
            messages.AddNotApplicableMessageKey("18 01 51B");
        }

        /// <summary>
        /// Third step of the age series: more than 3 term deliveries at age 17 or under raises 18
        /// 01 51C.
        /// </summary>
        public override void PreviousTermDeliveries_18_01_51_C(IMessages messages,
            int ageYears,
            IFieldEdit previousTermDeliveries)
        {
            int value = 0;
            if (previousTermDeliveries.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue))
            {
                value = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
            }
            // The steps are independent, so one record can raise several. For example, age 16 with
            // count 4 raises only C (A needs age 12 or under, B needs age 15 or under), while age
            // 12 with count 8 raises A, B, C and D.
            if (value > 3 && ageYears <= 17)
            {
                messages.Create("18 01 51C", previousTermDeliveries);
                return;
            }
            messages.AddNotApplicableMessageKey("18 01 51C");
        }

        /// <summary>
        /// Last step of the age series: more than 7 term deliveries at age 22 or under raises 18 01
        /// 51D.
        /// </summary>
        public override void PreviousTermDeliveries_18_01_51_D(IMessages messages,
            int ageYears,
            IFieldEdit previousTermDeliveries)
        {
            int value = 0;
            if (previousTermDeliveries.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousTermDeliveries.ValidateValue))
            {
                value = cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
            }
            // For example, age 22 with count 8 fires, while age 23 with any count passes.
            if (value > 7 && ageYears <= 22)
            {
                messages.Create("18 01 51D", previousTermDeliveries);
                return;
            }
            messages.AddNotApplicableMessageKey("18 01 51D");
        }
        #endregion

        #region 18 02 05 Number of previous pre-term deliveries

        /// <summary>
        /// Same age test as 18 01 51A, applied to previous pre-term deliveries: any count above 0
        /// at age 12 or under raises 18 02 51A.
        /// </summary>
        public override void PreviousPreTermDeliveries_18_02_51_A(IMessages messages,
            int ageYears,
            IFieldEdit previousPreTermDeliveries)
        {
            int value = 0;
            // As in the term series, blank or non-numeric text leaves the count at 0, which cannot
            // pass the "greater than" test.
            if (previousPreTermDeliveries.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue))
            {
                value = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
            }
            if (value > 0 && ageYears <= 12)
            {
                messages.Create("18 02 51A", previousPreTermDeliveries);
                return;
            }
            messages.AddNotApplicableMessageKey("18 02 51A");
        }

        /// <summary>
        /// Same age test as 18 01 51B for pre-term deliveries: more than 2 at age 15 or under
        /// raises 18 02 51B. The pre-term series stops here; it has no 17 or 22 steps.
        /// </summary>
        public override void PreviousPreTermDeliveries_18_02_51_B(IMessages messages,
            int ageYears,
            IFieldEdit previousPreTermDeliveries)
        {
            int value = 0;
            if (previousPreTermDeliveries.ValidateValue.Length > 0 && cCommonMethods.IsNumber(previousPreTermDeliveries.ValidateValue))
            {
                value = cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
            }
            // For example, age 14 with count 3 raises 18 02 51B; if the count were 1, only 18 02
            // 51A could fire, and only at age 12 or under.
            if (value > 2 && ageYears <= 15)
            {
                messages.Create("18 02 51B", previousPreTermDeliveries);
                return;
            }
            messages.AddNotApplicableMessageKey("18 02 51B");
        }
        #endregion
    }
}
