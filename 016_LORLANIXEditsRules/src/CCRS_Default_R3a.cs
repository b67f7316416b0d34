/*
 * When the occurrence number is above zero and FK202221 at occurrence 1 is "10" or "11", clears
 * FK202222 at occurrence 1 to an empty string.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_R3a : cFunction
    {
        public CCRS_Default_R3a(IModule module)
            : base(module, "CCRS_Default_R3a")
        {
            Order = 81;
        }

        public override void Execute(int occurrenceNumber)
        {
            //if 89: at least 1 occurrence above this column
            if (occurrenceNumber > 0)
            {
                if (Module.Fields["FK202221"].FieldElements[1][eFieldValueKey.System] == "10" || Module.Fields["FK202221"].FieldElements[1][eFieldValueKey.System] == "11")
                {
                    // Checks are not suspended for this write, and any other FK202221 value leaves
                    // FK202222 untouched.
                    Module.Fields["FK202222"].FieldElements[1][eFieldValueKey.System] = "";
                }
            }
        }
    }
}
