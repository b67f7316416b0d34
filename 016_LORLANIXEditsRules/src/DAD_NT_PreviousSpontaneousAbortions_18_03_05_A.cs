/*
 * Edit 18 03 05a NT sends FieldEdit(1) of FK10014, the record's JurisdictionCode and FieldEdit(1)
 * of FK11904 to its fiscal-year rule method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NT_PreviousSpontaneousAbortions_18_03_05_A : cEdit
    {
        public DAD_NT_PreviousSpontaneousAbortions_18_03_05_A(IModule module, bool externalOccurrence)
            : base(module, "18 03 05a NT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The 18 03 05 PE edit passes the same three values to a different rule method.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NT_PreviousSpontaneousAbortions_18_03_05_A(
                    messages,
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.ModuleElement.RecordElement[eRecordSettingKey.JurisdictionCode],
                    Module.Fields["FK11904"].FieldEdit(1));
        }
    }
}
