/*
 * Edit 03 29 57 forwards FieldEdit(1) of FK10120 and FK10306, plus FieldEdits() of FK11104 and
 * FK11105, to the fiscal-year rule method. Unlike 03 29 05B, it passes no age.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_Weight_03_29_57 : cEdit
    {
        /// <summary>
        /// externalOccurrence defaults to false, so the module alone is enough to build the edit.
        /// </summary>
        public DAD_Weight_03_29_57(IModule module, bool externalOccurrence = false)
            : base(module, "03 29 57", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Weight_03_29_57(
                    messages,
                    Module.Fields["FK10120"].FieldEdit(1),
                    Module.Fields["FK10306"].FieldEdit(1),
                    Module.Fields["FK11104"].FieldEdits(),
                    Module.Fields["FK11105"].FieldEdits());
        }
    }
}
