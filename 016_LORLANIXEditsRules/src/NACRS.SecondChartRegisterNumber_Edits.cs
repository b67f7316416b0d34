/*
 * Wraps the rule NACRS_SecondChartRegisterNumber_Defect_0325 as a one-rule set for the module.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_SecondChartRegisterNumber_Edits : cEdits
	{
		public NACRS_SecondChartRegisterNumber_Edits(IModule module)
		{
		  Include(new NACRS_SecondChartRegisterNumber_Defect_0325(module, false));
		}
	}
}
