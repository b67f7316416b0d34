/*
 * Runs the postal code check chosen by the record's fiscal year and adds its outcome to the shared
 * results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_PostalCodeState : cState
    {
        public NACRS_PostalCodeState(IModule module, Boolean externalOccurrence) : base(module, "FK30106", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // No arguments are passed; a null method set for the year makes the result null before
            // Include.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_PostalCode();

            stateResults.Include(oStateResult);
        }
    }
}
