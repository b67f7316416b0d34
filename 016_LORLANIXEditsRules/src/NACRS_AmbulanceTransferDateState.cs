/*
 * Validates the ambulance transfer date by collecting status bits, the coder ID and related field
 * values, passing them to the fiscal-year method set and including the outcome.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceTransferDateState : cState
    {
        public NACRS_AmbulanceTransferDateState(IModule module, Boolean externalOccurrence) : base(module, "FK30216", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Order: abstract status, service level, FK30217 (the transfer time rule's key), coder
            // ID, FK30417, FK30202 (the admit-ambulance key), then own FK30216 last; unlike the
            // arrival rules, FK30202 comes after FK30417 here.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_AmbulanceTransferDate(Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_ABSTRACT_STATUS], Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_SERVICE_LEVEL], Module.Fields["FK30217"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.REC_CODER_ID], Module.Fields["FK30417"].FieldEdit(1), Module.Fields["FK30202"].FieldEdit(1), Module.Fields["FK30216"].FieldEdit(1));

            stateResults.Include(oStateResult);
        }
    }
}
