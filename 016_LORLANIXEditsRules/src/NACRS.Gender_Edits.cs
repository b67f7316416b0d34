/*
 * Builds the gender rule set: three gender rules plus the problem and intervention code rules
 * listed with them.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_Gender_Edits : cEdits
	{
		public NACRS_Gender_Edits(IModule module)
		{
		  Include(new NACRS_Gender_0701(module, false));                    
		  Include(new NACRS_Gender_0702(module, false));                    
		  Include(new NACRS_Gender_0703(module, false));                    
		  // The problem and intervention code rules are built with true as the external-occurrence
		  // flag; the gender rules take false.
		  Include(new NACRS_ProblemCode_45a08(module, true));                    
		  Include(new NACRS_ProblemCode_45a09(module, true));                    
		  Include(new NACRS_InterventionCode_47a08(module, true));                    
		  Include(new NACRS_InterventionCode_47a12(module, true));
		}
	}
}
