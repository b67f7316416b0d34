/*
 * Runs check "16 00 51 AB" on every value of FK21703 and FK20903, plus one value of FK20014,
 * through the edit object chosen by the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_AB_ProjectArea_16_00_51 : cEdit
    {
        public SDS_AB_ProjectArea_16_00_51(IModule module, bool externalOccurrence) : base(module, "16 00 51 AB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // A null factory result skips the check entirely for this fiscal year.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.AB_ProjectArea_16_00_51(messages, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK20903"].FieldEdits());
        }
    }
}
