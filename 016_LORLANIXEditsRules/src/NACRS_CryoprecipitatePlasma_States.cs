/*
 * Wraps the single NACRS_CryoprecipitatePlasma state, built from the module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_CryoprecipitatePlasma_States : cStates
	{
		public NACRS_CryoprecipitatePlasma_States(IModule module)
		{
			Include(new NACRS_CryoprecipitatePlasma(module, false));
		}
	}
}
