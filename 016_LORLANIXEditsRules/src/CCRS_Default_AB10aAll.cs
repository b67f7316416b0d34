/*
 * When the occurrence number is above zero and FK200332 at occurrence 1 is exactly "1", sets
 * FK200333 through FK200337 at occurrence 1 to 26407.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_AB10aAll : cFunction
    {
        public CCRS_Default_AB10aAll(IModule module)
            : base(module, "CCRS_Default_AB10aAll")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            //if 89: at least 1 occurrence above this column
            if (occurrenceNumber > 0
                && Module.Fields["FK200332"].FieldElements[1][eFieldValueKey.System] == "1")
            {
                // Existing values are overwritten, and checks are not suspended around these five
                // writes.
                Module.Fields["FK200333"].FieldElements[1][eFieldValueKey.System] = "26407";
                Module.Fields["FK200334"].FieldElements[1][eFieldValueKey.System] = "26407";
                Module.Fields["FK200335"].FieldElements[1][eFieldValueKey.System] = "26407";
                Module.Fields["FK200336"].FieldElements[1][eFieldValueKey.System] = "26407";
                Module.Fields["FK200337"].FieldElements[1][eFieldValueKey.System] = "26407";
            }
        }
    }
}
