/*
 * Runs the "16 00 51 AB" edit by giving the rule object for the record's fiscal year the FK10014
 * value and the full FK11703 and FK10903 field sets.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_AB_ProjectArea_16_00_51 : cEdit
    {
        public DAD_AB_ProjectArea_16_00_51(IModule module, bool externalOccurrence)
            : base(module, "16 00 51 AB", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK11703 and FK10903 are passed through FieldEdits() instead of FieldEdit(1). If the
            // factory returns null, the call is skipped.
            editMethods?.AB_ProjectArea_16_00_51(
                messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK11703"].FieldEdits(),
                Module.Fields["FK10903"].FieldEdits()
            );
        }
    }
}
