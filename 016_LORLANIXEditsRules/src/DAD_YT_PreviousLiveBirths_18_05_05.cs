/*
 * Runs the "18 05 05 YT" edit by forwarding FK10014, the record's SCR_OB_GEST_START setting and
 * FK11906 to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_YT_PreviousLiveBirths_18_05_05 : cEdit
    {
        public DAD_YT_PreviousLiveBirths_18_05_05(IModule module, bool externalOccurrence)
            : base(module, "18 05 05 YT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Because the call is null-conditional, nothing runs when the factory returns null.
            // The inputs follow the rule's parameter order.
            editMethods?.YT_PreviousLiveBirths_18_05_05(
                messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.SCR_OB_GEST_START],
                Module.Fields["FK11906"].FieldEdit(1)
            );
        }
    }
}
