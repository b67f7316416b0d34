/*
 * Provides two states, each tied to one rule view key (FK701102 or FK701103) and to one check on
 * the state methods for the record's fiscal year. Validate gets the methods object from the
 * factory, runs the check on the module and passes the result to stateResults.Include.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_MakingSelfUnderstood : cState
    {

        #region IRRS_LTC_MakingSelfUnderstood (module, external-occurence)
        /// <summary>
        /// The constructor only forwards the module, the key name and the flag to cState.
        /// </summary>
        public IRRS_LTC_MakingSelfUnderstood(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701102.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_MakingSelfUnderstood (module, external-occurence)
        #endregion

        #region IRRS_LTC_MakingSelfUnderstood (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the methods object is null, Include receives null as its value.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iD1_MakingSelfUnderstood(Module));

        }
        #endregion
    }

    public class IRRS_LTC_AbilityToUnderstandOthers : cState
    {

        #region IRRS_LTC_AbilityToUnderstandOthers (module, external-occurence)
        /// <summary>
        /// Forwards the key FK701103 by its enum member name, together with externalOccurrence.
        /// </summary>
        public IRRS_LTC_AbilityToUnderstandOthers(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701103.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_AbilityToUnderstandOthers (module, external-occurence)
        #endregion

        #region IRRS_LTC_AbilityToUnderstandOthers (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            // The methods object is created for this call only and is not kept on the instance.
            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iD2_AbilityToUnderstandOthers(Module));

        }
        #endregion
    }
}
