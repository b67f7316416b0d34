/*
 * Validates the referral date through the method set for the record's fiscal year and adds its
 * outcome to the shared results.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ReferralDateState : cState
    {
        public NACRS_ReferralDateState(IModule module, Boolean externalOccurrence) : base(module, "FK30304", externalOccurrence)
        {            
        }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The check receives the module ID and the unconverted coder ID setting, in that
            // order, and no field values.
            IStateResult oStateResult = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ReferralDate(Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.REC_CODER_ID]);

            stateResults.Include(oStateResult);
        }
    }
}
