/*
 * Runs the chart number check for the record's fiscal year and adds its outcome to the shared
 * results collection.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ChartNumberState : cState
    {
        public NACRS_ChartNumberState(IModule module, Boolean externalOccurrence) : base(module, "FK30022", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The module's IsProfile flag is the only input, so profile and non-profile modules
            // can reach different outcomes.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ChartNumber(Module.ModuleElement.IsProfile);

            stateResults.Include(oStateResult);
        }
    }
}
