/*
 * Defines four states, each pairing one key from FK700952 to FK700955 with one iC2 check on the
 * state methods for the record's fiscal year, and each passing that check's result to the shared
 * results. The key order and the check-letter order differ: FK700953 goes with iC2d, while
 * FK700954 and FK700955 go with iC2b and iC2c. The constructors only forward the module, the key
 * name and the flag to cState.
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_ShortTermMemory : cState
    {

        #region IRRS_LTC_ShortTermMemory (module, external-occurence)
        /// <summary>
        /// cState receives the text "FK700952" from the enum member's name.
        /// </summary>
        public IRRS_LTC_ShortTermMemory(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700952.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_ShortTermMemory (module, external-occurence)
        #endregion

        #region IRRS_LTC_ShortTermMemory (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IStateResult? state_result_failed = null;

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The local holds iC2a's result, or null when the factory returned no object, before
            // that value is included.
            state_result_failed = irrs_ltc_state_methods?.IRRS_LTC_iC2a_ShortTermMemory(Module);

            stateResults.Include(state_result_failed);

        }
        #endregion
    }

    public class IRRS_LTC_LongTermMemory : cState
    {

        #region IRRS_LTC_LongTermMemory (module, external-occurence)
        /// <summary>
        /// The key FK700953 is paired here with the iC2d check, not iC2b.
        /// </summary>
        public IRRS_LTC_LongTermMemory(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700953.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_LongTermMemory (module, external-occurence)
        #endregion

        #region IRRS_LTC_LongTermMemory (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            // cHC_state_methods plays the same role as the methods object in the other classes
            // here; only the variable name differs.
            IRRS_LTC_StateMethodsBase cHC_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If cHC_state_methods is null, the ?. operator passes null to Include.
            stateResults.Include(cHC_state_methods?.IRRS_LTC_iC2d_LongTermMemory(Module));

        }
        #endregion
    }

    public class IRRS_LTC_ProceduralMemory : cState
    {

        #region IRRS_LTC_ProceduralMemory (module, external-occurence)
        /// <summary>
        /// Forwards FK700954, which is paired with the iC2b check.
        /// </summary>
        public IRRS_LTC_ProceduralMemory(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700954.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_ProceduralMemory (module, external-occurence)
        #endregion

        #region IRRS_LTC_ProceduralMemory (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The iC2b result goes straight to Include without any local condition.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iC2b_ProceduralMemory(Module));

        }
        #endregion
    }

    public class IRRS_LTC_SituationalMemory : cState
    {

        #region IRRS_LTC_SituationalMemory (module, external-occurence)
        /// <summary>
        /// FK700955 is the last key here and is paired with the iC2c check.
        /// </summary>
        public IRRS_LTC_SituationalMemory(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700955.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_SituationalMemory (module, external-occurence)
        #endregion

        #region IRRS_LTC_SituationalMemory (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // The methods object is requested with the record's fiscal year on this call and then
            // dropped.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iC2c_SituationalMemory(Module));

        }
        #endregion
    }
}
