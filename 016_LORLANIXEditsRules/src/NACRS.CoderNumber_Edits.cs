/*
 * Groups the two coder number rules, each built with the external-occurrence flag set to false.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_CoderNumber_Edits : cEdits
	{
		public NACRS_CoderNumber_Edits(IModule module)
		{
		  Include(new NACRS_CoderNumber_00F01(module, false));                    
		  Include(new NACRS_CoderNumber_00F02(module, false));
		}
	}
}
