using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	/// <summary>
	/// These rules run when the health care number changes. The province-specific number checks sit
	/// beside the issuing-province and payment checks because each of them reads the number. The
	/// version rule ZENNEVIK_0_1 is included here as well as in the version group.
	/// </summary>
	public class NACRS_HealthCareNumber_Edits : cEdits
	{
		public NACRS_HealthCareNumber_Edits(IModule module)
		{
		  // Rules 0201, 0202 and 0206 appear only in this group; the province group does not
		  // include them.
		  Include(new NACRS_HealthCareNumber_0201(module, false));                    
		  Include(new NACRS_HealthCareNumber_0202(module, false));                    
		  Include(new NACRS_HealthCareNumber_0205(module, false));                    
		  Include(new NACRS_HealthCareNumber_0206(module, false));                    
		  Include(new NACRS_HealthCareNumber_0207(module, false));                    
		  Include(new NACRS_ProvinceIssuingHCN_0304(module, false));                    
		  // Payment rule 0401 is shared with the responsibility-for-payment group, which builds
		  // its own instance.
		  Include(new NACRS_ResponsibiliyForPayment_0401(module, false));                    
		  // This per-province list matches the one in the province group rule for rule; when a
		  // province rule is added or removed, keep the two in step.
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
		  // The sibling rule ZENNEVIK is left to the province and version groups.
		  Include(new NACRS_HCNVersion_ZENNEVIK_0_1(module, false));
		}
	}
}
