/*
 * Builds one rule set from the admit-via-ambulance rules and the ambulance arrival and
 * transfer-of-care date and time rules. Each rule is a new object for the given module, built with
 * false as its external-occurrence flag and handed to Include in the listed order.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_AdmitAmbulance_Edits : cEdits
	{
		public NACRS_AdmitAmbulance_Edits(IModule module)
		{
		  Include(new NACRS_AdmitViaAmbulance_1402(module, false));                    
		  Include(new NACRS_AdmitViaAmbulance_1403(module, false));                    
		  Include(new NACRS_AdmitViaAmbulance_1404(module, false));                    
		  Include(new NACRS_AmbulanceArrivalDate_11802(module, false));                    
		  Include(new NACRS_AmbulanceTransferCareDate_W12005(module, false));                    
		  Include(new NACRS_AmbulanceTransferCareTime_W12101(module, false));                    
		  Include(new NACRS_AmbulanceArrivalDate_W11801(module, false));                    
		  Include(new NACRS_AmbulanceArrivalTime_W11901(module, false));
		}
	}
}
