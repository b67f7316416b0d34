/*
 * Gives a detail occurrence the next FK2070404 number when it has none. Only a blank System value,
 * empty or all spaces, triggers numbering. The new number is one more than the largest System
 * value among element 1 and the other occurrences, and it is written to the Display value rather
 * than the System value.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DEF_SetDetailNumber : cFunction
    {
        public DEF_SetDetailNumber(LORLANIX.ClassInterfaces.IModule module) : base(module, "DEF_HoldDays") {}
        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                SetDetailNumber(occurrenceNumber);
            }
        }

        private void SetDetailNumber(int occurrenceNumber)
        {
            long maxNumber = Common.cCommonMethods.ParseLong(Module.Fields["FK2070404"].FieldElements[1][eFieldValueKey.System]);
            if (Module.Fields["FK2070404"].FieldElements[occurrenceNumber][eFieldValueKey.System].Trim().Length == 0)
            {
                // Example: System values "2", "5" and blank, with occurrence 3. The maximum starts
                // at 2 from element 1, rises to 5 at element 2, and element 3 is skipped, so "6"
                // is written.
                for (int deficiencyIdx = 1; deficiencyIdx <= Module.Fields["FK2070404"].FieldEdits().Count; deficiencyIdx++)
                {
                    if (deficiencyIdx != occurrenceNumber)
                    {
                        long currentNumber = Common.cCommonMethods.ParseLong(Module.Fields["FK2070404"].FieldElements[deficiencyIdx][eFieldValueKey.System]);
                        if (currentNumber > maxNumber)
                        {
                            maxNumber = currentNumber;
                        }
                    }
                }
                maxNumber++;
                Module.Fields["FK2070404"].FieldElements[occurrenceNumber][eFieldValueKey.Display] = maxNumber.ToString();
            }
        }
    }
}
