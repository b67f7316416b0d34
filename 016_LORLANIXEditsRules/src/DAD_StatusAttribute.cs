/*
 * Validates the status attribute of an intervention occurrence by sending the record's search date
 * as "yyyy/MM/dd" text and all InterventionCode edits to the fiscal-year method set, which reports
 * into stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_StatusAttribute : cState//DAD1
    {
        public DAD_StatusAttribute(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK11311", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The '/' characters are replaced by the current culture's date separator, and month
            // and day are zero-padded to two digits.
            stateMethods?.DAD_StatusAttribute(stateResults, occurrenceNumber,
                Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"),
                Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits());
        }
    }
}
