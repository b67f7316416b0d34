/*
 * Runs the "18 04 05b NB" check by passing FK20014, the record's Gender setting and FK21905 to the
 * edit-method object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NB_PreviousTherapeuticAbortions_18_04_05_B : cEdit
    {
        public SDS_NB_PreviousTherapeuticAbortions_18_04_05_B(IModule module, bool externalOccurrence) : base(module, "18 04 05b NB", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The ! only silences the nullable warning on Gender, and the ?. skips the check when
            // Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NB_PreviousTherapeuticAbortions_18_04_05_B(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.Gender]!, Module.Fields["FK21905"].FieldEdit(1));
        }
    }
}
