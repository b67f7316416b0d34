/*
 * Copies the display form of FK300103, rather than its system value, into the system value of
 * FK300005 each time it runs.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
	public class MHRS_SetHiddenChartNumber : cFunction
	{
		public MHRS_SetHiddenChartNumber(IModule module)
			: base(module, "MHRS_HiddenChart_Set")
		{
		}

		public override void Execute(int occurrenceNumber)
		{
			Module.Fields["FK300005"].FieldElements[1][eFieldValueKey.System] = Module.Fields["FK300103"].FieldElements[1][eFieldValueKey.Display];
		}
	}
}
