/*
 * Runs the responsibility-for-payment check for the record's fiscal year and adds its outcome to
 * the shared results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ResponsibilityPaymentState : cState
    {
        public NACRS_ResponsibilityPaymentState(IModule module, Boolean externalOccurrence) : base(module, "FK30105", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The unconverted coder ID record setting is the only input; no field values are
            // passed.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ResponsibilityPayment(Module.ModuleElement.RecordElement[eRecordSettingKey.REC_CODER_ID]);

            stateResults.Include(oStateResult);
        }
    }
}
