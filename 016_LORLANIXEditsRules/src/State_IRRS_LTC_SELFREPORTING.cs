/*
 * Defines three states, bound to the keys FK701352, FK701353 and FK701354 and to the iE2a, iE2b
 * and iE2c checks on the state methods for the record's fiscal year. In each, the constructor only
 * forwards the module, the key name and the externalOccurrence flag to cState. Validate gets the
 * methods object from the factory, runs the check on the module and passes the result to
 * stateResults.Include.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SelfRep_LittleInterest : cState
    {

        #region IRRS_LTC_SelfRep_LittleInterest (module, external-occurence)
        /// <summary>
        /// cState receives the text "FK701352", the name of the enum member.
        /// </summary>
        public IRRS_LTC_SelfRep_LittleInterest(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701352.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_SelfRep_LittleInterest (module, external-occurence)
        #endregion

        #region IRRS_LTC_SelfRep_LittleInterest (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory returns null, the check is skipped and Include gets null.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE2a_SelfRep_LittleInterest(Module));

        }
        #endregion
    }

    public class IRRS_LTC_SelfRep_Anxious : cState
    {

        #region IRRS_LTC_SelfRep_Anxious (module, external-occurence)
        /// <summary>
        /// Forwards FK701353 and externalOccurrence without using either in this class.
        /// </summary>
        public IRRS_LTC_SelfRep_Anxious(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701353.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_SelfRep_Anxious (module, external-occurence)
        #endregion

        #region IRRS_LTC_SelfRep_Anxious (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The iE2b result is included as it is; this class adds no condition of its own.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE2b_SelfRep_Anxious(Module));

        }
        #endregion
    }

    public class IRRS_LTC_SelfRep_SadDepressed : cState
    {

        #region IRRS_LTC_SelfRep_SadDepressed (module, external-occurence)
        /// <summary>
        /// Registers under FK701354, the last key of the three.
        /// </summary>
        public IRRS_LTC_SelfRep_SadDepressed(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701354.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_SelfRep_SadDepressed (module, external-occurence)
        #endregion

        #region IRRS_LTC_SelfRep_SadDepressed (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            // A new methods object is requested with the record's fiscal year on each validation
            // and is not kept.
            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE2c_SelfRep_SadDepressed(Module));

        }
        #endregion
    }
}
