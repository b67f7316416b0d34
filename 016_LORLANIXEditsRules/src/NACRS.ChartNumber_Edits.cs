/*
 * Groups the two chart number rules, each created for this module with the external-occurrence
 * flag off.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_ChartNumber_Edits : cEdits
	{
		public NACRS_ChartNumber_Edits(IModule module)
		{
		  Include(new NACRS_ChartNumber_0101(module, false));                    
		  Include(new NACRS_ChartNumber_0102(module, false));
		}
	}
}
