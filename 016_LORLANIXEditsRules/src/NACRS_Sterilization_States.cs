/*
 * Holds one state, the sterilization state, made from the module with flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_Sterilization_States : cStates
    {
        public NACRS_Sterilization_States(IModule module)
        {
            Include(new NACRS_SterilizationState(module, false));
        }
    }
}
