/*
 * Builds the postal code rule set: five postal code rules and residence type rule 1705, all with
 * the external-occurrence flag off.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_PostalCode_Edits : cEdits
	{
		public NACRS_PostalCode_Edits(IModule module)
		{
		  Include(new NACRS_ResidenceType_1705(module, false));                    
		  Include(new NACRS_PostalCode_0501(module, false));                    
		  Include(new NACRS_PostalCode_0502(module, false));                    
		  Include(new NACRS_PostalCode_0505(module, false));                    
		  // Rule 0506 is shared with the residence code group.
		  Include(new NACRS_PostalCode_0506(module, false));                    
		  Include(new NACRS_PostalCode_0507(module, false));
		}
	}
}
