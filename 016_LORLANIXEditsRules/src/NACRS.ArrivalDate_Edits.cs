/*
 * Builds the rule set grouped under the arrival date: the arrival date and time rules plus rules
 * named for triage, registration, physician and non-physician assessment, referral, disposition,
 * left-ED, intervention start and project-field dates. Each rule is a new object, so a class that
 * also appears in the arrival time group is a separate instance there.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_ArrivalDate_Edits : cEdits
	{
		public NACRS_ArrivalDate_Edits(IModule module)
		{
		  Include(new NACRS_ArrivalDate_2201(module, false));                    
		  Include(new NACRS_ArrivalDate_2202(module, false));                    
		  Include(new NACRS_ArrivalDate_2203(module, false));                    
		  Include(new NACRS_ArrivalDate_2205(module, false));                    
		  Include(new NACRS_ArrivalDate_2206(module, false));                    
		  Include(new NACRS_ArrivalDate_2208(module, false));                    
		  Include(new NACRS_ArrivalDate_2210(module, false));                    
		  // Arrival time rule 2301 sits in this date group as well as in the arrival time group.
		  Include(new NACRS_ArrivalTime_2301(module, false));                    
		  Include(new NACRS_TriageDate_2405(module, false));                    
		  Include(new NACRS_TriageDate_2414(module, false));                    
		  Include(new NACRS_RegistrationVisitDate_2705(module, false));                    
		  Include(new NACRS_PhysicianInitialAssessmentDate_2907(module, false));                    
		  Include(new NACRS_PhysicianInitialAssessmentDate_2916(module, false));                    
		  // This rule and the two intervention start date rules below are the only ones here built
		  // with true as the external-occurrence flag. In the cEdit subclasses shown in this
		  // document, that flag makes Validate ignore the caller's occurrence number and check
		  // occurrence 0.
		  Include(new NACRS_ProjectField3_148a07(module, true));                    
		  Include(new NACRS_ReferralDate_10403(module, false));                    
		  Include(new NACRS_InterventionStartDate_111a03(module, true));                    
		  Include(new NACRS_InterventionStartDate_111a04(module, true));                    
		  Include(new NACRS_DispositionDate_11404(module, false));                    
		  Include(new NACRS_DispositionDate_11405(module, false));                    
		  Include(new NACRS_DatePatientLeftED_11605(module, false));                    
		  Include(new NACRS_DatePatientLeftED_11606(module, false));                    
		  Include(new NACRS_NonPhysicianInitialAssessmentDate_13303(module, false));                    
		  Include(new NACRS_NonPhysicianInitialAssessmentDate_13308(module, false));                    
		  Include(new NACRS_ProjectField13_158a09(module, false));                    
		  Include(new NACRS_ProjectField13_158a10(module, false));
		}
	}
}
