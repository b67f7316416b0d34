/*
 * Validates the field keyed FK50018: Validate gets the method set for the record's fiscal year
 * from CJRRK_StateMethodFactory, calls AbstractAdmissionDate with no arguments, and includes the
 * result in stateResults, which is null when no method set exists.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_AbstractAdmissionDateState : cState
    {
        public CJRRK_AbstractAdmissionDateState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50018", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.AbstractAdmissionDate();

            stateResults.Include(stateResult);
        }
    }
}
