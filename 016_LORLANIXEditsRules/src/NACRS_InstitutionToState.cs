/*
 * Validates the institution-to field through the fiscal-year method set, using the module ID, one
 * related field and the coder ID.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InstitutionToState : cState
    {
        public NACRS_InstitutionToState(IModule module, Boolean externalOccurrence) : base(module, "FK30303", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Arguments are the module ID, the FK30409 value read with FieldEdit(1), and the coder
            // ID setting unconverted, in that order.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_InstitutionTo(Module.ModuleElement.ModuleID, Module.Fields["FK30409"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.REC_CODER_ID]);

            stateResults.Include(oStateResult);
        }
    }
}
