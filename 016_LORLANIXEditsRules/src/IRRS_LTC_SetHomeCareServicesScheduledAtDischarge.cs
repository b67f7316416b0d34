/*
 * In the CurrentIRRS_06 module only, sets FK703404 to "335121" when FK703403 shows a value and its
 * system code is "exp" or "GACH".
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetHomeCareServicesScheduledAtDischarge : cFunction
    {
        #region Entry Points

        public IRRS_LTC_SetHomeCareServicesScheduledAtDischarge(IModule module) : base(module, "SetHomeCareServicesScheduledAtDischarge_DT") { }

        public override void Execute(int occurrenceNumber)
        {
            // Every other module returns without change.
            if (Module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_06)
            {
                return;
            }

            // A blank display means nothing is selected, so FK703404 is left as it is.
            if (Module.Fields["FK703403"].FieldElements[1][eFieldValueKey.Display].Length > 0)
            {
                // The comparison is exact and case-sensitive; any other code leaves FK703404
                // unchanged.
                if (Module.Fields["FK703403"].FieldElements[1][eFieldValueKey.System] == "exp" || Module.Fields["FK703403"].FieldElements[1][eFieldValueKey.System] == "GACH")
                {
                    Module.Fields["FK703404"].FieldElements[1][eFieldValueKey.System] = "335121";
                }
            }
        }
        #endregion Entry Points

    }
}
