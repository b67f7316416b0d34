/*
 * Edit 03 29 05A passes FieldEdit(1) of FK10120 to Weight_03_29_05_A of the rule set the record's
 * fiscal year selects. It does nothing when the factory returns null.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_Weight_03_29_05_A : cEdit
    {
        public DAD_Weight_03_29_05_A(IModule module, bool externalOccurrence = false)
            : base(module, "03 29 05A", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodFactory
                .Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Weight_03_29_05_A(
                    messages,
                    Module.Fields["FK10120"].FieldEdit(1));
        }
    }
}
