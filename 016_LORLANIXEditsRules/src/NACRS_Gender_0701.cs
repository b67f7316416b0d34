/*
 * Edit 0701 runs Gender_0701 on FK30108, using the edit-method object for the record's fiscal
 * year.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_Gender_0701 : cEdit
    {
        public NACRS_Gender_0701(IModule module, bool externalOccurrence) : base(module, "0701", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The ?. skips the check when the factory returns null for that year.
            editMethod?.Gender_0701(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30108"].FieldEdit(1));
        }
    }
}
