/*
 * Runs check "01 10 16 YT" by passing one value each of FK20014, FK20022, FK20306 and FK20305 to
 * the edit object built for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.EditsRules
{
    public class SDS_YT_RegisterNumber_01_10_16 : cEdit
    {
        public SDS_YT_RegisterNumber_01_10_16(IModule module, bool externalOccurrence) : base(module, "01 10 16 YT", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages) {
            // A null factory result for this fiscal year skips the check and adds no message.
            var edit = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            edit?.YT_RegisterNumber_01_10_16(messages, Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20022"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1), Module.Fields["FK20305"].FieldEdit(1));
        }
    }
}
