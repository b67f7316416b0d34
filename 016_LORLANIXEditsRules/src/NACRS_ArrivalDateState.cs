/*
 * Runs the arrival date check chosen by the record's fiscal year and adds its outcome to the
 * shared results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ArrivalDateState : cState
    {
        public NACRS_ArrivalDateState(IModule module, Boolean externalOccurrence) : base(module, "FK30204", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The whole module is handed over, so the check reaches fields and settings through it
            // rather than through separate arguments.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ArrivalDate(Module);

            stateResults.Include(oStateResult);
        }
    }
}
