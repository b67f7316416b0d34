/*
 * Groups residence type rules 1702 and 1705; 1705 also sits in the postal code group.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_ResidenceType_Edits : cEdits
	{
		public NACRS_ResidenceType_Edits(IModule module)
		{
			Include(new NACRS_ResidenceType_1702(module, false));                    
			Include(new NACRS_ResidenceType_1705(module, false));
		}
	}
}
