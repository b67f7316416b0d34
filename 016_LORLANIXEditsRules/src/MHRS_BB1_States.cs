/*
 * Groups the states for BB1, holding only the BB1 state itself.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_BB1_States : cStates
    {
        public MHRS_BB1_States(IModule module)
        {
            Include(new MHRS_BB1(module, false));
        }
    }
}
