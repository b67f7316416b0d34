/*
 * Runs check "18 05 05 YT" on FK21906, with FK20014 and the fiscal year as text, using the edit
 * object the factory builds for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_YT_PreviousLiveBirths_18_05_05 : cEdit
    {
        public SDS_YT_PreviousLiveBirths_18_05_05(IModule module, bool externalOccurrence) : base(module, "18 05 05 YT", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // If the factory returns null for this year, no check runs.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.YT_PreviousLiveBirths_18_05_05(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.Fields["FK21906"].FieldEdit(1));
        }
    }
}
