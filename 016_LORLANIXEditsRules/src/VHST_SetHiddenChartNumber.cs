/*
 * Copies the system value of FK2050106 unchanged into the display value of FK2050005, without the
 * upper-casing and formatting the fix-chart function applies.
 */
namespace LORLANIX.EditsRules
{
    public class VHST_SetHiddenChartNumber : cFunction
    {
        public VHST_SetHiddenChartNumber(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "VHST_HiddenChart_Set")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields["FK2050005"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Display] = Module.Fields["FK2050106"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.System];
        }
    }
}
