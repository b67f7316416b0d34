using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    // CJRRK functions that CJRRK_Common_FunctionsFactory.cs includes but that exist nowhere in the repository: written after the
    // same-named function of a sibling module with CJRRK's field keys (FieldKeysCJRRK), as VALREFEN_FunctionsMissing.cs does.

    /// <summary>After MHRS_FormatFixChartNumber, with CJRRK keys; the chart number is the hospital chart number's display
    /// (as CJRRK_SetHiddenChartNumber reads it).</summary>
    public class CJRRK_FormatFixChartNumber : cFunction
    {
        public CJRRK_FormatFixChartNumber(IModule module) : base(module, "CJRRK_FormatFixChart") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields[FieldKeysCJRRK.FixChartNumber].FieldElements[1][eFieldValueKey.System] = cCommonMethods.FormatFixChart(
                Module.Fields[FieldKeysCJRRK.HospitalChartNumber].FieldElements[1][eFieldValueKey.Display].ToUpper(),
                cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FixChartLength)));
        }
    }

    /// <summary>After DAD_SetProvinceCode: the alphabetic province code from the profile's province.</summary>
    public class CJRRK_SetProvinceCode : cFunction
    {
        public CJRRK_SetProvinceCode(IModule module) : base(module, "CJRRK_Province_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry] = cCommonMethods.GetProvinceCodeAlpha(
                Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber));
        }
    }
}
