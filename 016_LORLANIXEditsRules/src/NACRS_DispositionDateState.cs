/*
 * Validates the disposition date through the fiscal-year method set, using record status bits and
 * one related field, then includes the outcome.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_DispositionDateState : cState
    {
        public NACRS_DispositionDateState(IModule module, Boolean externalOccurrence) : base(module, "FK30305", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Arguments are the service level bits, the code status bits and the FK30306 field
            // value read with FieldEdit(1), in that order.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_DispositionDate(Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_SERVICE_LEVEL], Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_CODE_STATUS], Module.Fields["FK30306"].FieldEdit(1));

            stateResults.Include(oStateResult);
        }
    }
}
