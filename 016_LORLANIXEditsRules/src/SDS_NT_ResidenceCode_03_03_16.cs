/*
 * Runs check "03 03 16 NT" on the same two fields as 03 03 05 (FK20014 and FK20105), but it calls
 * its own edit method on the fiscal-year edit object.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_NT_ResidenceCode_03_03_16 : cEdit
    {
        public SDS_NT_ResidenceCode_03_03_16(IModule module, bool externalOccurrence) : base(module, "03 03 16 NT", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // A null edit object for this year means no check runs.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.NT_ResidenceCode_03_03_16(messages, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20105"].FieldEdit(1));
        }
    }
}
