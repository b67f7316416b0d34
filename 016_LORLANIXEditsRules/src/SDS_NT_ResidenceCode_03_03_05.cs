/*
 * Runs check "03 03 05 NT" by passing one value each of FK20014 and FK20105 to the edit object
 * built for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_NT_ResidenceCode_03_03_05 : cEdit
    {
        public SDS_NT_ResidenceCode_03_03_05(IModule module, bool externalOccurrence) : base(module, "03 03 05 NT", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // A null factory result skips the check for this year.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.NT_ResidenceCode_03_03_05(messages, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20105"].FieldEdit(1));
        }
    }
}
