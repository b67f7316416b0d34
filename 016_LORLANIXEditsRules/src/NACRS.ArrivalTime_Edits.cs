/*
 * Builds the rule set for the arrival time: the arrival date and time rules and the triage,
 * registration, assessment, disposition, left-ED and project-field rules listed below. It follows
 * the arrival date group but leaves out arrival date rule 2202, triage date rule 2414, and the
 * referral, project field 3 and intervention start rules, and it adds arrival time rule 2302.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_ArrivalTime_Edits : cEdits
	{
		public NACRS_ArrivalTime_Edits(IModule module)
		{
		  Include(new NACRS_ArrivalDate_2201(module, false));                    
		  Include(new NACRS_ArrivalDate_2203(module, false));                    
		  Include(new NACRS_ArrivalDate_2205(module, false));                    
		  Include(new NACRS_ArrivalDate_2206(module, false));                    
		  Include(new NACRS_ArrivalDate_2208(module, false));                    
		  Include(new NACRS_ArrivalDate_2210(module, false));                    
		  Include(new NACRS_ArrivalTime_2301(module, false));                    
		  // Rule 2302 is the one rule here that the arrival date group lacks; every rule in this
		  // group is built with false as its external-occurrence flag.
		  Include(new NACRS_ArrivalTime_2302(module, false));                    
		  Include(new NACRS_TriageDate_2405(module, false));                    
		  Include(new NACRS_RegistrationVisitDate_2705(module, false));                    
		  Include(new NACRS_PhysicianInitialAssessmentDate_2907(module, false));                    
		  Include(new NACRS_PhysicianInitialAssessmentDate_2916(module, false));                    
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
