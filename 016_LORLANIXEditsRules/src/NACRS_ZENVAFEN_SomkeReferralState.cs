/*
 * Validates the ZENVAFEN SomkeReferral value; the state is keyed FK32664, but its rule is given an
 * edit of field FK32662.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ZENVAFEN_SomkeReferralState : cState
    {
        public NACRS_ZENVAFEN_SomkeReferralState(IModule module, bool externalOccurrence) : base(module, "FK32664", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // External states set the occurrence to 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Passes the edit at index 1 of FK32662, the SomkeIndicator state's key; a null
            // factory result skips the call.
            IStateResult result = NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_ZENVAFEN_SomkeReferral(Module.Fields["FK32662"].FieldEdit(1));
            stateResults.Include(result);
        }
    }
}
