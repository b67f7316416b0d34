/*
 * Runs check "18 06 05 AB" on FK21907, along with FK20014 and the fiscal year as a string, through
 * the edit object that DAD_EditMethodFactory builds for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_AB_GestationalAge_18_06_05 : cEdit
    {
        public SDS_AB_GestationalAge_18_06_05(IModule module, bool externalOccurrence) : base(module, "18 06 05 AB", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // A null result means no edit method applies to this year, so nothing is checked.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.AB_GestationalAge_18_06_05(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.Fields["FK21907"].FieldEdit(1));
        }
    }
}
