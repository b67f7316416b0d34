/*
 * Includes six provider and initial assessment states, each built with flag false; the provider
 * type collection includes the same six, differing only in that the service and type states swap
 * places.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProviderService_States : cStates
    {
        public NACRS_ProviderService_States(IModule module)
        {
            Include(new NACRS_PhysicianInitialAssessmentDateState(module, false));
            Include(new NACRS_PhysicianInitialAssessmentTimeState(module, false));
            Include(new NACRS_NonPhysicianInitialAssessmentDateState(module, false));
            Include(new NACRS_ProviderTypeState(module, false));
            Include(new NACRS_ProviderNumberState(module, false));
            Include(new NACRS_ProviderServiceState(module, false));
        }
    }
}
