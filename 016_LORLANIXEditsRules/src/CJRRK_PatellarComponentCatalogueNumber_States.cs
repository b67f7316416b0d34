/*
 * State set for the patellar catalogue number field; it includes no dependent states.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_PatellarComponentCatalogueNumber_States : cStates
    {
        public CJRRK_PatellarComponentCatalogueNumber_States(IModule module)
        {
        }
    }
}
