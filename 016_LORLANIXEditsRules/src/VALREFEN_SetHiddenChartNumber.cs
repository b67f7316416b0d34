using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Linq;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_SetHiddenChartNumber : cFunction
    {
        public VALREFEN_SetHiddenChartNumber(IModule module) : base(module, "VALREFEN_HiddenChart_Set") { }

        public override void Execute(int occurrenceNumber)
        {
            //copy from Chart: its number as the chart look-up shows it (its system value is the chart's key)
            Module.Fields["FK100005"].FieldElements[1][eFieldValueKey.System] = 
                Module.Fields["FK100107"].FieldElements[1][eFieldValueKey.Display];
        }
    }
}
