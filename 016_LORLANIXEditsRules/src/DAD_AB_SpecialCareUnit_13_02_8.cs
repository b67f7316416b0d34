/*
 * Runs the "13 02 08 AB" edit by giving the rule object for the record's fiscal year the FK10014
 * and FK11403 values.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_AB_SpecialCareUnit_13_02_8 : cEdit
    {
        /// <summary>
        /// The base class receives the edit code "13 02 08 AB" as written here, separate from the
        /// class name.
        /// </summary>
        public DAD_AB_SpecialCareUnit_13_02_8(IModule module, bool externalOccurrence)
            : base(module, "13 02 08 AB", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            editMethods?.AB_SpecialCareUnit_13_02_8(
                messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11403"].FieldEdit(1)
            );
        }
    }
}
