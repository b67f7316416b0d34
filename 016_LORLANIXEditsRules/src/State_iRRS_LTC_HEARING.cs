/*
 * Defines two states for the keys FK701152 and FK701153, calling the iD3a and iD3b checks. Each
 * Validate gets the state methods for the record's fiscal year, runs its check on the module and
 * passes the result, or null when the factory yields no object, to stateResults.Include.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_Hearing : cState
    {

        #region IRRS_LTC_Hearing (module, external-occurence)
        /// <summary>
        /// The key reaches cState as the string "FK701152" through ToString on the enum member.
        /// </summary>
        public IRRS_LTC_Hearing(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701152.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_Hearing (module, external-occurence)
        #endregion

        #region IRRS_LTC_Hearing (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            // The factory is called with the fiscal year from the module's record element each
            // time Validate runs.
            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iD3a_Hearing(Module));

        }
        #endregion
    }

    public class IRRS_LTC_HearingAidUsed : cState
    {

        #region IRRS_LTC_HearingAidUsed (module, external-occurence)
        /// <summary>
        /// The constructor only forwards FK701153 and externalOccurrence to the base.
        /// </summary>
        public IRRS_LTC_HearingAidUsed(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701153.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_HearingAidUsed (module, external-occurence)
        #endregion

        #region IRRS_LTC_HearingAidUsed (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // iD3b receives the whole module, and its return value is included as it is.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iD3b_HearingAidUsed(Module));

        }
        #endregion
    }
}
