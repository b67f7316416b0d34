/*
 * Defines two states for the keys FK701202 and FK701203, calling the iD4a and iD4b checks.
 * Construction only forwards the module, the key name and the flag to cState. Each Validate builds
 * the state methods for the record's fiscal year, runs its check on the module and passes the
 * result to stateResults.Include.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_Vision_AdequateLight : cState
    {

        #region IRRS_LTC_Vision_AdequateLight (module, external-occurence)
        /// <summary>
        /// cState receives "FK701202", the enum member's name.
        /// </summary>
        public IRRS_LTC_Vision_AdequateLight(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701202.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_Vision_AdequateLight (module, external-occurence)
        #endregion

        #region IRRS_LTC_Vision_AdequateLight (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory yields no object, the conditional call is skipped and null is passed
            // to Include.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iD4a_Vision_AdequateLight(Module));

        }
        #endregion
    }

    public class IRRS_LTC_Vision_ApplianceUsed : cState
    {

        #region IRRS_LTC_Vision_ApplianceUsed (module, external-occurence)
        /// <summary>
        /// Forwards FK701203 and externalOccurrence without reading either.
        /// </summary>
        public IRRS_LTC_Vision_ApplianceUsed(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701203.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_Vision_ApplianceUsed (module, external-occurence)
        #endregion

        #region IRRS_LTC_Vision_ApplianceUsed (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            // A new methods object is obtained for this validation only, using the record's
            // current fiscal year.
            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The iD4b result is added with no local condition, so any decision about it is made
            // inside the state methods.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iD4b_Vision_ApplianceUsed(Module));

        }
        #endregion
    }
}
