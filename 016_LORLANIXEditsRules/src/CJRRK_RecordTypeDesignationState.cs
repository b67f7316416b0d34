/*
 * Validates the field keyed FK50102 by calling RecordTypeDesignation on the method set chosen by
 * the record's fiscal year and including the result in stateResults, null when Create returns
 * null.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_RecordTypeDesignationState : cState
    {
        public CJRRK_RecordTypeDesignationState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50102", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.RecordTypeDesignation();

            stateResults.Include(stateResult);
        }
    }
}
