/*
 * Validates the ZENVAFEN treatment unit name; the state is keyed FK32651, but its rule is given an
 * edit of field FK32606.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_TreatmentUnitNameState : cState
    {
        public NACRS_ZENVAFEN_TreatmentUnitNameState(IModule module, bool externalOccurrence) : base(module, "FK32651", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // External states set the occurrence to 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Reads the edit at fixed index 1 of FK32606, like the other FK32606-based ZENVAFEN
            // states; a null factory result skips the call.
            IStateResult result = NACRS_StateMethodFactory.Create(
                    Module.ModuleElement.RecordElement.FiscalYear)?
                .NACRS_ZENVAFEN_TreatmentUnitName(this.Module.Fields["FK32606"].FieldEdit(1));
            stateResults.Include(result);
        }
    }
}
