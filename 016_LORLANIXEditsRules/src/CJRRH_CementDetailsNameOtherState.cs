/*
 * State bound to key FK41405 that validates the field through the fiscal-year method set from
 * CJRRH_StateMethodFactory, using field FK41404's edits.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_CementDetailsNameOtherState : cState
    {
        public CJRRH_CementDetailsNameOtherState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK41405", externalOccurrence)
        {
        }

        /// <summary>
        /// CementDetailNameOther receives stateResults itself and records its own outcome there; if
        /// no method set exists for the fiscal year, the ?. skips the call and no result is added.
        /// </summary>
        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            CJRRH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CementDetailNameOther(
                    stateResults,
                    occurrenceNumber,
                    Module.Fields["FK41404"].FieldEdits());
        }
    }
}
