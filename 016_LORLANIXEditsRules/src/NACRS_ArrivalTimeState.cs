/*
 * Runs the arrival time check chosen by the record's fiscal year and adds its outcome to the
 * shared results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ArrivalTimeState : cState
    {
        public NACRS_ArrivalTimeState(IModule module, Boolean externalOccurrence) : base(module, "FK30205", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // As with the arrival date rule, the whole module is passed instead of individual
            // field values.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ArrivalTime(Module);

            stateResults.Include(oStateResult);
        }
    }
}
