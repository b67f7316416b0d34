/*
 * Runs the coder number check for the record's fiscal year and adds its outcome to the shared
 * results collection.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_CoderNumberState : cState
    {
        public NACRS_CoderNumberState(IModule module, Boolean externalOccurrence) : base(module, "FK30021", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The coder ID record setting is passed unconverted, the same way most other rules in
            // this group pass it.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_CoderNumber(Module.ModuleElement.RecordElement[eRecordSettingKey.REC_CODER_ID]);

            stateResults.Include(oStateResult);
        }
    }
}
