/*
 * Builds the payment rule set: both responsibility-for-payment rules, issuing-province rule 0304
 * and the NB health care number rule 0214, all with the external flag off.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_ResponsibilityPayment_Edits : cEdits
	{
		public NACRS_ResponsibilityPayment_Edits(IModule module)
		{
		  Include(new NACRS_ProvinceIssuingHCN_0304(module, false));                    
		  Include(new NACRS_ResponsibiliyForPayment_0401(module, false));                    
		  Include(new NACRS_ResponsibiliyForPayment_0402(module, false));                    
		  Include(new NACRS_NB_HealthCareNumber_0214(module, false));
		}
	}
}
