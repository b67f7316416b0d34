/*
 * Builds the formatted chart number in FK700307 from FK700305, using the length set in the
 * profile.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_FormatFixChartNumber : cFunction
    {
        #region Entry Points

        public IRRS_LTC_FormatFixChartNumber(IModule module) : base(module, "IRRS_LTC_FormatFixChart") { }

        public override void Execute(int occurrenceNumber)
        {
            // Upper-cases FK700305, formats it with the profile's FixChartLength parsed as an
            // integer, and stores the result in FK700307 on the first occurrence.
            Module.Fields["FK700307"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.FormatFixChart(Module.Fields["FK700305"].FieldElements[1][eFieldValueKey.System].ToUpper(), cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FixChartLength)));
        }
        #endregion Entry Points
    }
}
