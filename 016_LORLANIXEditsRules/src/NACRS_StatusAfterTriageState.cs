/*
 * Runs the status-after-triage check for the record's fiscal year and adds its outcome to the
 * shared results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_StatusAfterTriageState : cState
    {
        public NACRS_StatusAfterTriageState(IModule module, Boolean externalOccurrence) : base(module, "FK30218", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The service level bits from the record settings are the only input; no field values
            // are passed.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_StatusAfterTriage(Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_SERVICE_LEVEL]);

            stateResults.Include(oStateResult);
        }
    }
}
