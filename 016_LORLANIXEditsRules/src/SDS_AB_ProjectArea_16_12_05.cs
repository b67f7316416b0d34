/*
 * Runs check "16 12 05 AB" on all values of FK21703, FK21715 and FK20903, plus one FK20014 value
 * and the occurrence number, using the fiscal-year edit object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_AB_ProjectArea_16_12_05 : cEdit
    {
        public SDS_AB_ProjectArea_16_12_05(IModule module, bool externalOccurrence) : base(module, "16 12 05 AB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // When ExternalOccurrence is set, occurrence 0 replaces the caller's number in the
            // call below.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // If the factory has no edit object for this year, the check is skipped.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.AB_ProjectArea_16_12_05(messages, occurrenceNumber, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21715"].FieldEdits(), Module.Fields["FK20903"].FieldEdits());
        }
    }
}
