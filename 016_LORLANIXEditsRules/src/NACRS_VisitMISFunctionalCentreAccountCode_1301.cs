/*
 * Edit 1301 runs VisitMISFunctionalCentreAccountCode_1301 on FK30405, taking the edit methods for
 * the record's fiscal year from NACRS_EditMethodFactory.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_VisitMISFunctionalCentreAccountCode_1301 : cEdit
    {
        public NACRS_VisitMISFunctionalCentreAccountCode_1301(IModule module, bool externalOccurrence) : base(module, "1301", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Edit MIS_00001 reads the same FK30405 field, but here it travels with the
            // DataElementID setting.
            editMethod?.VisitMISFunctionalCentreAccountCode_1301(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.DataElementID], Module.Fields["FK30405"].FieldEdit(1));
        }
    }
}
