/*
 * Validates the duration of one intervention episode. The fiscal-year method set receives the
 * start date, start time, end date and end time edit collections, together with stateResults and
 * the occurrence number, and reports any findings itself.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_EpisodeDuration : cState//DAD64
    {
        public DAD_EpisodeDuration(IModule module,
            bool externalOccurrence)
            : base(module, "FK11308", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The four collections go in start-date, start-time, end-date, end-time order; nothing
            // runs if the factory returns null for this fiscal year.
            stateMethods?.DAD_EpisodeDuration(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervEpisodeStartTime].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervEpisodeEndDate].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervEpisodeEndTime].FieldEdits());
        }
    }
}
