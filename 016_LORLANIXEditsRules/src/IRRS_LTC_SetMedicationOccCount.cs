/*
 * Passes three medication field keys to the shared occurrence header count helper, which decides
 * how each key is used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetMedicationOccCount : cFunction
    {
        #region Entry Points

        public IRRS_LTC_SetMedicationOccCount(IModule module) : base(module, "IRRS_LTC_SetMedicationOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK702811", "FK702803", "FK702802");
        }
        #endregion Entry Points
    }
}
