/*
 * Validates the special care unit number. The fiscal-year method set receives the module type, the
 * RecordType setting, the SCUNumber edits and the occurrence number, and writes its results into
 * stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SCUNumber : cState//DAD65
    {
        public DAD_SCUNumber(IModule module,
            bool externalOccurrence)
            : base(module, "FK11403", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {

            // An external occurrence is checked as occurrence 0, so a caller's 4 becomes 0; other
            // occurrences keep their index.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateMethods?.DAD_SCUNumber(stateResults, occurrenceNumber,
                Module.ModuleElement.ModuleType,
                Module.ModuleElement.RecordElement[eRecordSettingKey.RecordType],
                Module.Fields[FieldKeysDAD.SCUNumber].FieldEdits());
        }
    }
}
