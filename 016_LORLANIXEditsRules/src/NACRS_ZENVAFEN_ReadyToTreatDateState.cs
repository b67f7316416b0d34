/*
 * Validates the ZENVAFEN ready-to-treat date; the state is keyed FK32649, but its rule is given an
 * edit of field FK32606.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_ReadyToTreatDateState : cState
    {
        public NACRS_ZENVAFEN_ReadyToTreatDateState(IModule module, bool externalOccurrence) : base(module, "FK32649", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // External states set the occurrence to 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Reads the edit at fixed index 1 of FK32606, the same input the RT protocol and
            // urgency states use.
            IStateResult result = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ZENVAFEN_ReadyToTreatDate(Module.Fields["FK32606"].FieldEdit(1));
            stateResults.Include(result);
        }
    }
}
