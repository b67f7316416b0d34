/*
 * Runs check "18 01 05b YT", which takes the same fields as 18 01 05 YT (FK20014, fiscal year
 * text, FK21902) but calls the separate _B method.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_YT_PreviousTermDeliveries_18_01_05_B : cEdit
    {
        public SDS_YT_PreviousTermDeliveries_18_01_05_B(IModule module, bool externalOccurrence) : base(module, "18 01 05b YT", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // A null edit object for this fiscal year skips the call.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.YT_PreviousTermDeliveries_18_01_05_B(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.Fields["FK21902"].FieldEdit(1));
        }
    }
}
