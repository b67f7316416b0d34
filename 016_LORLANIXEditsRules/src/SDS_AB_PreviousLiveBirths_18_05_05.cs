/*
 * Runs check "18 05 05 AB" by handing FK20014, the fiscal year as text and FK21906 to the edit
 * object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_AB_PreviousLiveBirths_18_05_05 : cEdit
    {
        public SDS_AB_PreviousLiveBirths_18_05_05(IModule module, bool externalOccurrence) : base(module, "18 05 05 AB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // The null-conditional call leaves messages unchanged when the factory has no edit
            // object for this year.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.AB_PreviousLiveBirths_18_05_05(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.Fields["FK21906"].FieldEdit(1));
        }
    }
}
