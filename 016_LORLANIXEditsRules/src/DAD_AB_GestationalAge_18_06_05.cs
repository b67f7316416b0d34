/*
 * Runs the "18 06 05 AB" edit by passing FK10014, the record's SCR_OB_GEST_START setting and
 * FK11907 to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_AB_GestationalAge_18_06_05 : cEdit
    {
        public DAD_AB_GestationalAge_18_06_05(IModule module, bool externalOccurrence)
            : base(module, "18 06 05 AB", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The arguments are positional, so their order must match the rule's parameters. A
            // null result from the factory skips the check.
            editMethods?.AB_GestationalAge_18_06_05(
                messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.SCR_OB_GEST_START],
                Module.Fields["FK11907"].FieldEdit(1)
            );
        }
    }
}
