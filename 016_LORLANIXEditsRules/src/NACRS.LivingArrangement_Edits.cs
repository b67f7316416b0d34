/*
 * Wraps living arrangements rule 1602 as a one-rule set for the module.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_LivingArrangement_Edits : cEdits
	{
		public NACRS_LivingArrangement_Edits(IModule module)
		{
		  Include(new NACRS_LivingArrangements_1602(module, false));
		}
	}
}
