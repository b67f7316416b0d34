/*
 * Validates the referral source through the method set for the record's fiscal year and adds its
 * outcome to the shared results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ReferralSourceState : cState
    {
        public NACRS_ReferralSourceState(IModule module, Boolean externalOccurrence) : base(module, "FK30212", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The check receives the module ID followed by the service level bits from the record
            // settings.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ReferralSource(Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.REC_BITS_SERVICE_LEVEL]);

            stateResults.Include(oStateResult);
        }
    }
}
