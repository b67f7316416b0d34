/*
 * When the occurrence number is above zero and FK201115 at occurrence 1 is "8", writes 26599 into
 * FK201116 at occurrence 1, with checks at Disable during the write.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_G1gA : cFunction
    {
        public CCRS_Default_G1gA(IModule module)
            : base(module, "CCRS_Default_G1gA")
        {
            // Order 84 is the lowest of the four G1 defaults.
            Order = 84;
        }

        public override void Execute(int occurrenceNumber)
        {
            //if 89: at least 1 occurrence above this column
            if (occurrenceNumber > 0 && Module.Fields["FK201115"].FieldElements[1][eFieldValueKey.System] == "8")
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201116"].FieldElements[1][eFieldValueKey.System] = "26599";
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
