/*
 * Validates one record item by calling a check on the state methods object obtained for the
 * record's fiscal year, then gives the result to the results collection under the key "FK700853".
 */
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_InterpreterNeeded_PrimLang : cState
    {

        #region IRRS_LTC_InterpreterNeeded_PrimLang (module, external-occurence)
        public IRRS_LTC_InterpreterNeeded_PrimLang(IModule module, bool externalOccurrence) : base(module, IRRS_LTC_RuleView.RuleViewType.FK700853.ToString(), externalOccurrence)
        {

        }//Method End - IRRS_LTC_InterpreterNeeded_PrimLang (module, external-occurence)
        #endregion

        #region IRRS_LTC_InterpreterNeeded_PrimLang (module, external-occurence)
        public override void Validate(Int32 occurrenceNumber, IStateResults stateResults)
        {

            IRRS_LTC_StateMethodsBase irrs_ltc_state_methods = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);

            // If the factory returns null, the ?. operator makes the whole argument null, and that
            // null is passed to Include.
            stateResults.Include(irrs_ltc_state_methods?.IRRS_LTC_iB11_InterpreterNeeded_PrimLang(Module));

        }
        #endregion
    }
}
