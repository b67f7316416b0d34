/*
 * Calls MIS_00001 of the fiscal year's edit methods with ModuleID, the record's elanguage setting
 * and FK30405.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_MIS_00001 : cEdit
    {
        public NACRS_MIS_00001(IModule module, bool externalOccurrence) : base(module, "MIS_00001", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The fiscal year picks the methods and is also passed as text, e.g. 2024 becomes
            // "2024".
            editMethod?.MIS_00001(messages, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement.FiscalYear.ToString(), Module.ModuleElement.RecordElement[eRecordSettingKey.elanguage], Module.Fields["FK30405"].FieldEdit(1));
        }
    }
}
