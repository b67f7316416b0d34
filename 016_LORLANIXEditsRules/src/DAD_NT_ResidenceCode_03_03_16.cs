/*
 * Runs the "03 03 16 NT" edit by forwarding the FK10014 and FK10105 values to the rule object for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_NT_ResidenceCode_03_03_16 : cEdit
    {
        /// <summary>
        /// Because externalOccurrence defaults to false, callers may construct this edit with only
        /// the module.
        /// </summary>
        public DAD_NT_ResidenceCode_03_03_16(IModule module, bool externalOccurrence = false)
            : base(module, "03 03 16 NT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            editMethods?.NT_ResidenceCode_03_03_16(
                messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10105"].FieldEdit(1)
            );
        }
    }
}
