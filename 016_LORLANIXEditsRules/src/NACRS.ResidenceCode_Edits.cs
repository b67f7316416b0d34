/*
 * Builds the residence code rule set: postal code rule 0506, residence code rules 0601 and 0604,
 * and residence code rules for ON, NT and NU.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_ResidenceCode_Edits : cEdits
	{
		public NACRS_ResidenceCode_Edits(IModule module)
		{
		  // Rule 0506 also appears in the postal code group as a separate instance.
		  Include(new NACRS_PostalCode_0506(module, false));                    
		  Include(new NACRS_ResidenceCode_0601(module, false));                    
		  Include(new NACRS_ResidenceCode_0604(module, false));                    
		  Include(new NACRS_ON_ResidenceCode_0605(module, false));                    
		  Include(new NACRS_NT_ResidenceCode_0610(module, false));                    
		  Include(new NACRS_NU_ResidenceCode_0611(module, false));
		}
	}
}
