/*
 * Upper-cases the system value of FK2050106 and formats it with FormatFixChart, using the
 * FixChartLength profile element parsed as an integer. The result replaces the display value of
 * FK2050107 on every run.
 */
namespace LORLANIX.EditsRules
{
    public class VHST_FormatFixChartNumber : cFunction
    {
        public VHST_FormatFixChartNumber(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "VHST_FormatFixChart")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields["FK2050107"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Display] = LORLANIX.Common.cCommonMethods.FormatFixChart(Module.Fields["FK2050106"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.System].ToUpper(), LORLANIX.Common.cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, LORLANIX.ClassInterfaces.eProfileElement.FixChartLength)));
        }
    }
}
