/*
 * Validates the ambulance transfer time by collecting status bits, the coder ID and related field
 * values, passing them to the fiscal-year method set and including the outcome.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceTransferTimeState : cState
    {
        public NACRS_AmbulanceTransferTimeState(IModule module, Boolean externalOccurrence) : base(module, "FK30217", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Same order as the transfer date rule, with FK30216 (the transfer date rule's key) in
            // the sibling slot and this rule's own FK30217 value last.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_AmbulanceTransferTime(Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_ABSTRACT_STATUS], Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_SERVICE_LEVEL], Module.Fields["FK30216"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.REC_CODER_ID], Module.Fields["FK30417"].FieldEdit(1), Module.Fields["FK30202"].FieldEdit(1), Module.Fields["FK30217"].FieldEdit(1));

            stateResults.Include(oStateResult);
        }
    }
}
