/*
 * Passes three project field keys to the shared occurrence header count helper, which decides how
 * each key is used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetProjectOccCount : cFunction
    {
        #region Entry Points

        public IRRS_LTC_SetProjectOccCount(IModule module) : base(module, "IRRS_LTC_SetProjectOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK704204" , "FK704203", "FK704202");
        }
        #endregion Entry Points
    }
}
