/*
 * Validates the field keyed FK50103: the record's fiscal year picks the method set,
 * FiscalYearSurgery returns one result, and that result, null if Create returns null, goes to
 * stateResults.Include.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRK_FiscalYearSurgeryState : cState
    {
        public CJRRK_FiscalYearSurgeryState(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK50103", externalOccurrence)
        {
        }

        public override void Validate(
            int occurrenceNumber,
            IStateResults stateResults)
        {
            var stateResult = CJRRK_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.FiscalYearSurgery();

            stateResults.Include(stateResult);
        }
    }
}
