/*
 * Builds a text for FK2040114 by joining FK2040107's description with the system values of
 * FK2040110 and FK2040111, separated by ' - '.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class VOL_SetLookUpValues : cFunction
    {
        public VOL_SetLookUpValues(IModule module)
            : base(module, "VOL_SetLookUpValues")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // This runs only when FK2040107 has a non-empty description, and otherwise FK2040114
            // keeps its old value. For example, 'Box', '3' and '7' give 'Box - 3 - 7'.
            if (Module.Fields["FK2040107"].FieldElements[1][eFieldValueKey.Description].Length > 0)
            {
                Module.Fields["FK2040114"].FieldElements[1][eFieldValueKey.System] =
                    Module.Fields["FK2040107"].FieldElements[1][eFieldValueKey.Description] + " - " +
                        Module.Fields["FK2040110"].FieldElements[1][eFieldValueKey.System] + " - " +
                            Module.Fields["FK2040111"].FieldElements[1][eFieldValueKey.System];
            }
        }
    }
}
