/*
 * State set for the tibial component lot number; the constructor includes no states.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_TibialComponentLotNumber_States : cStates
    {
        public CJRRK_TibialComponentLotNumber_States(IModule module)
        {
        }
    }
}
