/*
 * Wraps the single NACRS_ProteinC_OtherFactors state, made from the module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_ProteinC_OtherFactors_States : cStates
	{
		public NACRS_ProteinC_OtherFactors_States(IModule module)
		{
			Include(new NACRS_ProteinC_OtherFactors(module, false));
		}
	}
}
