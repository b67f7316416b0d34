/*
 * Includes the intervention start time, intervention location code and anaesthetic technique
 * states, each built from the module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_InterventionStartDate_States : cStates
    {
        public NACRS_InterventionStartDate_States(IModule module)
        {
            Include(new NACRS_InterventionStartTimeState(module, false));
            Include(new NACRS_InterventionLocationCodeState(module, false));
            Include(new NACRS_AnaestheticTechniqueState(module, false));
        }
    }
}
