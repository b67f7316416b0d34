/*
 * Looks up the institution whose record ID is in FK700111 and stores its hospital type in the
 * record's InstHospitalType setting.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Institution Number Hospital Type is needed to determine whether or not RFPs will show as optional.
    /// </summary>
    public class IRRS_LTC_GetInstitutionNumberHospitalType : cFunction
    {
        #region Entry Points

        public IRRS_LTC_GetInstitutionNumberHospitalType(IModule module) : base(module, "IRRS_LTC_InstNum_HospType") { }

        public override void Execute(int occurrenceNumber)
        {
            // Starts empty so that, when no institution matches, the setting is cleared instead of
            // keeping an earlier type.
            string instChartNumberType = "";

            // The record ID is parsed as a long from the first occurrence of FK700111.
            IInstitution institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(
                cCommonMethods.ParseLong(Module.Fields["FK700111"].FieldElements[1][eFieldValueKey.System]));

            if (!(institution is null))
            {
                instChartNumberType = institution.InstitutionElements[eProfileElement.InstitutionHospitalType];
            }

            // Written on every run, so the setting always reflects the current FK700111 value or
            // is empty.
            Module.ModuleElement.RecordElement[eRecordSettingKey.InstHospitalType] = instChartNumberType;
        }
        #endregion Entry Points
    }
}
