/*
 * Passes the module and three fixed field keys to cSetOccurrenceHeaderCount, ignoring the
 * occurrence number, so each call repeats the same update.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class NACRS_SetDischargeDiagnosisOccCount : cFunction
    {
        public NACRS_SetDischargeDiagnosisOccCount(IModule module) : base(module, "NACRS_SetDischDiagOccCount")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            cSetOccurrenceHeaderCount.Execute(Module, "FK31703", "FK31702", "FK31704");
        }
    }
}
