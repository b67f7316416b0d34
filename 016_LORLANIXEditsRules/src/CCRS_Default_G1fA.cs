/*
 * When the occurrence number is above zero and FK201113 at occurrence 1 is "8", writes 26599 into
 * FK201114 at occurrence 1, with checks at Disable during the write.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_G1fA : cFunction
    {
        public CCRS_Default_G1fA(IModule module)
            : base(module, "CCRS_Default_G1fA")
        {
            // Order 85 sits between G1eA's 86 and G1gA's 84.
            Order = 85;
        }

        public override void Execute(int occurrenceNumber)
        {
            //if 89: at least 1 occurrence above this column
            if (occurrenceNumber > 0 && Module.Fields["FK201113"].FieldElements[1][eFieldValueKey.System] == "8")
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201114"].FieldElements[1][eFieldValueKey.System] = "26599";
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
