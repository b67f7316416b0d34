/*
 * Validates edit "18 03 05 SK B" by sending FK10014, the ViewName setting and FK11904 to the edit
 * methods DAD_EditMethodFactory returns for the fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SK_PreviousSpontaneousAbortions_18_03_05_B : cEdit
    {
        public DAD_SK_PreviousSpontaneousAbortions_18_03_05_B(IModule module, bool externalOccurrence)
            : base(module, "18 03 05 SK B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // occurrenceNumber is not used, and a null from Create skips the edit.
            mod?.SK_PreviousSpontaneousAbortions_18_03_05_B(messages, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.ViewName], Module.Fields["FK11904"].FieldEdit(1));
        }
    }
}
