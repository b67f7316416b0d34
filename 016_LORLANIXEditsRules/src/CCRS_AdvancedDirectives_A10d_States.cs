/*
 * Includes the shared A10All rule first and the A10d rule second, both built from the caller's
 * module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
	public class CCRS_AdvancedDirectives_A10d_States : cStates
	{
		public CCRS_AdvancedDirectives_A10d_States(IModule module)
		{
			Include(new CCRS_AdvancedDirectives_A10All(module, false));
			Include(new CCRS_AdvancedDirectives_A10d(module, false));
		}

	}
}
