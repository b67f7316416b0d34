/*
 * Validates one item under the key "FK700806". The record's fiscal year selects the state methods
 * object, and that object's check result is handed to stateResults.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_RH_Setting_IntellectualDisab : cState
    {

        #region IRRS_LTC_RH_Setting_IntellectualDisab (module, external-occurence)
        public IRRS_LTC_RH_Setting_IntellectualDisab(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700806.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RH_Setting_IntellectualDisab (module, external-occurence)
        #endregion

        #region IRRS_LTC_RH_Setting_IntellectualDisab (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // With a null methods object, the conditional access yields null, and Include receives
            // that null unchanged.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iB5d_RH_Setting_IntellectualDisab(Module));

        }
        #endregion
    }

}
