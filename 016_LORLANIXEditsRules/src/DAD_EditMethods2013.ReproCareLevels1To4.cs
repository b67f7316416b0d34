/*
 * Implements record edit rules, each keyed by a code string such as "18 01 10B", that check
 * obstetric-history, gestational-age, delivery-time, menses-date and breastfeeding fields against
 * a reproductive care level passed as a string. Each method evaluates one condition and then makes
 * exactly one call on the messages object: Create with the rule key and the fields involved when
 * the condition holds, or AddNotApplicableMessageKey with the same key when it does not. Levels
 * "1" and "2" mostly flag any non-empty value, while levels "3" and "4" parse counts and check
 * numeric ranges with 99 exempt. Level "3" also checks whether the five history fields are filled
 * together. The methods keep no state of their own and do not call one another, so each can be
 * invoked on its own.
 */
using LORLANIX.Common;

namespace LORLANIX.EditsRules {
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase {
    /// <summary>
    /// Raises 18 01 10B when the care level is exactly "1" and the field holds any text, so under
    /// level 1 only a blank value avoids the message. The comparison is ordinal and case-sensitive,
    /// so "01" or " 1" is not treated as level 1.
    /// </summary>
    public override void PreviousTermDeliveries_18_01_10_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousTermDeliveries
) {
            // Both tests must hold. A null care level simply compares unequal, but ValidateValue
            // must be non-null because its Length is read.
            if (reproductiveCareLevel == "1" && previousTermDeliveries.ValidateValue.Length > 0) {
                messages.Create("18 01 10B"
                ,previousTermDeliveries);
            } else {
                // Every path records one outcome for the key, either a message or a not-applicable
                // entry, so the key is never left unreported.
                messages.AddNotApplicableMessageKey("18 01 10B");
           }
        }
    /// <summary>
    /// Same presence test as 18 01 10B, applied to the pre-term field. A value such as "0" is still
    /// non-empty and raises 18 02 10B under level 1.
    /// </summary>
    public override void PreviousPreTermDeliveries_18_02_10_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousPreTermDeliveries
) {
            if (reproductiveCareLevel == "1" && previousPreTermDeliveries.ValidateValue.Length > 0) {
                messages.Create("18 02 10B"
                ,previousPreTermDeliveries);
            } else {
                messages.AddNotApplicableMessageKey("18 02 10B");
           }
        }
    /// <summary>
    /// Flags any non-empty value at level 1. No trimming happens, so a single space has Length 1
    /// and is flagged as well.
    /// </summary>
    public override void PreviousSpontaneousAbortions_18_03_10_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousSpontaneousAbortions
) {
            if (reproductiveCareLevel == "1" && previousSpontaneousAbortions.ValidateValue.Length > 0) {
                messages.Create("18 03 10B"
                ,previousSpontaneousAbortions);
            } else {
                messages.AddNotApplicableMessageKey("18 03 10B");
           }
        }
    /// <summary>
    /// Level 1 presence check for the therapeutic-abortion field. Any other care level, "2" through
    /// "4" included, lands in the not-applicable branch.
    /// </summary>
    public override void PreviousTherapeuticAbortions_18_04_10_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousTherapeuticAbortions
) {
            if (reproductiveCareLevel == "1" && previousTherapeuticAbortions.ValidateValue.Length > 0) {
                messages.Create("18 04 10B"
                ,previousTherapeuticAbortions);
            } else {
                messages.AddNotApplicableMessageKey("18 04 10B");
           }
        }
    /// <summary>
    /// Level 1 presence check for live births, following the same pattern as the four rules above.
    /// </summary>
    public override void PreviousLiveBirths_18_05_10_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousLiveBirths
) {
            if (reproductiveCareLevel == "1" && previousLiveBirths.ValidateValue.Length > 0) {
                messages.Create("18 05 10B"
                ,previousLiveBirths);
            } else {
                messages.AddNotApplicableMessageKey("18 05 10B");
           }
        }
    /// <summary>
    /// Inverted compared with the 10_B rules: at level 1 this one raises 18 06 16A when gestational
    /// age is empty. For this field, then, the blank value is the one reported, while the
    /// neighbouring level 1 fields are reported when they are filled.
    /// </summary>
    public override void GestationalAge_18_06_16_A(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit gestationalAge
) {
            if (reproductiveCareLevel == "1" && gestationalAge.ValidateValue.Length == 0) {
                messages.Create("18 06 16A"
                ,gestationalAge);
            } else {
                messages.AddNotApplicableMessageKey("18 06 16A");
           }
        }
    /// <summary>
    /// Level 1 range rule: the parsed value must lie in 1 to 45, with 99 accepted as an exception.
    /// Traces: 0 is flagged, 46 is flagged, 40 is not applicable, and 99 is not applicable.
    /// </summary>
    public override void GestationalAge_18_06_05_A(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit gestationalAge
) {
            // ParseInteger turns the text into an int. Whatever it returns for blank or
            // non-numeric text is then run through the range test, and blank input at level 1 is
            // also what 18 06 16A reports.
            int gestationalAge9Int = LORLANIX.Common.cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
            // The 99 exclusion has to be tested separately, because 99 is above 45 and would
            // otherwise always fail the range.
            if (reproductiveCareLevel == "1" && (gestationalAge9Int < 1 || gestationalAge9Int > 45) && gestationalAge9Int != 99) {
                messages.Create("18 06 05A"
                ,gestationalAge);
            } else {
                messages.AddNotApplicableMessageKey("18 06 05A");
           }
        }
    /// <summary>
    /// Flags level 1 gestational ages below 18. For example, 17 raises 18 06 04 and 18 does not. 99
    /// needs no exemption here because it is above the threshold. A value of 0 raises both this
    /// rule and 18 06 05A.
    /// </summary>
    public override void GestationalAge_18_06_04(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit gestationalAge
) {
            // Uses the same parse helper as 18 06 05A, so its result for blank or non-numeric text
            // is compared with 18 as it stands.
            int gestationalAge9Int = LORLANIX.Common.cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
            if (reproductiveCareLevel == "1" && gestationalAge9Int < 18) {
                messages.Create("18 06 04"
                ,gestationalAge);
            } else {
                messages.AddNotApplicableMessageKey("18 06 04");
           }
        }
    /// <summary>
    /// Level 1 presence rule for delivery time. Any text, in any format, raises 18 07 10B.
    /// </summary>
    public override void DeliveryTime_18_07_10_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit deliveryTime
) {
            if (reproductiveCareLevel == "1" && deliveryTime.ValidateValue.Length > 0) {
                messages.Create("18 07 10B"
                ,deliveryTime);
            } else {
                messages.AddNotApplicableMessageKey("18 07 10B");
           }
        }
    /// <summary>
    /// Level 1 presence rule for the menses date. The value is not parsed as a date, and only its
    /// length matters.
    /// </summary>
    public override void DateOfMenses_18_08_10_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit dateOfMenses
) {
            if (reproductiveCareLevel == "1" && dateOfMenses.ValidateValue.Length > 0) {
                messages.Create("18 08 10B"
                ,dateOfMenses);
            } else {
                messages.AddNotApplicableMessageKey("18 08 10B");
           }
        }
    /// <summary>
    /// Level 1 presence rule for breastfeeding. Even a "Y" or "N" is reported here, unlike the
    /// value checks used at levels 2 and 3.
    /// </summary>
    public override void Breastfeeding_18_09_10_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit breastfeeding
) {
            if (reproductiveCareLevel == "1" && breastfeeding.ValidateValue.Length > 0) {
                messages.Create("18 09 10B"
                ,breastfeeding);
            } else {
                messages.AddNotApplicableMessageKey("18 09 10B");
           }
        }
    /// <summary>
    /// The level "2" rules below repeat the level 1 presence checks under C suffixes: any non-empty
    /// value combined with care level "2" raises the message.
    /// </summary>
    public override void PreviousTermDeliveries_18_01_10_C(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousTermDeliveries
) {
            // The level test is checked first, so for records at other levels the field length
            // decides nothing.
            if (reproductiveCareLevel == "2" && previousTermDeliveries.ValidateValue.Length > 0) {
                messages.Create("18 01 10C"
                ,previousTermDeliveries);
            } else {
                messages.AddNotApplicableMessageKey("18 01 10C");
           }
        }
    /// <summary>
    /// Level 2 presence rule for the pre-term field. For example, "3" with level "2" raises 18 02
    /// 10C, while "3" with level "1" gives not applicable here.
    /// </summary>
    public override void PreviousPreTermDeliveries_18_02_10_C(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousPreTermDeliveries
) {
            if (reproductiveCareLevel == "2" && previousPreTermDeliveries.ValidateValue.Length > 0) {
                messages.Create("18 02 10C"
                ,previousPreTermDeliveries);
            } else {
                messages.AddNotApplicableMessageKey("18 02 10C");
           }
        }
    /// <summary>
    /// Level 2 presence rule for spontaneous abortions, identical in shape to 18 03 10B apart from
    /// the level string.
    /// </summary>
    public override void PreviousSpontaneousAbortions_18_03_10_C(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousSpontaneousAbortions
) {
            if (reproductiveCareLevel == "2" && previousSpontaneousAbortions.ValidateValue.Length > 0) {
                messages.Create("18 03 10C"
                ,previousSpontaneousAbortions);
            } else {
                messages.AddNotApplicableMessageKey("18 03 10C");
           }
        }
    /// <summary>
    /// Level 2 presence rule for therapeutic abortions.
    /// </summary>
    public override void PreviousTherapeuticAbortions_18_04_10_C(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousTherapeuticAbortions
) {
            if (reproductiveCareLevel == "2" && previousTherapeuticAbortions.ValidateValue.Length > 0) {
                messages.Create("18 04 10C"
                ,previousTherapeuticAbortions);
            } else {
                messages.AddNotApplicableMessageKey("18 04 10C");
           }
        }
    /// <summary>
    /// Level 2 presence rule for live births.
    /// </summary>
    public override void PreviousLiveBirths_18_05_10_C(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousLiveBirths
) {
            if (reproductiveCareLevel == "2" && previousLiveBirths.ValidateValue.Length > 0) {
                messages.Create("18 05 10C"
                ,previousLiveBirths);
            } else {
                messages.AddNotApplicableMessageKey("18 05 10C");
           }
        }
    /// <summary>
    /// At level 2 gestational age follows the ordinary presence rule and is reported when filled.
    /// This is the opposite of levels 1 and 3, where 18 06 16A and 18 06 16B report it when empty.
    /// </summary>
    public override void GestationalAge_18_06_10_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit gestationalAge
) {
            if (reproductiveCareLevel == "2" && gestationalAge.ValidateValue.Length > 0) {
                messages.Create("18 06 10B"
                ,gestationalAge);
            } else {
                messages.AddNotApplicableMessageKey("18 06 10B");
           }
        }
    /// <summary>
    /// Level 2 presence rule for delivery time. Unlike 18 07 05 at level 3, it makes no distinction
    /// for unknown times.
    /// </summary>
    public override void DeliveryTime_18_07_10_C(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit deliveryTime
) {
            if (reproductiveCareLevel == "2" && deliveryTime.ValidateValue.Length > 0) {
                messages.Create("18 07 10C"
                ,deliveryTime);
            } else {
                messages.AddNotApplicableMessageKey("18 07 10C");
           }
        }
    /// <summary>
    /// Level 2 presence rule for the menses date.
    /// </summary>
    public override void DateOfMenses_18_08_10_C(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit dateOfMenses
) {
            if (reproductiveCareLevel == "2" && dateOfMenses.ValidateValue.Length > 0) {
                messages.Create("18 08 10C"
                ,dateOfMenses);
            } else {
                messages.AddNotApplicableMessageKey("18 08 10C");
           }
        }
    /// <summary>
    /// Value check at level 2: a non-empty breastfeeding value other than exactly "Y" or "N" raises
    /// 18 09 05A. "y", "Yes" and " N" are all flagged, because the comparisons are ordinal and
    /// case-sensitive.
    /// </summary>
    public override void Breastfeeding_18_09_05_A(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit breastfeeding
) {
            // The Length test comes first and short-circuits, so an empty value is never flagged
            // by this rule.
            if (breastfeeding.ValidateValue.Length > 0 && reproductiveCareLevel == "2" && breastfeeding.ValidateValue != "Y" && breastfeeding.ValidateValue != "N") {
                messages.Create("18 09 05A"
                ,breastfeeding);
            } else {
                messages.AddNotApplicableMessageKey("18 09 05A");
           }
        }
    /// <summary>
    /// Level 3 range rule: the parsed count must lie in 0 to 20, with 99 exempt. For example, 21
    /// raises 18 01 05A, -1 is flagged, and 20 and 99 are both not applicable.
    /// </summary>
    public override void PreviousTermDeliveries_18_01_05_A(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousTermDeliveries
) {
            // The parsed int is the only input to the range test. The raw text is not consulted
            // again, so how ParseInteger treats blanks decides the empty case.
            int previousTermDeliveries9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
            if (reproductiveCareLevel == "3" && (previousTermDeliveries9Int < 0 || previousTermDeliveries9Int > 20) && previousTermDeliveries9Int != 99) {
                messages.Create("18 01 05A"
                ,previousTermDeliveries);
            } else {
                messages.AddNotApplicableMessageKey("18 01 05A");
           }
        }
    /// <summary>
    /// Tighter companion to 18 01 05A on the same field, with a limit of 9 instead of 20. So 12
    /// raises 18 01 04A but passes 18 01 05A, while 25 raises both.
    /// </summary>
    public override void PreviousTermDeliveries_18_01_04_A(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousTermDeliveries
) {
            int previousTermDeliveries9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
            // 99 has to be excluded on its own, because it exceeds both the 9 and the 20 limits.
            if (reproductiveCareLevel == "3" && (previousTermDeliveries9Int < 0 || previousTermDeliveries9Int > 9) && previousTermDeliveries9Int != 99) {
                messages.Create("18 01 04A"
                ,previousTermDeliveries);
            } else {
                messages.AddNotApplicableMessageKey("18 01 04A");
           }
        }
    /// <summary>
    /// Level 3 range rule for pre-term deliveries: 0 to 20, or 99.
    /// </summary>
    public override void PreviousPreTermDeliveries_18_02_05_A(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousPreTermDeliveries
) {
            int previousPreTermDeliveries9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
            if (reproductiveCareLevel == "3" && (previousPreTermDeliveries9Int < 0 || previousPreTermDeliveries9Int > 20) && previousPreTermDeliveries9Int != 99) {
                messages.Create("18 02 05A"
                ,previousPreTermDeliveries);
            } else {
                messages.AddNotApplicableMessageKey("18 02 05A");
           }
        }
    /// <summary>
    /// Level 3 pre-term rule with the 0 to 9 limit. A value of 10 is flagged here but passes 18 02
    /// 05A.
    /// </summary>
    public override void PreviousPreTermDeliveries_18_02_04_A(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousPreTermDeliveries
) {
            int previousPreTermDeliveries9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
            if (reproductiveCareLevel == "3" && (previousPreTermDeliveries9Int < 0 || previousPreTermDeliveries9Int > 9) && previousPreTermDeliveries9Int != 99) {
                messages.Create("18 02 04A"
                ,previousPreTermDeliveries);
            } else {
                messages.AddNotApplicableMessageKey("18 02 04A");
           }
        }
    /// <summary>
    /// Level 3 range rule for spontaneous abortions: 0 to 20, or 99.
    /// </summary>
    public override void PreviousSpontaneousAbortions_18_03_05_A(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousSpontaneousAbortions
) {
            int previousSpontaneousAbortions9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
            if (reproductiveCareLevel == "3" && (previousSpontaneousAbortions9Int < 0 || previousSpontaneousAbortions9Int > 20) && previousSpontaneousAbortions9Int != 99) {
                messages.Create("18 03 05A"
                ,previousSpontaneousAbortions);
            } else {
                messages.AddNotApplicableMessageKey("18 03 05A");
           }
        }
    /// <summary>
    /// Same 0 to 9 check as the 04_A rules but keyed 18 03 53A. For example, 15 raises it, and 9
    /// and 99 do not.
    /// </summary>
    public override void PreviousSpontaneousAbortions_18_03_53_A(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousSpontaneousAbortions
) {
            int previousSpontaneousAbortions9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
            if (reproductiveCareLevel == "3" && (previousSpontaneousAbortions9Int < 0 || previousSpontaneousAbortions9Int > 9) && previousSpontaneousAbortions9Int != 99) {
                messages.Create("18 03 53A"
                ,previousSpontaneousAbortions);
            } else {
                messages.AddNotApplicableMessageKey("18 03 53A");
           }
        }
    /// <summary>
    /// Level 3 range rule for therapeutic abortions: 0 to 20, or 99.
    /// </summary>
    public override void PreviousTherapeuticAbortions_18_04_05_A(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousTherapeuticAbortions
) {
            int previousTherapeuticAbortions9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue);
            if (reproductiveCareLevel == "3" && (previousTherapeuticAbortions9Int < 0 || previousTherapeuticAbortions9Int > 20) && previousTherapeuticAbortions9Int != 99) {
                messages.Create("18 04 05A"
                ,previousTherapeuticAbortions);
            } else {
                messages.AddNotApplicableMessageKey("18 04 05A");
           }
        }
    /// <summary>
    /// Level 3 therapeutic-abortion rule with the 0 to 9 limit, keyed 18 04 53A.
    /// </summary>
    public override void PreviousTherapeuticAbortions_18_04_53_A(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousTherapeuticAbortions
) {
            int previousTherapeuticAbortions9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue);
            if (reproductiveCareLevel == "3" && (previousTherapeuticAbortions9Int < 0 || previousTherapeuticAbortions9Int > 9) && previousTherapeuticAbortions9Int != 99) {
                messages.Create("18 04 53A"
                ,previousTherapeuticAbortions);
            } else {
                messages.AddNotApplicableMessageKey("18 04 53A");
           }
        }
    /// <summary>
    /// Level 3 range rule for live births: 0 to 20, or 99.
    /// </summary>
    public override void PreviousLiveBirths_18_05_05_A(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousLiveBirths
) {
            int previousLiveBirths9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue);
            if (reproductiveCareLevel == "3" && (previousLiveBirths9Int < 0 || previousLiveBirths9Int > 20) && previousLiveBirths9Int != 99) {
                messages.Create("18 05 05A"
                ,previousLiveBirths);
            } else {
                messages.AddNotApplicableMessageKey("18 05 05A");
           }
        }
    /// <summary>
    /// Level 3 live-birth rule with the 0 to 9 limit, keyed 18 05 51A. A count of 11 raises it but
    /// passes 18 05 05A.
    /// </summary>
    public override void PreviousLiveBirths_18_05_51_A(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousLiveBirths
) {
            int previousLiveBirths9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousLiveBirths.ValidateValue);
            if (reproductiveCareLevel == "3" && (previousLiveBirths9Int < 0 || previousLiveBirths9Int > 9) && previousLiveBirths9Int != 99) {
                messages.Create("18 05 51A"
                ,previousLiveBirths);
            } else {
                messages.AddNotApplicableMessageKey("18 05 51A");
           }
        }
    /// <summary>
    /// Level 3 counterpart of 18 06 16A: an empty gestational age raises 18 06 16B.
    /// </summary>
    public override void GestationalAge_18_06_16_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit gestationalAge
) {
            if (reproductiveCareLevel == "3" && gestationalAge.ValidateValue.Length == 0) {
                messages.Create("18 06 16B"
                ,gestationalAge);
            } else {
                messages.AddNotApplicableMessageKey("18 06 16B");
           }
        }
    /// <summary>
    /// Level 3 counterpart of 18 06 05A. The same 1 to 45 range applies with 99 exempt, so 0 and 46
    /// are flagged and 99 is not.
    /// </summary>
    public override void GestationalAge_18_06_05_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit gestationalAge
) {
            int gestationalAge9Int = LORLANIX.Common.cCommonMethods.ParseInteger(gestationalAge.ValidateValue);
            if (reproductiveCareLevel == "3" && (gestationalAge9Int < 1 || gestationalAge9Int > 45) && gestationalAge9Int != 99) {
                messages.Create("18 06 05B"
                ,gestationalAge);
            } else {
                messages.AddNotApplicableMessageKey("18 06 05B");
           }
        }
    /// <summary>
    /// Level 3 delivery-time check: a non-empty value raises 18 07 05 unless
    /// cCommonMethods.IsTimeUnknown returns true for it.
    /// </summary>
    public override void DeliveryTime_18_07_05(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit deliveryTime
) {
            // The emptiness test is evaluated first, so an empty string never reaches
            // IsTimeUnknown and falls into the not-applicable branch.
            if (deliveryTime.ValidateValue.Length > 0 && reproductiveCareLevel == "3" && !cCommonMethods.IsTimeUnknown(deliveryTime.ValidateValue)) {
                messages.Create("18 07 05"
                ,deliveryTime);
            } else {
                messages.AddNotApplicableMessageKey("18 07 05");
           }
        }
    /// <summary>
    /// Level 3 presence rule for the menses date, keyed with the D suffix after the B and C rules
    /// for levels 1 and 2.
    /// </summary>
    public override void DateOfMenses_18_08_10_D(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit dateOfMenses
) {
            if (reproductiveCareLevel == "3" && dateOfMenses.ValidateValue.Length > 0) {
                messages.Create("18 08 10D"
                ,dateOfMenses);
            } else {
                messages.AddNotApplicableMessageKey("18 08 10D");
           }
        }
    /// <summary>
    /// Level 3 counterpart of 18 09 05A. Any non-empty value other than exactly "Y" or "N" is
    /// reported, and an empty value is not.
    /// </summary>
    public override void Breastfeeding_18_09_05_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit breastfeeding
) {
            if (breastfeeding.ValidateValue.Length > 0 && reproductiveCareLevel == "3" && breastfeeding.ValidateValue != "Y" && breastfeeding.ValidateValue != "N") {
                messages.Create("18 09 05B"
                ,breastfeeding);
            } else {
                messages.AddNotApplicableMessageKey("18 09 05B");
           }
        }
    /// <summary>
    /// Completeness rule across the five history fields at level 3: if any of the other four holds
    /// text while the term field is empty, 18 01 05B is raised. For example, an empty term field
    /// with live births "2" is raised. A term value of "1" is not applicable whatever the others
    /// hold, and all five empty is not applicable.
    /// </summary>
    public override void PreviousTermDeliveries_18_01_05_B(LORLANIX.ClassInterfaces.IMessages messages,string submittingProvince,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousTermDeliveries,
LORLANIX.ClassInterfaces.IFieldEdit previousPreTermDeliveries,
LORLANIX.ClassInterfaces.IFieldEdit previousSpontaneousAbortions,
LORLANIX.ClassInterfaces.IFieldEdit previousTherapeuticAbortions,
LORLANIX.ClassInterfaces.IFieldEdit previousLiveBirths
) {
            // Only emptiness is tested, never numeric content, so a sibling holding "0" or "99"
            // still counts as filled.
            if (reproductiveCareLevel == "3" && (previousPreTermDeliveries.ValidateValue.Length > 0 || previousSpontaneousAbortions.ValidateValue.Length > 0 || previousTherapeuticAbortions.ValidateValue.Length > 0 || previousLiveBirths.ValidateValue.Length > 0) && previousTermDeliveries.ValidateValue.Length == 0) {
                // Create receives all five fields, the checked field first and then the four
                // siblings in parameter order.
                messages.Create("18 01 05B"
                ,previousTermDeliveries,previousPreTermDeliveries,previousSpontaneousAbortions,previousTherapeuticAbortions,previousLiveBirths);
            } else {
                messages.AddNotApplicableMessageKey("18 01 05B");
           }
        }
    /// <summary>
    /// Same completeness rule with the pre-term field as the one that must not be blank when any
    /// sibling is filled. Its parameter comes first, ahead of the others.
    /// </summary>
    public override void PreviousPreTermDeliveries_18_02_05_B(LORLANIX.ClassInterfaces.IMessages messages,string submittingProvince,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousPreTermDeliveries,
LORLANIX.ClassInterfaces.IFieldEdit previousTermDeliveries,
LORLANIX.ClassInterfaces.IFieldEdit previousSpontaneousAbortions,
LORLANIX.ClassInterfaces.IFieldEdit previousTherapeuticAbortions,
LORLANIX.ClassInterfaces.IFieldEdit previousLiveBirths
) {
            // Example: pre-term empty and spontaneous abortions "1" raises 18 02 05B. If pre-term
            // is "0", the rule is not applicable.
            if (reproductiveCareLevel == "3" && (previousTermDeliveries.ValidateValue.Length > 0 || previousSpontaneousAbortions.ValidateValue.Length > 0 || previousTherapeuticAbortions.ValidateValue.Length > 0 || previousLiveBirths.ValidateValue.Length > 0) && previousPreTermDeliveries.ValidateValue.Length == 0) {
                messages.Create("18 02 05B"
                ,previousPreTermDeliveries,previousTermDeliveries,previousSpontaneousAbortions,previousTherapeuticAbortions,previousLiveBirths);
            } else {
                messages.AddNotApplicableMessageKey("18 02 05B");
           }
        }
    /// <summary>
    /// Completeness rule targeting spontaneous abortions. The four siblings are term, pre-term,
    /// therapeutic and live births.
    /// </summary>
    public override void PreviousSpontaneousAbortions_18_03_05_B(LORLANIX.ClassInterfaces.IMessages messages,string submittingProvince,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousSpontaneousAbortions,
LORLANIX.ClassInterfaces.IFieldEdit previousTermDeliveries,
LORLANIX.ClassInterfaces.IFieldEdit previousPreTermDeliveries,
LORLANIX.ClassInterfaces.IFieldEdit previousTherapeuticAbortions,
LORLANIX.ClassInterfaces.IFieldEdit previousLiveBirths
) {
            if (reproductiveCareLevel == "3" && (previousTermDeliveries.ValidateValue.Length > 0 || previousPreTermDeliveries.ValidateValue.Length > 0 || previousTherapeuticAbortions.ValidateValue.Length > 0 || previousLiveBirths.ValidateValue.Length > 0) && previousSpontaneousAbortions.ValidateValue.Length == 0) {
                messages.Create("18 03 05B"
                ,previousSpontaneousAbortions,previousTermDeliveries,previousPreTermDeliveries,previousTherapeuticAbortions,previousLiveBirths);
            } else {
                messages.AddNotApplicableMessageKey("18 03 05B");
           }
        }
    /// <summary>
    /// Completeness rule targeting therapeutic abortions, with the same argument order convention:
    /// target first, then the siblings.
    /// </summary>
    public override void PreviousTherapeuticAbortions_18_04_05_B(LORLANIX.ClassInterfaces.IMessages messages,string submittingProvince,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousTherapeuticAbortions,
LORLANIX.ClassInterfaces.IFieldEdit previousTermDeliveries,
LORLANIX.ClassInterfaces.IFieldEdit previousPreTermDeliveries,
LORLANIX.ClassInterfaces.IFieldEdit previousSpontaneousAbortions,
LORLANIX.ClassInterfaces.IFieldEdit previousLiveBirths
) {
            if (reproductiveCareLevel == "3" && (previousTermDeliveries.ValidateValue.Length > 0 || previousPreTermDeliveries.ValidateValue.Length > 0 || previousSpontaneousAbortions.ValidateValue.Length > 0 || previousLiveBirths.ValidateValue.Length > 0) && previousTherapeuticAbortions.ValidateValue.Length == 0) {
                messages.Create("18 04 05B"
                ,previousTherapeuticAbortions,previousTermDeliveries,previousPreTermDeliveries,previousSpontaneousAbortions,previousLiveBirths);
            } else {
                messages.AddNotApplicableMessageKey("18 04 05B");
           }
        }
    /// <summary>
    /// Completeness rule targeting live births. With all five rules run on a record where exactly
    /// one field is filled, the other four rules each raise their message and the filled field's
    /// own rule is not applicable.
    /// </summary>
    public override void PreviousLiveBirths_18_05_05_B(LORLANIX.ClassInterfaces.IMessages messages,string submittingProvince,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousLiveBirths,
LORLANIX.ClassInterfaces.IFieldEdit previousTermDeliveries,
LORLANIX.ClassInterfaces.IFieldEdit previousPreTermDeliveries,
LORLANIX.ClassInterfaces.IFieldEdit previousSpontaneousAbortions,
LORLANIX.ClassInterfaces.IFieldEdit previousTherapeuticAbortions
) {
            if (reproductiveCareLevel == "3" && (previousTermDeliveries.ValidateValue.Length > 0 || previousPreTermDeliveries.ValidateValue.Length > 0 || previousSpontaneousAbortions.ValidateValue.Length > 0 || previousTherapeuticAbortions.ValidateValue.Length > 0) && previousLiveBirths.ValidateValue.Length == 0) {
                messages.Create("18 05 05B"
                ,previousLiveBirths,previousTermDeliveries,previousPreTermDeliveries,previousSpontaneousAbortions,previousTherapeuticAbortions);
            } else {
                messages.AddNotApplicableMessageKey("18 05 05B");
           }
        }
    /// <summary>
    /// The level "4" rules repeat the level 3 range checks under new suffixes, and only the
    /// care-level string differs. For example, 21 at level 4 raises 18 01 05C, while the same 21 at
    /// level 3 raises 18 01 05A.
    /// </summary>
    public override void PreviousTermDeliveries_18_01_05_C(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousTermDeliveries)
        {
            int previousTermDeliveries9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
            // The range is 0 to 20 inclusive, with 99 exempt. -1 and 21 are flagged, while 0, 20
            // and 99 are not.
            if (reproductiveCareLevel == "4" && (previousTermDeliveries9Int < 0 || previousTermDeliveries9Int > 20) && previousTermDeliveries9Int != 99)
            {
                messages.Create("18 01 05C"
                , previousTermDeliveries);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 01 05C");
            }
        }
    /// <summary>
    /// Level 4 term-delivery rule with the 0 to 9 limit. A value of 10 raises 18 01 04B but passes
    /// 18 01 05C.
    /// </summary>
    public override void PreviousTermDeliveries_18_01_04_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousTermDeliveries)
        {
            int previousTermDeliveries9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousTermDeliveries.ValidateValue);
            if (reproductiveCareLevel == "4" && (previousTermDeliveries9Int < 0 || previousTermDeliveries9Int > 9) && previousTermDeliveries9Int != 99)
            {
                messages.Create("18 01 04B"
                , previousTermDeliveries);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 01 04B");
            }
        }
    /// <summary>
    /// Level 4 range rule for pre-term deliveries: 0 to 20, or 99.
    /// </summary>
    public override void PreviousPreTermDeliveries_18_02_05_C(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousPreTermDeliveries)
        {
            int previousPreTermDeliveries9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
            if (reproductiveCareLevel == "4" && (previousPreTermDeliveries9Int < 0 || previousPreTermDeliveries9Int > 20) && previousPreTermDeliveries9Int != 99)
            {
                messages.Create("18 02 05C"
                , previousPreTermDeliveries);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 02 05C");
            }
        }
    /// <summary>
    /// Level 4 pre-term rule with the 0 to 9 limit.
    /// </summary>
    public override void PreviousPreTermDeliveries_18_02_04_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousPreTermDeliveries)
        {
            int previousPreTermDeliveries9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousPreTermDeliveries.ValidateValue);
            if (reproductiveCareLevel == "4" && (previousPreTermDeliveries9Int < 0 || previousPreTermDeliveries9Int > 9) && previousPreTermDeliveries9Int != 99)
            {
                messages.Create("18 02 04B"
                , previousPreTermDeliveries);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 02 04B");
            }
        }
    /// <summary>
    /// Level 4 range rule for spontaneous abortions: 0 to 20, or 99.
    /// </summary>
    public override void PreviousSpontaneousAbortions_18_03_05_C(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousSpontaneousAbortions)
        {
            int previousSpontaneousAbortions9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
            if (reproductiveCareLevel == "4" && (previousSpontaneousAbortions9Int < 0 || previousSpontaneousAbortions9Int > 20) && previousSpontaneousAbortions9Int != 99)
            {
                messages.Create("18 03 05C"
                , previousSpontaneousAbortions);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 03 05C");
            }
        }
    /// <summary>
    /// Level 4 spontaneous-abortion rule with the 0 to 9 limit, keyed 18 03 53B to pair with 18 03
    /// 53A at level 3.
    /// </summary>
    public override void PreviousSpontaneousAbortions_18_03_53_B(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousSpontaneousAbortions)
        {
            int previousSpontaneousAbortions9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousSpontaneousAbortions.ValidateValue);
            if (reproductiveCareLevel == "4" && (previousSpontaneousAbortions9Int < 0 || previousSpontaneousAbortions9Int > 9) && previousSpontaneousAbortions9Int != 99)
            {
                messages.Create("18 03 53B"
                , previousSpontaneousAbortions);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 03 53B");
            }
        }
    /// <summary>
    /// Level 4 range rule for therapeutic abortions: 0 to 20, or 99. For example, 30 raises 18 04
    /// 05C and 5 does not.
    /// </summary>
    public override void PreviousTherapeuticAbortions_18_04_05_C(LORLANIX.ClassInterfaces.IMessages messages,string reproductiveCareLevel,LORLANIX.ClassInterfaces.IFieldEdit previousTherapeuticAbortions)
        {
            int previousTherapeuticAbortions9Int = LORLANIX.Common.cCommonMethods.ParseInteger(previousTherapeuticAbortions.ValidateValue);
            if (reproductiveCareLevel == "4" && (previousTherapeuticAbortions9Int < 0 || previousTherapeuticAbortions9Int > 20) && previousTherapeuticAbortions9Int != 99)
            {
                messages.Create("18 04 05C"
                , previousTherapeuticAbortions);
            }
            else
            {
                messages.AddNotApplicableMessageKey("18 04 05C");
            }
        }
}
}
