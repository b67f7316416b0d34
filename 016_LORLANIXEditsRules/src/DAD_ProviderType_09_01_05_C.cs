/*
 * Runs edit 09 01 05c. It passes the occurrence number, the record's AgeYears setting and all
 * FK11003 and FK11005 field edits to the fiscal-year edit methods. The occurrence number is not
 * reset here, even when the edit is external.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_ProviderType_09_01_05_C : cEdit
    {
        public DAD_ProviderType_09_01_05_C(IModule module, bool externalOccurrence) : base(module, "09 01 05c", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If Create returns null, the age and both field lists are never read.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProviderType_09_01_05_C(messages,
        occurrenceNumber,
        Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.AgeYears],
        Module.Fields["FK11003"].FieldEdits(),
        Module.Fields["FK11005"].FieldEdits()
        );
        }
    }
}
