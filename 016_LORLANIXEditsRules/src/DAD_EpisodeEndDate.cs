/*
 * Validates the episode end date of an intervention occurrence. The start date, intervention code,
 * status attribute, OOH indicator and location code edits are sent with the occurrence number to
 * the fiscal-year method set, which writes to stateResults itself.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_EpisodeEndDate : cState//DAD69
    {
        public DAD_EpisodeEndDate(IModule module,
            bool externalOccurrence)
            : base(module, "FK11306", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // These are the same five inputs as the start-time and end-time rules; only the method
            // called and the FK11306 key differ.
            stateMethods?.DAD_EpisodeEndDate(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
                Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervAttributeStatus].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervOOHIndicator].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervLocationCode].FieldEdits());
        }
    }
}
