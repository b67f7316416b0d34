/*
 * Runs the "18 04 05 AB" edit by forwarding FK10014, the record's SCR_OB_GEST_START setting and
 * FK11905 to the rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_AB_PreviousTherapeuticAbortions_18_04_05 : cEdit
    {
        public DAD_AB_PreviousTherapeuticAbortions_18_04_05(IModule module, bool externalOccurrence)
            : base(module, "18 04 05 AB", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The rule object is looked up on each Validate call. A null result skips the rule,
            // and the arguments must stay in the rule's parameter order.
            editMethods?.AB_PreviousTherapeuticAbortions_18_04_05(
                messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.ModuleElement.RecordElement[eRecordSettingKey.SCR_OB_GEST_START],
                Module.Fields["FK11905"].FieldEdit(1)
            );
        }
    }
}
