/*
 * Runs the "18 04 05b NU" check by passing FK20014, the record's Gender setting and FK21905 to the
 * edit-method object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NU_PreviousTherapeuticAbortions_18_04_05_B : cEdit
    {
        public SDS_NU_PreviousTherapeuticAbortions_18_04_05_B(IModule module, bool externalOccurrence) : base(module, "18 04 05b NU", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The A variant takes the same inputs, and this class calls the B method; the ?. skips
            // the call when Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NU_PreviousTherapeuticAbortions_18_04_05_B(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.Gender]!, Module.Fields["FK21905"].FieldEdit(1));
        }
    }
}
