/*
 * Builds three rule objects from the module and hands each to the inherited Include. Two of them,
 * the 000901 and 002550 rules, are also built by the P5 edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class MHRS_X140_Edits : cEdits
    {
		public MHRS_X140_Edits(IModule module)
		{
			Include(new MHRS_DischToFacility_X140_000901(module));
            Include(new MHRS_InvalidProvinceTerritory_FacilityX140_001530(module));
            Include(new MHRS_DischToFacilityNum_X140_002550(module));
		}
	}
}
