/*
 * Runs the registration date check for the record's fiscal year and adds its outcome to the shared
 * results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RegistrationDateState : cState
    {
        public NACRS_RegistrationDateState(IModule module, Boolean externalOccurrence) : base(module, "FK30210", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The module's IsProfile flag is the only input, so profile and non-profile modules
            // can reach different outcomes.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_RegistrationDate(Module.ModuleElement.IsProfile);

            stateResults.Include(oStateResult);
        }
    }
}
