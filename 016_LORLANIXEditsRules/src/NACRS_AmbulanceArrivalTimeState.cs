/*
 * Validates the ambulance arrival time by gathering record status bits, the coder ID and related
 * field values, passing them to the fiscal-year method set and including the outcome.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_AmbulanceArrivalTimeState : cState
    {
        public NACRS_AmbulanceArrivalTimeState(IModule module, Boolean externalOccurrence) : base(module, "FK30215", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The order mirrors the arrival date rule: abstract status, service level, FK30202,
            // then FK30214 (the arrival date rule's key) in the sibling slot, coder ID, FK30417,
            // and this rule's own FK30215 value last.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_AmbulanceArrivalTime(Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_ABSTRACT_STATUS], Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_SERVICE_LEVEL], Module.Fields["FK30202"].FieldEdit(1), Module.Fields["FK30214"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.REC_CODER_ID], Module.Fields["FK30417"].FieldEdit(1), Module.Fields["FK30215"].FieldEdit(1));

            stateResults.Include(oStateResult);
        }
    }
}
