/*
 * Fills two first-occurrence fields from others: a date copied from FK700005, and a label built
 * from FK700111's display text.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetLookUpValues : cFunction
    {
        #region Entry Points

        public IRRS_LTC_SetLookUpValues(IModule module) : base(module, "IRRS_LTC_SetLookUpValues") { }

        public override void Execute(int occurrenceNumber)
        {
            // FK700106 is updated only when FK700005 holds a date; otherwise it keeps its old
            // value.
            if (cCommonMethods.IsDate(Module.Fields["FK700005"].FieldElements[1][eFieldValueKey.System]))
            {
                Module.Fields["FK700106"].FieldElements[1][eFieldValueKey.System] =
                    Module.Fields["FK700005"].FieldElements[1][eFieldValueKey.System];
            }

            // The label is the display text followed by ": IRRS " with a trailing space, so "ABC"
            // gives "ABC: IRRS ".
            if (Module.Fields["FK700111"].FieldElements[1][eFieldValueKey.Display].Length > 0)
            {
                Module.Fields["FK700107"].FieldElements[1][eFieldValueKey.System] =
                    Module.Fields["FK700111"].FieldElements[1][eFieldValueKey.Display] + ": IRRS ";
            }
        }
        #endregion Entry Points
    }
}
