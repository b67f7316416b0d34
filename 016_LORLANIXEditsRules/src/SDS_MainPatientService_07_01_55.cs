/*
 * Sends MainPatientService_07_01_55 the record setting stored under
 * eRecordSettingKey.FacilityState and FieldEdit(1) of FK20903, FK20014 and FK20306. No occurrence
 * number is passed, so each call checks one value per field.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules;

/// <summary>
/// This edit is built with the code "07 01 55" and calls MainPatientService_07_01_55.
/// </summary>
public class SDS_MainPatientService_07_01_55 : cEdit
{
    public SDS_MainPatientService_07_01_55(IModule module, bool externalOccurrence) : base(module, "07 01 55", externalOccurrence)
    {

    }

    public override void Validate(int occurrenceNumber, IMessages messages)
    {
        // The null-conditional call means an edit whose fiscal year gets no rule object from
        // DAD_EditMethodFactory adds nothing to messages.
        DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MainPatientService_07_01_55(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.FacilityState], Module.Fields["FK20903"].FieldEdit(1), Module.Fields["FK20014"].FieldEdit(1), Module.Fields["FK20306"].FieldEdit(1));
    }
}
