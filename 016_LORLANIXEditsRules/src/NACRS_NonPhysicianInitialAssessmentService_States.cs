/*
 * Holds one state, the non-physician initial assessment time state, made from the module with flag
 * false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_NonPhysicianInitialAssessmentService_States : cStates
    {
        public NACRS_NonPhysicianInitialAssessmentService_States(IModule module)
        {
            Include(new NACRS_NonPhysicianInitialAssessmentTimeState(module, false));
        }
    }
}
