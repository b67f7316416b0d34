/*
 * Edit 18 05 05a NT passes FieldEdit(1) of FK10014, the record's JurisdictionCode and FieldEdit(1)
 * of FK11906 to NT_PreviousLiveBirths_18_05_05. That method's name has no _A suffix.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NT_PreviousLiveBirths_18_05_05_A : cEdit
    {
        public DAD_NT_PreviousLiveBirths_18_05_05_A(IModule module, bool externalOccurrence)
            : base(module, "18 05 05a NT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11906 is also the field the 18 05 05 PE edit checks, with identical arguments.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .NT_PreviousLiveBirths_18_05_05(
                    messages,
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.ModuleElement.RecordElement[eRecordSettingKey.JurisdictionCode],
                    Module.Fields["FK11906"].FieldEdit(1));
        }
    }
}
