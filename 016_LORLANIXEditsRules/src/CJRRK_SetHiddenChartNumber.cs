/*
 * Copies the chart number's display text from FK50121 into the system value of FK50005. Only
 * element 1 is used, so the second field mirrors what the user sees.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class CJRRK_SetHiddenChartNumber : cFunction
	{
		public CJRRK_SetHiddenChartNumber( IModule module)
			: base( module, "CJRRK_HiddenChart_Set")
		{
		}
		public override void Execute( int occurrenceNumber)
		{	
			Module.Fields["FK50005"].FieldElements[1][eFieldValueKey.System]
				= Module.Fields["FK50121"].FieldElements[1][eFieldValueKey.Display];
		}
	}
}
