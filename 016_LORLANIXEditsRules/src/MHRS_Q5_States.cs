/*
 * Groups the Q5 state with the A5a and A5b states, each created with externalOccurrence false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_Q5_States : cStates
    {
        public MHRS_Q5_States(IModule module)
        {
            Include(new MHRS_Q5(module, false));
            Include(new MHRS_A5a(module, false));
            Include(new MHRS_A5b(module, false));
        }
    }
}
