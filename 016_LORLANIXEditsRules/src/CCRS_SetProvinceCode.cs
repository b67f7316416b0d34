/*
 * Takes the province-number profile element linked to the record, converts it with
 * GetProvinceCodeAlpha, and stores the result in the record's ProfileAssociationID setting. The
 * occurrence number is not used.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class CCRS_SetProvinceCode : cFunction
    {
        public CCRS_SetProvinceCode(IModule module)
            : base(module, "CCRS_Province_Set")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            //set before save of data
            Module.ModuleElement.RecordElement[eRecordSettingKey.ProfileAssociationID] = cCommonMethods.GetProvinceCodeAlpha(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber));
        }
    }
}
