/*
 * Pairs the restraint type 04 state with the frequency of restraint use 04 state, both built with
 * flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintTypeOcc4_States : cStates
    {
        public NACRS_RestraintTypeOcc4_States(IModule module)
        {
            Include(new NACRS_TypeOfRestraint04State(module, false));
            Include(new NACRS_FrequencyOfRestraintUse04State(module, false));
        }
    }
}
