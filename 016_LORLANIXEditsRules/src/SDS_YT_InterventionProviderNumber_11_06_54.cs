/*
 * Runs check "11 06 54 YT" on all values of FK21316, FK21317, FK21304, FK21311, FK21320, FK21323
 * and FK21309, plus one FK20014 value and the occurrence number, through the fiscal-year edit
 * object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_YT_InterventionProviderNumber_11_06_54 : cEdit
    {
        public SDS_YT_InterventionProviderNumber_11_06_54(IModule module, bool externalOccurrence) : base(module, "11 06 54 YT", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // When ExternalOccurrence is set, occurrence 0 is passed to the edit method instead of
            // the caller's number.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // A null factory result for this year skips the check and adds no message.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.YT_InterventionProviderNumber_11_06_54(messages, occurrenceNumber, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21316"].FieldEdits(), Module.Fields["FK21317"].FieldEdits(), Module.Fields["FK21304"].FieldEdits(), Module.Fields["FK21311"].FieldEdits(), Module.Fields["FK21320"].FieldEdits(), Module.Fields["FK21323"].FieldEdits(), Module.Fields["FK21309"].FieldEdits());
        }
    }
}
