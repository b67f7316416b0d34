/*
 * Runs check "18 02 05b YT", which reads the same fields as 18 02 05 YT (FK20014, fiscal year
 * text, FK21903) but calls the separate _B edit method.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_YT_PreviousPreTermDeliveries_18_02_05_B : cEdit
    {
        public SDS_YT_PreviousPreTermDeliveries_18_02_05_B(IModule module, bool externalOccurrence) : base(module, "18 02 05b YT", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // When the factory returns null for this year, the check is skipped.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.YT_PreviousPreTermDeliveries_18_02_05_B(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.Fields["FK21903"].FieldEdit(1));
        }
    }
}
