/*
 * Runs the "18 05 05a NU" check by passing FK20014, the record's Gender setting and FK21906 to the
 * edit-method object chosen by fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class SDS_NU_PreviousLiveBirths_18_05_05_A : cEdit
    {
        public SDS_NU_PreviousLiveBirths_18_05_05_A(IModule module, bool externalOccurrence) : base(module,  "18 05 05a NU", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The ! only silences the nullable warning on Gender, and the ?. skips the check when
            // Create returns null.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NU_PreviousLiveBirths_18_05_05(messages, Module.Fields["FK20014"].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.Gender]!, Module.Fields["FK21906"].FieldEdit(1));
        }
    }
}
