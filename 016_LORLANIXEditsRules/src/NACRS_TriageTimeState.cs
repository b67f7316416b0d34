/*
 * Validates the triage time through the fiscal-year method set, using the service level and three
 * related field values, then includes the outcome.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageTimeState : cState
    {
        public NACRS_TriageTimeState(IModule module, Boolean externalOccurrence) : base(module, "FK30207", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Order: service level, FK30417, FK30409, then FK30206, the triage date rule's key, so
            // date and time each receive the other's value.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_TriageTime(Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_SERVICE_LEVEL], Module.Fields["FK30417"].FieldEdit(1), Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30206"].FieldEdit(1));

            stateResults.Include(oStateResult);
        }
    }
}
