/*
 * Validates the triage date through the fiscal-year method set, using the service level and three
 * related field values, then includes the outcome.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_TriageDateState : cState
    {
        public NACRS_TriageDateState(IModule module, Boolean externalOccurrence) : base(module, "FK30206", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Order: service level, FK30417, FK30409, then FK30207, the triage time rule's key;
            // this rule's own FK30206 value is not among the arguments.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_TriageDate(Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_SERVICE_LEVEL], Module.Fields["FK30417"].FieldEdit(1), Module.Fields["FK30409"].FieldEdit(1), Module.Fields["FK30207"].FieldEdit(1));

            stateResults.Include(oStateResult);
        }
    }
}
