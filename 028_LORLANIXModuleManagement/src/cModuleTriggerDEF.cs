/*
 * Field-trigger handler for the DEF module that takes no action and returns false for every
 * trigger and module passed in.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
	internal	class cModuleTriggerDEF : IModuleTrigger
	{
//-------------------------------------------------------
		internal			cModuleTriggerDEF()
		{

		}
//-------------------------------------------------------
		public	bool		Execute(eFieldTrigger fieldTrigger,IModule module)
		{
			return false;
		}
//-------------------------------------------------------
	}
}
