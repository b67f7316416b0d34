/*
 * Groups the three birth-date-is-estimated rules, each built for the given module with false as
 * its external-occurrence flag.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_BirthDateEstimated_Edits : cEdits
	{
		public NACRS_BirthDateEstimated_Edits(IModule module)
		{
		  Include(new NACRS_BirthDateIsEstimated_0902(module, false));                    
		  Include(new NACRS_BirthDateIsEstimated_0903(module, false));                    
		  Include(new NACRS_BirthDateIsEstimated_0904(module, false));
		}
	}
}
