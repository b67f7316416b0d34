/*
 * Edit 18 05 05 PE sends FieldEdit(1) of FK10014, the record's JurisdictionCode and FieldEdit(1)
 * of FK11906 to PE_PreviousLiveBirths_18_05_05. These are the same inputs the 18 05 05a NT edit
 * uses.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_PE_PreviousLiveBirths_18_05_05 : cEdit
    {
        public DAD_PE_PreviousLiveBirths_18_05_05(IModule module, bool externalOccurrence)
            : base(module, "18 05 05 PE", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The rule set is chosen afresh from the record's fiscal year on every call.
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PE_PreviousLiveBirths_18_05_05(
                    messages,
                    Module.Fields["FK10014"].FieldEdit(1),
                    Module.ModuleElement.RecordElement[eRecordSettingKey.JurisdictionCode],
                    Module.Fields["FK11906"].FieldEdit(1));
        }
    }
}
