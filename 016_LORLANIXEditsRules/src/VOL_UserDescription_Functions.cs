/*
 * Wraps VOL_SetLookUpValues as the only function VOL_FunctionsFactory returns for FK2040114.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
	public class VOL_UserDescription_Functions : cFunctions
	{
		public VOL_UserDescription_Functions(IModule module)
		{
			Include(new VOL_SetLookUpValues(module));
		}
	}
}
