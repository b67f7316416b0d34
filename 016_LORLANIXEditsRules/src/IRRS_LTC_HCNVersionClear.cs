/*
 * Empties FK700303 when the status in FK700302 is "1" or "2".
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_HCNVersionClear : cFunction
    {
        #region Entry Points

        public IRRS_LTC_HCNVersionClear(IModule module) : base(module, "IRRS_LTC_HCNVersionClear")
        { }

        public override void Execute(int occurrenceNumber)
        {
            string status = Module.Fields["FK700302"].FieldElements[1][eFieldValueKey.System];

            // Only the exact strings "1" and "2" match; any other value, including empty, leaves
            // FK700303 as it is.
            if (status == "1" || status == "2")
            {
                Module.Fields["FK700303"].FieldElements[1][eFieldValueKey.System] = "";
            }
        }
        #endregion Entry Points

    }
}
