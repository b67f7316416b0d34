/*
 * Edit 18 04 05 PE forwards FieldEdit(1) of FK10014, the record's JurisdictionCode and
 * FieldEdit(1) of FK11905 to PE_PreviousTherapeuticAbortions_18_04_05 of the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_PE_PreviousTherapeuticAbortions_18_04_05 : cEdit
    {
        public DAD_PE_PreviousTherapeuticAbortions_18_04_05(IModule module, bool externalOccurrence)
            : base(module, "18 04 05 PE", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // This edit checks the same three inputs as 18 04 05a NT and ignores the occurrence
            // number.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PE_PreviousTherapeuticAbortions_18_04_05(
                    messages,
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.ModuleElement.RecordElement[eRecordSettingKey.JurisdictionCode],
                    Module.Fields["FK11905"].FieldEdit(1));
        }
    }
}
