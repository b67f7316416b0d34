/*
 * Validates the extent attribute of an intervention occurrence by sending the record's search date
 * as text and all InterventionCode edits to the fiscal-year method set, which reports into
 * stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ExtentAttribute : cState //DAD3
    {
        public DAD_ExtentAttribute(
            IModule module,
            bool externalOccurrence)
            : base(module, "FK11313", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The '/' in the format stands for the current culture's date separator, and MM and dd
            // pad to two digits, so month 4, day 1 appear as 04 and 01.
            stateMethods?.DAD_ExtentAttribute(stateResults, occurrenceNumber,
                Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"), Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits());
        }
    }
}
