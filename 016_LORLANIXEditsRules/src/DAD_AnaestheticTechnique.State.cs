/*
 * Validates the anaesthetic technique of one intervention occurrence. The fiscal-year method set
 * receives stateResults, the occurrence number, and the episode start date, intervention code and
 * anaesthetic technique edit collections, and records any outcome itself rather than returning it.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_AnaestheticTechnique : cState//DAD6
    {
        public DAD_AnaestheticTechnique(IModule module,
            bool externalOccurrence)
            : base(module, "FK11319", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // When Create returns null, ?. skips the call, and nothing is added to stateResults.
            stateMethods?.DAD_AnaestheticTechnique(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
                Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervAnaestheticTechnique].FieldEdits());
        }
    }
}
