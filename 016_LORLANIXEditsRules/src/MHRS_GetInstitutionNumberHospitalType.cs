/*
 * Looks up the institution whose record ID is in field FK300211 and stores its hospital type in
 * the record's InstHospitalType setting.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class MHRS_GetInstitutionNumberHospitalType : cFunction
    {
        public MHRS_GetInstitutionNumberHospitalType(IModule module)
            : base(module, "MHRS_InstNum_HospType")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // The empty default means that when no institution matches, the setting is overwritten
            // with an empty string instead of keeping an older type.
            string InstitutionNumberHospitalType = "";
            IInstitution Institution;

            Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields["FK300211"].FieldElements[1][eFieldValueKey.System]));
            
            if (Institution != null)
            {
                InstitutionNumberHospitalType = Institution.InstitutionElements[eProfileElement.InstitutionHospitalType];
            }
            // This write always runs, so the setting is refreshed on every call whatever the
            // occurrence number.
            Module.ModuleElement.RecordElement[eRecordSettingKey.InstHospitalType] = InstitutionNumberHospitalType;
        }
    }
}
