/*
 * Edit "08 01 57B NL" takes the same inputs as "08 01 57 NL": FK10014, PartOfCurrentRecordID
 * parsed by cCommonMethods.ParseInteger, and the FK10903 collection. Only the rule method differs.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_NL_TransferService_08_01_57_B : cEdit
    {
        public DAD_NL_TransferService_08_01_57_B(IModule module, bool externalOccurrence)
            : base(module, "08 01 57B NL", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external occurrence reaches the rule as 0, not as the caller's number.
            if (ExternalOccurrence)
                occurrenceNumber = 0;
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            mod?.NL_TransferService_08_01_57_B(messages, occurrenceNumber, Module.Fields["FK10014"].FieldEdit(1), cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.PartOfCurrentRecordID]), Module.Fields["FK10903"].FieldEdits());
        }
    }
}
