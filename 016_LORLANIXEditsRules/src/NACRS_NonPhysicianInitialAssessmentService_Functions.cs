/*
 * Bundles the single NACRS_NonPhysicianInitialAssessment_DefaultService rule on the given module;
 * the factory returns it for key FK30512.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public class NACRS_NonPhysicianInitialAssessmentService_Functions : cFunctions
    {
        public NACRS_NonPhysicianInitialAssessmentService_Functions(IModule module)
        {
            Include(new NACRS_NonPhysicianInitialAssessment_DefaultService(module));
        }
    }
}
