/*
 * Wraps the single NACRS_CryosupernatantPlasma state, built from the module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_CryosupernatantPlasma_States : cStates
	{
		public NACRS_CryosupernatantPlasma_States(IModule module)
		{
			Include(new NACRS_CryosupernatantPlasma(module, false));
		}
	}
}
