/*
 * Validates the ambulance arrival date by gathering record status bits, the coder ID and related
 * field values, passing them to the fiscal-year method set and including the outcome.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceArrivalDateState : cState
    {
        public NACRS_AmbulanceArrivalDateState(IModule module, Boolean externalOccurrence) : base(module, "FK30214", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Argument order matters: abstract status, service level, FK30202 (the admit-ambulance
            // rule's key), FK30215 (the arrival time rule's key), coder ID, FK30417, then this
            // rule's own FK30214 value last, each field read with FieldEdit(1).
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_AmbulanceArrivalDate(Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_ABSTRACT_STATUS], Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_SERVICE_LEVEL], Module.Fields["FK30202"].FieldEdit(1), Module.Fields["FK30215"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.REC_CODER_ID], Module.Fields["FK30417"].FieldEdit(1), Module.Fields["FK30214"].FieldEdit(1));

            stateResults.Include(oStateResult);
        }
    }
}
