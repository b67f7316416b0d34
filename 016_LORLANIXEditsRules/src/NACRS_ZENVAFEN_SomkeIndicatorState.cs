/*
 * Validates the ZENVAFEN SomkeIndicator; the state is keyed FK32662, which the other Somke states
 * read, and its rule is given an edit of FK32602.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_SomkeIndicatorState : cState
    {
        public NACRS_ZENVAFEN_SomkeIndicatorState(IModule module, bool externalOccurrence) : base(module, "FK32662", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // External states set the occurrence to 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Passes the edit at fixed index 1 of FK32602; a null factory result skips the call.
            IStateResult result = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ZENVAFEN_SomkeIndicator(Module.Fields["FK32602"].FieldEdit(1));
            stateResults.Include(result);
        }
    }
}
