/*
 * State set for the patellar lot number field; its constructor includes no states.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_PatellarComponentLotNumber_States : cStates
    {
        public CJRRK_PatellarComponentLotNumber_States(IModule module)
        {
        }
    }
}
