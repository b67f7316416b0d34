/*
 * Declares twelve states, one per assessment item, each pairing a rule view key with a single
 * check on the state methods object for the record's fiscal year. Construction only forwards the
 * module, the key name and the externalOccurrence flag to cState. Validation builds the methods
 * object, runs the matching check on the module and passes its return value to the shared results,
 * so no class adds a condition of its own. Eleven classes use the keys FK701302 to FK701312 in
 * sequence; PhysicalAbuse uses FK701404 and calls the iE3c check.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// cState receives the text "FK701302", because ToString on a defined enum member returns the
    /// member's name.
    /// </summary>
    public class IRRS_LTC_MadeNegativeStatements : cState
    {

        #region IRRS_LTC_MadeNegativeStatements (module, external-occurence)
        public IRRS_LTC_MadeNegativeStatements(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701302.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_MadeNegativeStatements (module, external-occurence)
        #endregion

        #region IRRS_LTC_MadeNegativeStatements (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            // The factory is called on each validation with the fiscal year from
            // Module.ModuleElement.RecordElement, and the object it returns is not stored.
            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If no methods object comes back, the conditional call is skipped and null is passed
            // to Include.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE1a_MadeNegativeStatements(Module));

        }
        #endregion
    }

    public class IRRS_LTC_PersistentAngerSelfOrOthers : cState
    {

        #region IRRS_LTC_PersistentAngerSelfOrOthers (module, external-occurence)
        /// <summary>
        /// Forwards FK701303 and externalOccurrence to the base without using either itself.
        /// </summary>
        public IRRS_LTC_PersistentAngerSelfOrOthers(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701303.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_PersistentAngerSelfOrOthers (module, external-occurence)
        #endregion

        #region IRRS_LTC_PersistentAngerSelfOrOthers (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // iE1b receives the whole module, so the state methods decide which of its fields
            // matter.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE1b_PersistentAngerSelfOrOthers(Module));

        }
        #endregion
    }

    public class IRRS_LTC_UnrealisticFears : cState
    {

        #region IRRS_LTC_UnrealisticFears (module, external-occurence)
        /// <summary>
        /// The key FK701304 is again handed to cState by name.
        /// </summary>
        public IRRS_LTC_UnrealisticFears(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701304.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_UnrealisticFears (module, external-occurence)
        #endregion

        #region IRRS_LTC_UnrealisticFears (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // Whatever iE1c returns, including null, goes straight to the results collection.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE1c_UnrealisticFears(Module));

        }
        #endregion
    }

    /// <summary>
    /// Uses the key FK701404, which lies outside the FK701302 to FK701312 run, and calls iE3c,
    /// although the class is declared among classes that call iE1 checks.
    /// </summary>
    public class IRRS_LTC_PhysicalAbuse : cState
    {

        #region IRRS_LTC_PhysicalAbuse (module, external-occurence)
        public IRRS_LTC_PhysicalAbuse(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701404.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_PhysicalAbuse (module, external-occurence)
        #endregion

        #region IRRS_LTC_PhysicalAbuse (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // As in the neighbouring classes, the result is included without inspection.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE3c_PhysicalAbuse(Module));

        }
        #endregion
    }

    public class IRRS_LTC_RepetitiveHealthComplaints : cState
    {

        #region IRRS_LTC_RepetitiveHealthComplaints (module, external-occurence)
        /// <summary>
        /// Takes the key FK701305, which continues the sequence after FK701304.
        /// </summary>
        public IRRS_LTC_RepetitiveHealthComplaints(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701305.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RepetitiveHealthComplaints (module, external-occurence)
        #endregion

        #region IRRS_LTC_RepetitiveHealthComplaints (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // iE1d receives the module, and its return value is the only thing this method adds to
            // the results.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE1d_RepetitiveHealthComplaints(Module));

        }
        #endregion
    }

    public class IRRS_LTC_RepetitiveAnxiousComplaints : cState
    {

        #region IRRS_LTC_RepetitiveAnxiousComplaints (module, external-occurence)
        /// <summary>
        /// The constructor only passes the key FK701306 and the flag to cState.
        /// </summary>
        public IRRS_LTC_RepetitiveAnxiousComplaints(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701306.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RepetitiveAnxiousComplaints (module, external-occurence)
        #endregion

        #region IRRS_LTC_RepetitiveAnxiousComplaints (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // iE1e's result is forwarded as it is, or null when the factory yields no object.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE1e_RepetitiveAnxiousComplaints(Module));

        }
        #endregion
    }

    public class IRRS_LTC_SadPainedOrWorriedFacialExpr : cState
    {

        #region IRRS_LTC_SadPainedOrWorriedFacialExpr (module, external-occurence)
        /// <summary>
        /// The key FK701307 is supplied as the enum member's name.
        /// </summary>
        public IRRS_LTC_SadPainedOrWorriedFacialExpr(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701307.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_SadPainedOrWorriedFacialExpr (module, external-occurence)
        #endregion

        #region IRRS_LTC_SadPainedOrWorriedFacialExpr (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            // Because each call rebuilds the methods object from the fiscal year, a change to that
            // year on the record takes effect at the next validation.
            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE1f_SadPainedOrWorriedFacialExpr(Module));

        }
        #endregion
    }

    public class IRRS_LTC_CryingTearfulness : cState
    {

        #region IRRS_LTC_CryingTearfulness (module, external-occurence)
        /// <summary>
        /// Registers this state under FK701308.
        /// </summary>
        public IRRS_LTC_CryingTearfulness(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701308.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_CryingTearfulness (module, external-occurence)
        #endregion

        #region IRRS_LTC_CryingTearfulness (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // iE1g's return value is included with no local condition around it.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE1g_CryingTearfulness(Module));

        }
        #endregion
    }

    public class IRRS_LTC_RecurrentStatementsTerrible : cState
    {

        #region IRRS_LTC_RecurrentStatementsTerrible (module, external-occurence)
        /// <summary>
        /// Passes FK701309 and externalOccurrence to the base unchanged.
        /// </summary>
        public IRRS_LTC_RecurrentStatementsTerrible(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701309.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_RecurrentStatementsTerrible (module, external-occurence)
        #endregion

        #region IRRS_LTC_RecurrentStatementsTerrible (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The outcome comes entirely from iE1h; this method only forwards it.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE1h_RecurrentStatementsTerrible(Module));

        }
        #endregion
    }

    public class IRRS_LTC_WithdrawalFromActivities : cState
    {

        #region IRRS_LTC_WithdrawalFromActivities (module, external-occurence)
        /// <summary>
        /// The key is FK701310, set here as a literal enum member.
        /// </summary>
        public IRRS_LTC_WithdrawalFromActivities(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701310.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_WithdrawalFromActivities (module, external-occurence)
        #endregion

        #region IRRS_LTC_WithdrawalFromActivities (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // A null from the factory becomes a null argument for Include through the ?. operator.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE1i_WithdrawalFromActivities(Module));

        }
        #endregion
    }

    public class IRRS_LTC_ReducedSocialInteractions : cState
    {

        #region IRRS_LTC_ReducedSocialInteractions (module, external-occurence)
        /// <summary>
        /// The key FK701311 reaches cState as its member name.
        /// </summary>
        public IRRS_LTC_ReducedSocialInteractions(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701311.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_ReducedSocialInteractions (module, external-occurence)
        #endregion

        #region IRRS_LTC_ReducedSocialInteractions (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The module is passed whole to iE1j, and the return value goes into stateResults.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE1j_ReducedSocialInteractions(Module));

        }
        #endregion
    }

    public class IRRS_LTC_LackPleasureExpr : cState
    {

        #region IRRS_LTC_LackPleasureExpr (module, external-occurence)
        /// <summary>
        /// FK701312 is the last key in the run of eleven consecutive keys in this file.
        /// </summary>
        public IRRS_LTC_LackPleasureExpr(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK701312.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_LackPleasureExpr (module, external-occurence)
        #endregion

        #region IRRS_LTC_LackPleasureExpr (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The methods object lives only for this call; iE1k's result is the only thing kept,
            // inside stateResults.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iE1k_LackPleasureExpr(Module));

        }
        #endregion
    }
}
