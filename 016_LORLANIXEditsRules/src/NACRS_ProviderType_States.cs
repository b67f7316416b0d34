/*
 * Includes the physician and non-physician initial assessment states, then provider service,
 * number and type, all with flag false; the type state itself comes last.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProviderType_States : cStates
    {
        public NACRS_ProviderType_States(IModule module)
        {
            Include(new NACRS_PhysicianInitialAssessmentDateState(module, false));
            Include(new NACRS_PhysicianInitialAssessmentTimeState(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentDateState(module, false));
            Include(new NACRS_ProviderServiceState(module, false));
            Include(new NACRS_ProviderNumberState(module, false));
            Include(new NACRS_ProviderTypeState(module, false));
        }
    }
}
