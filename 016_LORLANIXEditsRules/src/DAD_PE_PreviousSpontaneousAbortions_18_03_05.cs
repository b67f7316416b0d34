/*
 * Edit 18 03 05 PE passes FieldEdit(1) of FK10014, the JurisdictionCode record setting and
 * FieldEdit(1) of FK11904 to the fiscal-year rule method. Its inputs match those of 18 03 05a NT.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_PE_PreviousSpontaneousAbortions_18_03_05 : cEdit
    {
        public DAD_PE_PreviousSpontaneousAbortions_18_03_05(IModule module, bool externalOccurrence)
            : base(module, "18 03 05 PE", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result skips the call and the field lookups.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PE_PreviousSpontaneousAbortions_18_03_05(
                    messages,
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.ModuleElement.RecordElement[eRecordSettingKey.JurisdictionCode],
                    Module.Fields["FK11904"].FieldEdit(1));
        }
    }
}
