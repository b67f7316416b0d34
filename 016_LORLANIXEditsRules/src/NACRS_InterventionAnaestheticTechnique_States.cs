/*
 * Includes the intervention code, intervention start date and anaesthetic technique states, each
 * built from the module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	public class NACRS_InterventionAnaestheticTechnique_States : cStates
	{
		public NACRS_InterventionAnaestheticTechnique_States(IModule module)
		{
			Include(new NACRS_InterventionCodeState(module, false));
			Include(new NACRS_InterventionStartDateState(module, false));
			Include(new NACRS_AnaestheticTechniqueState(module, false));
		}
	}
}
