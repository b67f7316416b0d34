/*
 * Stores the province of the current profile as an alpha code in the record's SubmitProvince
 * setting.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetProvinceCode : cFunction
    {
        #region Entry Points

        public IRRS_LTC_SetProvinceCode(IModule module) : base(module, "IRRS_LTC_Province_Set") { }

        public override void Execute(int occurrenceNumber)
        {          
            // Reads the ProvinceNumber element through the record's profile links and converts it
            // with GetProvinceCodeAlpha before storing it.
            Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince] = cCommonMethods.GetProvinceCodeAlpha(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber));                                                    
        }

        #endregion Entry Points
    }
}
