/*
 * Runs check "18 02 05b AB", which reads the same fields as the 18 02 05 rule (FK20014, fiscal
 * year text, FK21903) but calls the separate _B edit method.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_AB_PreviousPreTermDeliveries_18_02_05_B : cEdit
    {
        public SDS_AB_PreviousPreTermDeliveries_18_02_05_B(IModule module, bool externalOccurrence) : base(module, "18 02 05b AB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // A null edit object for this fiscal year skips the call, so no message is added.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.AB_PreviousPreTermDeliveries_18_02_05_B(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.Fields["FK21903"].FieldEdit(1));
        }
    }
}
