/*
 * Validates the ZENVAFEN SomkeAskDate value; the state is keyed FK32665, but its rule is given an
 * edit of field FK32662.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_SomkeAskDateState : cState
    {
        public NACRS_ZENVAFEN_SomkeAskDateState(IModule module, bool externalOccurrence) : base(module, "FK32665", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // External states set the occurrence to 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Like the advised and referral states, this one passes the edit at index 1 of
            // FK32662, the SomkeIndicator state's key.
            IStateResult result = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ZENVAFEN_SomkeAskDate(Module.Fields["FK32662"].FieldEdit(1));
            stateResults.Include(result);
        }
    }
}
