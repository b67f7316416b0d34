/*
 * Builds the triage time rule set: arrival date rules 2206 and 2210, some of the triage date
 * rules, triage time rules 2501 to 2503 and 2505 to 2507, and the disposition, left-ED, clinical
 * decision unit and project-field rules.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_TriageTime_Edits : cEdits
	{
		public NACRS_TriageTime_Edits(IModule module)
		{
		  Include(new NACRS_ArrivalDate_2206(module, false));                    
		  Include(new NACRS_ArrivalDate_2210(module, false));                    
		  // Only triage date rules 2404, 2405, 2410, 2414 and 2415 come from the triage date
		  // group; 2401 to 2403, 2411 and 2413 are left out.
		  Include(new NACRS_TriageDate_2404(module, false));                    
		  Include(new NACRS_TriageDate_2405(module, false));                    
		  Include(new NACRS_TriageDate_2410(module, false));                    
		  Include(new NACRS_TriageDate_2414(module, false));                    
		  Include(new NACRS_TriageDate_2415(module, false));                    
		  // Triage time rule 2505 is the only triage time rule that the triage date group also
		  // includes.
		  Include(new NACRS_TriageTime_2501(module, false));                    
		  Include(new NACRS_TriageTime_2502(module, false));                    
		  Include(new NACRS_TriageTime_2503(module, false));                    
		  Include(new NACRS_TriageTime_2505(module, false));                    
		  Include(new NACRS_TriageTime_2506(module, false));                    
		  Include(new NACRS_TriageTime_2507(module, false));                    
		  // Unlike the triage date group, this group has no project field 3 or referral rule, and
		  // every flag is false.
		  Include(new NACRS_DispositionDate_11406(module, false));                    
		  Include(new NACRS_DispositionDate_11407(module, false));                    
		  Include(new NACRS_DatePatientLeftED_11607(module, false));                    
		  Include(new NACRS_DatePatientLeftED_11608(module, false));                    
		  Include(new NACRS_ClinicalDecisionUnitDateIn_12303(module, false));                    
		  Include(new NACRS_ClinicalDecisionUnitDateIn_12304(module, false));                    
		  Include(new NACRS_ProjectField13_158a09(module, false));                    
		  Include(new NACRS_ProjectField13_158a10(module, false));
		}
	}
}
