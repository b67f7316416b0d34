/*
 * Stores the alphabetic province code in the record's PatientCardID setting.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Linq;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Tries to set province from facility ids and profiles 
    /// </summary>
    public class VALREFEN_SetProvinceCode : cFunction
    {
        public VALREFEN_SetProvinceCode(IModule module) : base(module, "VALREFEN_Province_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            // The province number is looked up in the core profile through the record's profile
            // element links and turned into its alpha code by GetProvinceCodeAlpha; no field
            // values are read.
            Module.ModuleElement.RecordElement[eRecordSettingKey.PatientCardID] =
                cCommonMethods.GetProvinceCodeAlpha(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks,eProfileElement.ProvinceNumber));
        }
    }
}
