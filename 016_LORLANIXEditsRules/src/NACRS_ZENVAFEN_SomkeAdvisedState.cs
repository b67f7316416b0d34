/*
 * Validates the ZENVAFEN SomkeAdvised value; the state is keyed FK32663, but its rule is given an
 * edit of field FK32662.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_SomkeAdvisedState : cState
    {
        public NACRS_ZENVAFEN_SomkeAdvisedState(IModule module, bool externalOccurrence) : base(module, "FK32663", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // External states set the occurrence to 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // FK32662 is the key the SomkeIndicator state is built on, so this rule reads that
            // field's edit at index 1.
            IStateResult result = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ZENVAFEN_SomkeAdvised(Module.Fields["FK32662"].FieldEdit(1));
            stateResults.Include(result);
        }
    }
}
