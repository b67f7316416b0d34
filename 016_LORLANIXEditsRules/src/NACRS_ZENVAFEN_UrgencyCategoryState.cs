/*
 * Validates the ZENVAFEN urgency category; the state is keyed FK32650, but its rule is given an
 * edit of field FK32606.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_UrgencyCategoryState : cState
    {
        public NACRS_ZENVAFEN_UrgencyCategoryState(IModule module, bool externalOccurrence) : base(module, "FK32650", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // External states set the occurrence to 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Reads the edit at fixed index 1 of FK32606, so every occurrence supplies the same
            // edit to the rule.
            IStateResult result = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ZENVAFEN_UrgencyCategory(Module.Fields["FK32606"].FieldEdit(1));
            stateResults.Include(result);
        }
    }
}
