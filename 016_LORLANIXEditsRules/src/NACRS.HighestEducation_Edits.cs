/*
 * Wraps the single highest-level-of-education rule 2102 as its own rule set for the module.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_HighestEducation_Edits : cEdits
	{
		public NACRS_HighestEducation_Edits(IModule module)
		{
		  Include(new NACRS_HighestLevelofEducation_2102(module, false));
      }
	}
}
