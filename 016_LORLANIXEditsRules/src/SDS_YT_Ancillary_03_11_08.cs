/*
 * Runs check "03 11 08 YT" by passing one value each of FK20014 and FK20211 through FK20214 to the
 * edit object built for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_YT_Ancillary_03_11_08 : cEdit
    {
        public SDS_YT_Ancillary_03_11_08(IModule module, bool externalOccurrence) : base(module, "03 11 08 YT", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // When the factory returns null for this fiscal year, the call is skipped and messages
            // stays unchanged.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.YT_Ancillary_03_11_08(messages, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20211"].FieldEdit(1), Module.Fields["FK20212"].FieldEdit(1), Module.Fields["FK20213"].FieldEdit(1), Module.Fields["FK20214"].FieldEdit(1));
        }
    }
}
