/*
 * Runs check "18 01 05 YT" by passing FK20014, the fiscal year as a string and FK21902 to the edit
 * object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_YT_PreviousTermDeliveries_18_01_05 : cEdit
    {
        public SDS_YT_PreviousTermDeliveries_18_01_05(IModule module, bool externalOccurrence) : base(module, "18 01 05 YT", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // When the factory returns null for this fiscal year, the check is skipped silently.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.YT_PreviousTermDeliveries_18_01_05(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.Fields["FK21902"].FieldEdit(1));
        }
    }
}
