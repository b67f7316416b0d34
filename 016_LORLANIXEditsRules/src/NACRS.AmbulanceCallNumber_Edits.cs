/*
 * Gathers the ambulance call number rules plus admit-via-ambulance rule 1404, which the
 * admit-ambulance group also builds as its own instance.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_AmbulanceCallNumber_Edits : cEdits
	{
		public NACRS_AmbulanceCallNumber_Edits(IModule module)
		{
		  Include(new NACRS_AdmitViaAmbulance_1404(module, false));                    
		  Include(new NACRS_AmbulanceCallNumber_1505(module, false));                    
		  Include(new NACRS_AmbulanceCallNumber_1506(module, false));                    
		  Include(new NACRS_AmbulanceCallNumber_Defect_0325(module, false));
		}
	}
}
