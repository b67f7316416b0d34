/*
 * Edit 00001 runs InstitutionReportLevel_00001 with the module's ModuleID, the record's
 * eReportPeriod setting and FK30015, using the fiscal year's edit methods.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InstitutionReportLevel_00001 : cEdit
    {
        public NACRS_InstitutionReportLevel_00001(IModule module, bool externalOccurrence) : base(module, "00001", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethod = NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // No DataElementID is passed; the module ID and report period come first instead.
            editMethod?.InstitutionReportLevel_00001(messages, Module.ModuleElement.ModuleID, Module.ModuleElement.RecordElement[eRecordSettingKey.eReportPeriod], Module.Fields["FK30015"].FieldEdit(1));
        }
    }
}
