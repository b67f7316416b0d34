/*
 * Edit 18 04 05a NT forwards FieldEdit(1) of FK10014, the record's JurisdictionCode and
 * FieldEdit(1) of FK11905 to the fiscal-year rule method. It ignores the occurrence number.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NT_PreviousTherapeuticAbortions_18_04_05_A : cEdit
    {
        public DAD_NT_PreviousTherapeuticAbortions_18_04_05_A(IModule module, bool externalOccurrence)
            : base(module, "18 04 05a NT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11905 is the same field the 18 04 05 PE edit checks.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NT_PreviousTherapeuticAbortions_18_04_05_A(
                    messages,
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.ModuleElement.RecordElement[eRecordSettingKey.JurisdictionCode],
                    Module.Fields["FK11905"].FieldEdit(1));
        }
    }
}
