/*
 * Checks the health card version through the fiscal-year method set and adds the outcome to the
 * shared results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_HCNVersionState : cState
    {
        public NACRS_HCNVersionState(IModule module, Boolean externalOccurrence) : base(module, "FK30103", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The check gets the FK30104 value, the key of the HCN province rule, read with
            // FieldEdit(1), so the version is judged against that province.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_HCNVersion(Module.Fields["FK30104"].FieldEdit(1));

            stateResults.Include(oStateResult);
        }
    }
}
