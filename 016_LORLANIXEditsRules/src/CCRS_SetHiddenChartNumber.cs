using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CCRS_SetHiddenChartNumber : cFunction
    {
        public CCRS_SetHiddenChartNumber(IModule module)
            : base(module, "CCRS_HiddenChart_Set")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // Copies FK200211's chart number as the chart look-up shows it (its system value is the
            // chart's key) into the hidden chart field at occurrence 1.
            Module.Fields["FK200005"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK200211"].FieldElements[1][eFieldValueKey.Display];
        }
    }
}
