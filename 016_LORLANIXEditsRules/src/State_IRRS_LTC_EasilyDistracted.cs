/*
 * Defines five states, each bound to one rule view key (FK701002, FK701003, FK701004, FK701052 or
 * FK701053) and to one check on the state methods for the record's fiscal year. They all follow
 * the same flow: the constructor passes the key name and the externalOccurrence flag to cState.
 * Validate then gets a methods object from the factory, runs that class's check on the module and
 * passes the result to stateResults.Include.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_EasilyDistracted : cState
    {

        #region IRRS_LTC_EasilyDistracted (module, external-occurence)
        public IRRS_LTC_EasilyDistracted(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701002.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_EasilyDistracted (module, external-occurence)
        #endregion

        #region IRRS_LTC_EasilyDistracted (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The check's result goes to Include as it is; if the factory returned null, Include
            // gets null instead.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iC3a_EasilyDistracted(Module));

        }
        #endregion
    }

    public class IRRS_LTC_DisorgSpeechEpisodes : cState
    {

        #region IRRS_LTC_DisorgSpeechEpisodes (module, external-occurence)
        /// <summary>
        /// The key is passed as the enum member's name, so the base receives the text "FK701003".
        /// </summary>
        public IRRS_LTC_DisorgSpeechEpisodes(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701003.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_DisorgSpeechEpisodes (module, external-occurence)
        #endregion

        #region IRRS_LTC_DisorgSpeechEpisodes (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Only the called check (iC3b) and the key differ from the class above; the factory
            // call is the same.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iC3b_DisorgSpeechEpisodes(Module));

        }
        #endregion
    }

    public class IRRS_LTC_MentalFuncVaries : cState
    {

        #region IRRS_LTC_MentalFuncVaries (module, external-occurence)
        /// <summary>
        /// The constructor body is empty; all setup is done by cState with the arguments forwarded
        /// here.
        /// </summary>
        public IRRS_LTC_MentalFuncVaries(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701004.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_MentalFuncVaries (module, external-occurence)
        #endregion

        #region IRRS_LTC_MentalFuncVaries (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The iC3c result is included without inspection, so this class adds no condition of
            // its own.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iC3c_MentalFuncVaries(Module));

        }
        #endregion
    }

    public class IRRS_LTC_AcuteMentalStatusChange : cState
    {

        #region IRRS_LTC_AcuteMentalStatusChange (module, external-occurence)
        /// <summary>
        /// The key FK701052 is set separately from the keys above; nothing here derives it from
        /// them.
        /// </summary>
        public IRRS_LTC_AcuteMentalStatusChange(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701052.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_AcuteMentalStatusChange (module, external-occurence)
        #endregion

        #region IRRS_LTC_AcuteMentalStatusChange (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The check gets the module itself, not a single field taken from it.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iC4_AcuteMentalStatusChange(Module));

        }
        #endregion
    }

    public class IRRS_LTC_ChangeInDecisionMaking : cState
    {

        #region IRRS_LTC_ChangeInDecisionMaking (module, external-occurence)
        /// <summary>
        /// externalOccurrence is forwarded untouched; this class does not read it.
        /// </summary>
        public IRRS_LTC_ChangeInDecisionMaking(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701053.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_ChangeInDecisionMaking (module, external-occurence)
        #endregion

        #region IRRS_LTC_ChangeInDecisionMaking (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            // A new methods object is requested for this call, using the record's fiscal year.
            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iC5_ChangeInDecisionMaking(Module));

        }
        #endregion
    }
}
