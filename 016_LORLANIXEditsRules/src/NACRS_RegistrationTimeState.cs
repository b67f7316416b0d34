/*
 * Runs the registration time check for the record's fiscal year and adds its outcome to the shared
 * results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RegistrationTimeState : cState
    {
        public NACRS_RegistrationTimeState(IModule module, Boolean externalOccurrence) : base(module, "FK30211", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The check gets the IsProfile flag and the unconverted coder ID setting, in that
            // order; the date rule passes only the flag.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_RegistrationTime(Module.ModuleElement.IsProfile, Module.ModuleElement.RecordElement[eRecordSettingKey.REC_CODER_ID]);

            stateResults.Include(oStateResult);
        }
    }
}
