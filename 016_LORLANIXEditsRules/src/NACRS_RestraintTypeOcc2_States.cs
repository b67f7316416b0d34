/*
 * Pairs the restraint type 02 state with the frequency of restraint use 02 state, both built with
 * flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintTypeOcc2_States : cStates
    {
        public NACRS_RestraintTypeOcc2_States(IModule module)
        {
            Include(new NACRS_TypeOfRestraint02State(module, false));
            Include(new NACRS_FrequencyOfRestraintUse02State(module, false));
        }
    }
}
