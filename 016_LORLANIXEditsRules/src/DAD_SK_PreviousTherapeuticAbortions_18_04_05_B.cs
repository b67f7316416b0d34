/*
 * Edit "18 04 05 SK B" passes FK10014, the ViewName setting and FK11905 to the edit methods for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_SK_PreviousTherapeuticAbortions_18_04_05_B : cEdit
    {
        public DAD_SK_PreviousTherapeuticAbortions_18_04_05_B(IModule module, bool externalOccurrence)
            : base(module, "18 04 05 SK B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var mod = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // occurrenceNumber is not used, and nothing is checked when Create returns null.
            mod?.SK_PreviousTherapeuticAbortions_18_04_05_B(messages, Module.Fields["FK10014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.ViewName], Module.Fields["FK11905"].FieldEdit(1));
        }
    }
}
