/*
 * Validates the pre-admit flag of an intervention occurrence. The fiscal-year method set receives
 * the RecordType setting and the episode start date and OOH indicator edits, together with the
 * occurrence number, and writes its results into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_PreAdmitFlag : cState//DAD65
    {
        public DAD_PreAdmitFlag(IModule module,
            bool externalOccurrence)
            : base(module, "FK11323", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // An external occurrence is validated as occurrence 0; any other keeps its own number,
            // so 2 stays 2.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateMethods?.DAD_PreAdmitFlag(stateResults, occurrenceNumber,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType],
                Module.Fields[FieldKeysDAD.IntervEpisodeStartDate].FieldEdits(),
                Module.Fields[FieldKeysDAD.IntervOOHIndicator].FieldEdits());
        }
    }
}
