/*
 * Checks the birth-date-estimated flag through the fiscal-year method set and adds the outcome to
 * the shared results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_BirthDateEstimatedState : cState
    {
        public NACRS_BirthDateEstimatedState(IModule module, Boolean externalOccurrence) : base(module, "FK30110", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The check gets the FK30109 value, the key used by the birth date rule, read with
            // FieldEdit(1), so the flag is judged against that date.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_BirthDateEstimated(Module.Fields["FK30109"].FieldEdit(1));

            stateResults.Include(oStateResult);
        }
    }
}
