/*
 * Passes three field keys to the shared occurrence header count helper; how each is used is
 * decided by cSetOccurrenceHeaderCount.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetDiagnosisOccCount : cFunction
    {
        #region Entry Points

        public IRRS_LTC_SetDiagnosisOccCount(IModule module) : base(module, "IRRS_LTC_SetDiagnosisOccCount") { }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK702154", "FK702153", "FK702152");
        }
        #endregion Entry Points
    }
}
