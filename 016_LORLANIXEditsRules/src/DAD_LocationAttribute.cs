/*
 * Validates the location attribute of an intervention occurrence by passing the formatted search
 * date and every InterventionCode edit to the fiscal-year method set, which writes to
 * stateResults.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_LocationAttribute : cState //DAD2
    {
        public DAD_LocationAttribute(IModule module,
            bool externalOccurrence)
            : base(module, "FK11312", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The "yyyy/MM/dd" text uses the current culture's date separator for each '/', with a
            // zero-padded month and day.
            stateMethods?.DAD_LocationAttribute(stateResults, occurrenceNumber,
                Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"), Module.Fields[FieldKeysDAD.InterventionCode].FieldEdits());
        }
    }
}
