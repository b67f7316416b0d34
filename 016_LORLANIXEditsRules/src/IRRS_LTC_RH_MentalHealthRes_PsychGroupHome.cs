/*
 * Ties the rule view key "FK700804" to one check. Validate gets the state methods for the record's
 * fiscal year, runs the check on the module and includes its result, adding no conditions of its
 * own.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_RH_MentalHealthRes_PsychGroupHome : cState
    {

        #region IRRS_LTC_RH_MentalHealthRes_PsychGroupHome (module, external-occurence)
        public IRRS_LTC_RH_MentalHealthRes_PsychGroupHome(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700804.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RH_MentalHealthRes_PsychGroupHome (module, external-occurence)
        #endregion

        #region IRRS_LTC_RH_MentalHealthRes_PsychGroupHome (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Include gets the check's return value directly, or null when the factory produced no
            // methods object.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iB5e_RH_MentalHealthRes_PsychGroupHome(Module));

        }
        #endregion
    }
}
