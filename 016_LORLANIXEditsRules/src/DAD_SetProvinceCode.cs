/*
 * Stores the alphabetic province code under the record's Ministry key, converted from the
 * ProvinceNumber profile element linked to this record; DAD_CalculatePatientServiceLOS compares
 * that key with MB.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

public class DAD_SetProvinceCode(LORLANIX.ClassInterfaces.IModule module) : cFunction(module, "DAD_Province_Set")
{
    public override void Execute(int occurrenceNumber)
    {
        // Get alpha Prov Code
        Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry] = cCommonMethods.GetProvinceCodeAlpha
                    (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks,
                    eProfileElement.ProvinceNumber));
    }
}
