/*
 * When the occurrence number is above zero and FK201111 at occurrence 1 is "8", writes 26599 into
 * FK201112 at occurrence 1, with checks at Disable during the write.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_G1eA : cFunction
    {
        public CCRS_Default_G1eA(IModule module)
            : base(module, "CCRS_Default_G1eA")
        {
            // Order 86 sits between G1dA's 87 and G1fA's 85.
            Order = 86;
        }

        public override void Execute(int occurrenceNumber)
        {
            //if 89: at least 1 occurrence above this column
            if (occurrenceNumber > 0 && Module.Fields["FK201111"].FieldElements[1][eFieldValueKey.System] == "8")
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201112"].FieldElements[1][eFieldValueKey.System] = "26599";
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
