/*
 * Edit 0805 checks FK30109 together with FK30210 by calling BirthDate_0805 on the edit methods for
 * the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_BirthDate_0805 : cEdit
    {
        public NACRS_BirthDate_0805(IModule module, bool externalOccurrence) : base(module, "0805", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // No call is made if the factory returns null for that year.
            editMethod?.BirthDate_0805(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30109"].FieldEdit(1), Module.Fields["FK30210"].FieldEdit(1));
        }
    }
}
