/*
 * Runs the birth date check chosen by the record's fiscal year and adds its outcome to the shared
 * results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_BirthDateState : cState
    {
        public NACRS_BirthDateState(IModule module, Boolean externalOccurrence) : base(module, "FK30109", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // No arguments are passed; a null method set for the year makes the result null before
            // Include.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_BirthDate();

            stateResults.Include(oStateResult);
        }
    }
}
