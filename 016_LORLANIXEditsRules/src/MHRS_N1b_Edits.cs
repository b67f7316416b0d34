/*
 * Builds one rule object from the supplied module and passes it to the inherited Include method.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class MHRS_N1b_Edits : cEdits
	{
		public MHRS_N1b_Edits(IModule module)
		{
			Include(new MHRS_Weight_N1b_000760(module));
		}
	}
}
