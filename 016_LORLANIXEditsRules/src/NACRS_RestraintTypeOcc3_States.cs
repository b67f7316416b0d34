/*
 * Pairs the restraint type 03 state with the frequency of restraint use 03 state, both built with
 * flag false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_RestraintTypeOcc3_States : cStates
    {
        public NACRS_RestraintTypeOcc3_States(IModule module)
        {
            Include(new NACRS_TypeOfRestraint03State(module, false));
            Include(new NACRS_FrequencyOfRestraintUse03State(module, false));
        }
    }
}
