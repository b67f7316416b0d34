/*
 * Looks up the institution whose record ID is in field FK300211 and stores its institution type in
 * the record setting pr_MULTIHOSP_INSTNUM_TYPE.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class MHRS_GetInstitutionNumberType : cFunction
    {
        public MHRS_GetInstitutionNumberType(IModule module)
            : base(module, "MHRS_InstNum_Type")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // The empty default means that a failed lookup clears the setting instead of leaving
            // an older type in place.
            string InstitutionNumberType = "";
            IInstitution Institution;

            Institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Module.Fields["FK300211"].FieldElements[1][eFieldValueKey.System]));
            
            if (Institution != null)
            {
                InstitutionNumberType = Institution.InstitutionElements[eProfileElement.InstitutionType];
            }
            // This write always runs, whatever the occurrence number, so the setting is refreshed
            // on every call.
            Module.ModuleElement.RecordElement[eRecordSettingKey.pr_MULTIHOSP_INSTNUM_TYPE] = InstitutionNumberType;
        }
    }
}
