/*
 * Runs check "16 16 05 AB" on every value of FK21703, FK21719, FK21720 and FK20903, with one
 * FK20014 value and the occurrence number, through the fiscal-year edit object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_AB_ProjectArea_16_16_05 : cEdit
    {
        public SDS_AB_ProjectArea_16_16_05(IModule module, bool externalOccurrence) : base(module, "16 16 05 AB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // With ExternalOccurrence set, occurrence 0 is passed rather than the caller's number.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // A null edit object for this fiscal year skips the check.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.AB_ProjectArea_16_16_05(messages, occurrenceNumber, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21719"].FieldEdits(), Module.Fields["FK21720"].FieldEdits(), Module.Fields["FK20903"].FieldEdits());
        }
    }
}
