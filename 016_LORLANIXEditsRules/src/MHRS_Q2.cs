/*
 * Unlike most rules here, Validate passes the module, stateResults and occurrence number into the
 * fiscal-year handler's Q2 check, which records results itself; with no handler, the call is
 * skipped entirely.
 */
using System.IO;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_Q2 : cState
    {
        public MHRS_Q2(IModule module, bool externalOccurrence = false)
            : base(module, "FK302294", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            MHRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.MHRS_Q2_DSM5Code(
                Module, stateResults, occurrenceNumber);
        }
    }
}
