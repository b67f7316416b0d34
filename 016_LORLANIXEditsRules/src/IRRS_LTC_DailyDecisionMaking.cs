/*
 * Runs one assessment check for the module's record and passes its outcome to the shared results.
 * The constructor hands cState the rule view key by its enum member name, so FK700902 arrives as
 * the string "FK700902".
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_DailyDecisionMaking : cState
    {

        #region IRRS_LTC_DailyDecisionMaking (module, external-occurence)
        public IRRS_LTC_DailyDecisionMaking(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700902.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_DailyDecisionMaking (module, external-occurence)
        #endregion

        #region IRRS_LTC_DailyDecisionMaking (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IStateResult? state_result_failed = null;

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory returns null, the ?. operator skips the check, and the local keeps
            // null, which is then given to Include.
            state_result_failed = irrs_ltc_state_methods?.IRRS_LTC_iC1_DailyDecisionMaking(Module);

            stateResults.Include(state_result_failed);

        }
        #endregion
    }
}
