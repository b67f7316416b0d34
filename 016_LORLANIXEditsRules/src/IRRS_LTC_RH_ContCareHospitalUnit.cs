/*
 * Registers under the rule view key "FK700807". On validation it forwards the module to the check
 * for the record's fiscal year and includes whatever result comes back.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_RH_ContCareHospitalUnit : cState
    {

        #region IRRS_LTC_RH_ContCareHospitalUnit (module, external-occurence)
        public IRRS_LTC_RH_ContCareHospitalUnit(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700807.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RH_ContCareHospitalUnit (module, external-occurence)
        #endregion

        #region IRRS_LTC_RH_ContCareHospitalUnit (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            // The factory's only input is the fiscal year read through
            // Module.ModuleElement.RecordElement.
            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The check receives the whole module rather than single fields.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_caB5h_RH_ContCareHospitalUnit(Module));

        }
        #endregion
    }
}
