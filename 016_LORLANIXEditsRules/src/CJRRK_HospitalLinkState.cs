/*
 * Validates the field keyed FK50013 by calling HospitalLink on the method set chosen by the
 * record's fiscal year and including the result, null without a method set, in stateResults.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_HospitalLinkState : cState
    {
        public CJRRK_HospitalLinkState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50013", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.HospitalLink();

            stateResults.Include(stateResult);
        }
    }
}
