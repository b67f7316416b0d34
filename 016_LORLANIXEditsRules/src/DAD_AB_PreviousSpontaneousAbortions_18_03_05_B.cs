/*
 * Runs the "18 03 05b AB" edit. Its inputs, FK10014, SCR_OB_GEST_START and FK11904, are the same
 * as those of the "18 03 05 AB" edit, but it calls a distinct rule method.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_AB_PreviousSpontaneousAbortions_18_03_05_B : cEdit
    {
        /// <summary>
        /// The edit code with lowercase "b" is passed to the base class and keeps this edit
        /// distinct from its non-b pair, which reads the same inputs.
        /// </summary>
        public DAD_AB_PreviousSpontaneousAbortions_18_03_05_B(IModule module, bool externalOccurrence)
            : base(module, "18 03 05b AB", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            editMethods?.AB_PreviousSpontaneousAbortions_18_03_05_B(
                messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.SCR_OB_GEST_START],
                Module.Fields["FK11904"].FieldEdit(1)
            );
        }
    }
}
