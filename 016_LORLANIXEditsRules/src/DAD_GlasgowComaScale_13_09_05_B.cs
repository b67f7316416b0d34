/*
 * Runs rule "13 09 05b", combining field FK10504's FieldEdit(1) result with the full FieldEdits()
 * results of FK11104 and FK11105.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_GlasgowComaScale_13_09_05_B : cEdit
    {
        public DAD_GlasgowComaScale_13_09_05_B(IModule module, bool externalOccurrence = false) : base(module, "13 09 05b", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Only FK10504 is read through FieldEdit(1); the other two fields pass their
            // FieldEdits() results. A null factory result skips all three lookups.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GlasgowComaScale_13_09_05_B(messages, Module.Fields["FK10504"].FieldEdit(1), Module.Fields["FK11104"].FieldEdits(), Module.Fields["FK11105"].FieldEdits());
        }
    }
}
