/*
 * Builds the rule set for the health care number province: general number rules 0205 and 0207, a
 * version rule, the issuing-province rules and one number rule per province or territory. The same
 * per-province rules also appear in the health care number group, each as a separate instance, so
 * any change to that list has to be made in both groups.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_HCNProvince_Edits : cEdits
	{
		public NACRS_HCNProvince_Edits(IModule module)
		{
		  Include(new NACRS_HealthCareNumber_0205(module, false));                    
		  Include(new NACRS_HealthCareNumber_0207(module, false));                    
		  // Only the ZENNEVIK version rule is in this group, not ZENNEVIK_0_1.
		  Include(new NACRS_HCNVersion_ZENNEVIK(module, false));                    
		  // Issuing-province rule 0304 is also included by the health care number, reporting
		  // facility and responsibility-for-payment groups.
		  Include(new NACRS_ProvinceIssuingHCN_0301(module, false));                    
		  Include(new NACRS_ProvinceIssuingHCN_0302(module, false));                    
		  Include(new NACRS_ProvinceIssuingHCN_0303(module, false));                    
		  Include(new NACRS_ProvinceIssuingHCN_0304(module, false));                    
		  // Each rule from here down is tied to one province or territory by its two-letter
		  // prefix; ON has three rules, and every other prefix has one.
		  Include(new NACRS_NL_HealthCareNumber_0208(module, false));                    
		  Include(new NACRS_PE_HealthCareNumber_0210(module, false));                    
		  Include(new NACRS_NS_HealthCareNumber_0212(module, false));                    
		  Include(new NACRS_NB_HealthCareNumber_0214(module, false));                    
		  Include(new NACRS_QC_HealthCareNumber_0215(module, false));                    
		  Include(new NACRS_ON_HealthCareNumber_0217(module, false));                    
		  Include(new NACRS_ON_HealthCareNumber_0218(module, false));                    
		  Include(new NACRS_ON_HealthCareNumber_0219(module, false));                    
		  Include(new NACRS_MB_HealthCareNumber_0220(module, false));                    
		  Include(new NACRS_SK_HealthCareNumber_0221(module, false));                    
		  Include(new NACRS_AB_HealthCareNumber_0223(module, false));                    
		  Include(new NACRS_BC_HealthCareNumber_0224(module, false));                    
		  Include(new NACRS_NT_HealthCareNumber_0225(module, false));                    
		  Include(new NACRS_YT_HealthCareNumber_0227(module, false));                    
		  Include(new NACRS_NU_HealthCareNumber_0230(module, false));
		}
	}
}
