/*
 * Validates the location code of an intervention occurrence. The fiscal-year method set receives
 * the start date, intervention code, status attribute and OOH indicator edits with the occurrence
 * number, and records its own findings.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_LocationCode : cState//DAD853
    {
        public DAD_LocationCode(IModule module,
            bool externalOccurrence)
            : base(module, "FK11314", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // These are four of the five inputs the episode start and end rules use; the location
            // code collection itself is not among them. Nothing runs if Create returns null.
            stateMethods?.DAD_LocationCode(stateResults, occurrenceNumber,
                Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
                Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervAttributeStatus].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervOOHIndicator].FieldEdits());
        }
    }
}
