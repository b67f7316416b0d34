/*
 * Sets the six fields FK201912 through FK201917 at occurrence 1 to "0", with checks at Disable
 * around the writes. This happens when FK201902 at occurrence 1 is "0" and the occurrence number
 * is above zero, or when FK201902 is empty.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_Default_O1 : cFunction
    {
        public CCRS_Default_O1(IModule module)
            : base(module, "CCRS_Default_O1")
        {
            Order = 82;
        }

        /// <summary>
        /// Because of how the condition is grouped, the empty-value case ignores the occurrence
        /// number: a call with 0 still writes the six zeros when FK201902 is empty.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            //if 89: at least 1 occurrence above this column and A17=No or Unknown
            if ((occurrenceNumber > 0 && Module.Fields["FK201902"].FieldElements[1][eFieldValueKey.System] == "0")
                || Module.Fields["FK201902"].FieldElements[1][eFieldValueKey.System] == "")
            {
                Module.Fields.SuspendChecks(eSuspendLevel.Disable);
                Module.Fields["FK201912"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK201913"].FieldElements[1][eFieldValueKey.System] = "0";

                Module.Fields["FK201914"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK201915"].FieldElements[1][eFieldValueKey.System] = "0";

                Module.Fields["FK201916"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields["FK201917"].FieldElements[1][eFieldValueKey.System] = "0";
                Module.Fields.SuspendChecks(eSuspendLevel.Off);
            }
        }
    }
}
