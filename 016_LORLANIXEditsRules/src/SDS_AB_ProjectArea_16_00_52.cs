/*
 * Runs check "16 00 52 AB" on the same fields as 16 00 51 (one FK20014 value, all FK21703 and
 * FK20903 values), but it also passes the occurrence number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_AB_ProjectArea_16_00_52 : cEdit
    {
        public SDS_AB_ProjectArea_16_00_52(IModule module, bool externalOccurrence) : base(module, "16 00 52 AB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // With ExternalOccurrence set, occurrence 0 is sent instead of the caller's number.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // If the factory returns null for this year, no message is added.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.AB_ProjectArea_16_00_52(messages, occurrenceNumber, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK21703"].FieldEdits(), Module.Fields["FK20903"].FieldEdits());
        }
    }
}
