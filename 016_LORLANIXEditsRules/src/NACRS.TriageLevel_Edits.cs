/*
 * Builds the triage level rule set: triage level rules 2601 to 2605, rule W2601, and three
 * physician initial assessment date rules.
 */
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
	public class NACRS_TriageLevel_Edits : cEdits
	{
		public NACRS_TriageLevel_Edits(IModule module)
		{
		  Include(new NACRS_TriageLevel_2601(module, false));                    
		  Include(new NACRS_TriageLevel_2602(module, false));                    
		  Include(new NACRS_TriageLevel_2603(module, false));                    
		  Include(new NACRS_TriageLevel_2604(module, false));                    
		  Include(new NACRS_TriageLevel_2605(module, false));                    
		  Include(new NACRS_TriageLevel_W2601(module, false));                    
		  // W2901 and its _A and _B variants are three separate classes, all built with the
		  // external flag off.
		  Include(new NACRS_DatePhysicianInitialAssessment_W2901(module, false));                    
		  Include(new NACRS_DatePhysicianInitialAssessment_W2901_A(module, false));                    
		  Include(new NACRS_DatePhysicianInitialAssessment_W2901_B(module, false));
		}
	}
}
