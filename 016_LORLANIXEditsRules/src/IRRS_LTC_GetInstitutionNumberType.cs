/*
 * Looks up the institution named by FK700111 and stores its institution type in the record's
 * InstitutionChartNumberType setting.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_GetInstitutionNumberType : cFunction
    {
        #region Entry Points

        public IRRS_LTC_GetInstitutionNumberType(IModule module) : base(module, "IRRS_LTC_InstNum_Type") { }

        public override void Execute(int occurrenceNumber)
        {
            // Stays empty when no institution matches, so the setting is cleared.
            string instChartNumberType = "";

            // FK700111's first-occurrence system value is parsed as a long record ID.
            IInstitution institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(
                cCommonMethods.ParseLong(Module.Fields["FK700111"].FieldElements[1][eFieldValueKey.System]));

            if (!(institution is null))
            {
                instChartNumberType = institution.InstitutionElements[eProfileElement.InstitutionType];
            }

            // Assigned unconditionally, replacing any value set earlier.
            Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionChartNumberType] = instChartNumberType;
        }
        #endregion Entry Points
    }
}
