/*
 * Validates the triage level through the fiscal-year method set, using the service level and three
 * field values, then includes the outcome.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageLevelState : cState
    {
        public NACRS_TriageLevelState(IModule module, Boolean externalOccurrence) : base(module, "FK30209", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Order: service level, FK30417, FK30409, then this rule's own FK30209 value last,
            // each field read with FieldEdit(1).
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_TriageLevel(Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_SERVICE_LEVEL], Module.Fields["FK30417"].FieldEdit(1), Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30209"].FieldEdit(1));

            stateResults.Include(oStateResult);
        }
    }
}
