/*
 * Runs the health card province check for the record's fiscal year and adds its outcome to the
 * shared results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_HCNProvinceState : cState
    {
        public NACRS_HCNProvinceState(IModule module, Boolean externalOccurrence) : base(module, "FK30104", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // No arguments are passed; the HCN version rule reads this rule's FK30104 value as its
            // own input.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_HCNProvince();

            stateResults.Include(oStateResult);
        }
    }
}
