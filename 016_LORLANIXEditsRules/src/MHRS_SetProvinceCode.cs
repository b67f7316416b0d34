/*
 * Converts the profile's ProvinceNumber element with GetProvinceCodeAlpha and stores the result in
 * the SubmitProvince record setting. No field is written.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_SetProvinceCode : cFunction
	{
		public MHRS_SetProvinceCode(IModule module)
			: base(module, "MHRS_Province_Set")
		{
		}

		public override void Execute(int occurrenceNumber)
		{
			Module.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince] = cCommonMethods.GetProvinceCodeAlpha(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber));
		}
	}
}
