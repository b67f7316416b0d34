/*
 * When the occurrence number is above zero and FK201703 through FK201706 at occurrence 1 all hold
 * "0", sets FK201712 to 26781 and FK201713 to 26791 at occurrence 1, with checks at Disable around
 * both writes.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_M2a_M2b : cFunction
    {
        public CCRS_Default_M2a_M2b(IModule module)
            : base(module, "CCRS_Default_M2a_M2b")
        {
            // Order 83 is shared with the Y1 and Y3 medication defaults.
            Order = 83;
        }

        /// <summary>
        /// An empty value in any of the four fields fails its "0" test, so nothing is written until
        /// all four are filled with 0.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            //if no opioids have been administered; default M2a to No
            if (occurrenceNumber > 0
                && Module.Fields["FK201703"].FieldElements[1][eFieldValueKey.System] == "0"
                && Module.Fields["FK201704"].FieldElements[1][eFieldValueKey.System] == "0"
                && Module.Fields["FK201705"].FieldElements[1][eFieldValueKey.System] == "0"
                && Module.Fields["FK201706"].FieldElements[1][eFieldValueKey.System] == "0")
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201712"].FieldElements[1][eFieldValueKey.System] = "26781";
                Module.Fields["FK201713"].FieldElements[1][eFieldValueKey.System] = "26791";
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
