/*
 * Reads the ProvinceNumber profile element linked to the record and converts it with
 * GetProvinceCodeAlpha. The result is stored as the record's SubmitProvince setting, replacing any
 * earlier value.
 */
namespace LORLANIX.EditsRules
{
    public class VHST_SetProvinceCode : cFunction
    {
        public VHST_SetProvinceCode(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "VHST_Province_Set")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement[LORLANIX.ClassInterfaces.eRecordSettingKey.SubmitProvince] = LORLANIX.Common.cCommonMethods.GetProvinceCodeAlpha(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, LORLANIX.ClassInterfaces.eProfileElement.ProvinceNumber));
        }
    }
}
