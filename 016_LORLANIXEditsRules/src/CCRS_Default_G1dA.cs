/*
 * When the occurrence number is above zero and FK201109 at occurrence 1 is "8", writes 26599 into
 * FK201110 at occurrence 1, with checks at Disable during the write.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_G1dA : cFunction
    {
        public CCRS_Default_G1dA(IModule module)
            : base(module, "CCRS_Default_G1dA")
        {
            // The four G1 defaults take Order 87, 86, 85 and 84 in turn.
            Order = 87;
        }

        public override void Execute(int occurrenceNumber)
        {
            //if 89: at least 1 occurrence above this column
            if (occurrenceNumber > 0 && Module.Fields["FK201109"].FieldElements[1][eFieldValueKey.System] == "8")
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201110"].FieldElements[1][eFieldValueKey.System] = "26599";
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
