/*
 * Builds the triage date rule set: arrival date rules 2206 and 2210, the triage date rules, triage
 * time rule 2505, and the referral, disposition, left-ED, clinical decision unit and project-field
 * rules listed below.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_TriageDate_Edits : cEdits
	{
		public NACRS_TriageDate_Edits(IModule module)
		{
		  // Arrival date rules 2206 and 2210 also appear in the arrival date, arrival time and
		  // triage time groups; each group builds its own instances.
		  Include(new NACRS_ArrivalDate_2206(module, false));                    
		  Include(new NACRS_ArrivalDate_2210(module, false));                    
		  Include(new NACRS_TriageDate_2401(module, false));                    
		  Include(new NACRS_TriageDate_2402(module, false));                    
		  Include(new NACRS_TriageDate_2403(module, false));                    
		  Include(new NACRS_TriageDate_2404(module, false));                    
		  Include(new NACRS_TriageDate_2405(module, false));                    
		  Include(new NACRS_TriageDate_2410(module, false));                    
		  Include(new NACRS_TriageDate_2411(module, false));                    
		  Include(new NACRS_TriageDate_2413(module, false));                    
		  Include(new NACRS_TriageDate_2414(module, false));                    
		  Include(new NACRS_TriageDate_2415(module, false));                    
		  Include(new NACRS_TriageTime_2505(module, false));                    
		  // Project field 3 rule 148a09 is the only rule here built with true as its
		  // external-occurrence flag.
		  Include(new NACRS_ProjectField3_148a09(module, true));                    
		  Include(new NACRS_ReferralDate_10405(module, false));                    
		  // From here on, the list matches the tail of the triage time group rule for rule, from
		  // disposition rule 11406 through project field rule 158a10.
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
