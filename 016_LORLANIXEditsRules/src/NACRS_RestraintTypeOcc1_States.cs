/*
 * Pairs the restraint type 01 state with the frequency of restraint use 01 state, both built with
 * flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintTypeOcc1_States : cStates
    {
        public NACRS_RestraintTypeOcc1_States(IModule module)
        {
            Include(new NACRS_TypeOfRestraint01State(module, false));
            Include(new NACRS_FrequencyOfRestraintUse01State(module, false));
        }
    }
}
