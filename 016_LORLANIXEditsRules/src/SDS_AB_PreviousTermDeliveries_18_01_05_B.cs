/*
 * Runs check "18 01 05b AB", which takes the same inputs as the 18 01 05 rule (FK20014, fiscal
 * year text, FK21902) but calls the separate _B method.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_AB_PreviousTermDeliveries_18_01_05_B : cEdit
    {
        public SDS_AB_PreviousTermDeliveries_18_01_05_B(IModule module, bool externalOccurrence) : base(module, "18 01 05b AB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // The null-conditional call skips the check when the factory has no edit object for
            // this year.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.AB_PreviousTermDeliveries_18_01_05_B(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.Fields["FK21902"].FieldEdit(1));
        }
    }
}
