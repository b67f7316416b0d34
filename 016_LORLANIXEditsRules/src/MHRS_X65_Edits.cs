/*
 * Includes three rules, 000841, 001530 and 002540, each constructed with the module passed in and
 * a false flag.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public class MHRS_X65_Edits : cEdits
    {
		public MHRS_X65_Edits( IModule module)
		{
			Include(new MHRS_ReferredFrom_X65_000841(module, false));
			Include(new MHRS_InvalidProvinceTerritory_FacilityX65_001530(module, false));
			Include(new MHRS_ReferredFromFacilityNum_X65_002540(module, false));
		}
    }
}
