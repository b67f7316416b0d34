/*
 * State bound to key FK41406 that validates the field through CementDetailProductNumber of the
 * fiscal-year method set, which is handed the edits of field FK41404.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_CementDetailsProductNumberState : cState
    {
        public CJRRH_CementDetailsProductNumberState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK41406", externalOccurrence)
        {
        }

        /// <summary>
        /// The callee writes any result into stateResults for the given occurrenceNumber; a null
        /// method set from Create short-circuits the ?. call, so Validate then leaves stateResults
        /// untouched.
        /// </summary>
        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CementDetailProductNumber(
                    stateResults,
                    occurrenceNumber,
                    Module.Fields["FK41404"].FieldEdits());
        }
    }
}
