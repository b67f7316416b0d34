/*
 * Copies the first FK10020 input into the first FK10005 System value each time the rule runs.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class DAD_SetHiddenChartNumber(LORLANIX.ClassInterfaces.IModule module) : cFunction(module, "DAD_HiddenChart_Set")
{
    public override void Execute(int occurrenceNumber)
    {
        Module.Fields["FK10005"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK10020"].FieldElements[1][eFieldValueKey.Input];
    }
}
