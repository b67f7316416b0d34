/*
 * Runs check "16 11 05 AB" on all values of FK21703, FK21714 and FK20903, with one FK20014 value
 * and the occurrence number, via the fiscal-year edit object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_AB_ProjectArea_16_11_05 : cEdit
    {
        public SDS_AB_ProjectArea_16_11_05(IModule module, bool externalOccurrence) : base(module, "16 11 05 AB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // When ExternalOccurrence is set, the edit method receives occurrence 0 rather than
            // the caller's number.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // A null edit object for this fiscal year skips the call.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.AB_ProjectArea_16_11_05(messages, occurrenceNumber, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK21714"].FieldEdits(), Module.Fields["FK20903"].FieldEdits());
        }
    }
}
