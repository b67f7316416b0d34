using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    // OCAN functions that OCAN_ChartNumber_Functions / OCAN_InstitutionNumber_Functions create but that exist nowhere:
    // written after their IRRS_LTC_ / MHRS_ siblings with the OCAN field keys (FK600105 institution number,
    // FK600106 chart number, FK600108 fixed chart number; FieldKeysOCAN).

    public class OCAN_FormatFixChartNumber : cFunction
    {
        public OCAN_FormatFixChartNumber(IModule module) : base(module, "OCAN_FormatFixChart") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields["FK600108"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.FormatFixChart(Module.Fields["FK600106"].FieldElements[1][eFieldValueKey.System].ToUpper(), cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FixChartLength)));
        }
    }

    public class OCAN_GetInstitutionNumberHospitalType : cFunction
    {
        public OCAN_GetInstitutionNumberHospitalType(IModule module) : base(module, "OCAN_InstNum_HospType") { }

        public override void Execute(int occurrenceNumber)
        {
            string instChartNumberType = "";

            IInstitution institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(
                cCommonMethods.ParseLong(Module.Fields["FK600105"].FieldElements[1][eFieldValueKey.System]));

            if (!(institution is null))
            {
                instChartNumberType = institution.InstitutionElements[eProfileElement.InstitutionHospitalType];
            }

            Module.ModuleElement.RecordElement[eRecordSettingKey.InstHospitalType] = instChartNumberType;
        }
    }

    public class OCAN_GetInstitutionNumberType : cFunction
    {
        public OCAN_GetInstitutionNumberType(IModule module) : base(module, "OCAN_InstNum_Type") { }

        public override void Execute(int occurrenceNumber)
        {
            string instChartNumberType = "";

            IInstitution institution = Module.CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(
                cCommonMethods.ParseLong(Module.Fields["FK600105"].FieldElements[1][eFieldValueKey.System]));

            if (!(institution is null))
            {
                instChartNumberType = institution.InstitutionElements[eProfileElement.InstitutionType];
            }

            Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionChartNumberType] = instChartNumberType;
        }
    }
}
