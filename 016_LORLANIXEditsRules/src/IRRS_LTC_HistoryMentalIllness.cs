/*
 * Adds the outcome of one record check to the caller's results, under the rule view key "FK700852"
 * taken from the enum member's name.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_HistoryMentalIllness : cState
    {

        #region IRRS_LTC_HistoryMentalIllness (module, external-occurence)
        public IRRS_LTC_HistoryMentalIllness(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700852.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_HistoryMentalIllness (module, external-occurence)
        #endregion

        #region IRRS_LTC_HistoryMentalIllness (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            // The methods object is requested with the record's fiscal year each time Validate
            // runs; the instance does not keep it.
            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iB7_HistoryMentalIllness(Module));

        }
        #endregion
    }
}
