/*
 * Builds the birth date rule set: four birth date rules, estimated-birth-date rule 0904, a Glasgow
 * Coma Scale rule, and problem code and intervention code rules.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_BirthDate_Edits : cEdits
	{
		public NACRS_BirthDate_Edits(IModule module)
		{
		  Include(new NACRS_BirthDate_0801(module, false));                    
		  Include(new NACRS_BirthDate_0802(module, false));                    
		  Include(new NACRS_BirthDate_0805(module, false));                    
		  Include(new NACRS_BirthDate_0806(module, false));                    
		  Include(new NACRS_BirthDateIsEstimated_0904(module, false));                    
		  // Only the problem code and intervention code rules are built with true as their
		  // external-occurrence flag; the rest take false.
		  Include(new NACRS_ProblemCode_45a06(module, true));                    
		  Include(new NACRS_GlasgowComaScale_10001(module, false));                    
		  Include(new NACRS_InterventionCode_47a06(module, true));
		}
	}
}
