/*
 * Function that takes FK2040104's system value in upper case, formats it with
 * cCommonMethods.FormatFixChart to the profile's FixChartLength, and writes the result into
 * FK2040113.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class VOL_FormatFixChartNumber : cFunction
    {
        public VOL_FormatFixChartNumber(IModule module)
            : base(module, "VOL_FormatFixChart")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // The profile value is parsed with ParseInteger before it is used as the length, and
            // occurrence 1 is used for both fields whatever occurrenceNumber is.
            Module.Fields["FK2040113"].FieldElements[1][eFieldValueKey.System] = 
                    cCommonMethods.FormatFixChart(Module.Fields["FK2040104"].FieldElements[1][eFieldValueKey.System].ToUpper(), 
                                    cCommonMethods.ParseInteger(
                                        Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FixChartLength)));
        }

    }
}
