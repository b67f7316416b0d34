/*
 * Runs the "03 03 05 NT" edit by forwarding the FK10014 and FK10105 values to the rule object for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_NT_ResidenceCode_03_03_05 : cEdit
    {
        public DAD_NT_ResidenceCode_03_03_05(IModule module, bool externalOccurrence)
            : base(module, "03 03 05 NT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The null-conditional call leaves validation without effect when the factory has no
            // rule object for this fiscal year.
            editMethods?.NT_ResidenceCode_03_03_05(
                messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10105"].FieldEdit(1)
            );
        }
    }
}
