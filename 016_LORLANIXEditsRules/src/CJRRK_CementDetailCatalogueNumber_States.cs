/*
 * State set for the cement catalogue number field; its constructor includes no states.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class CJRRK_CementDetailCatalogueNumber_States : cStates
    {
        public CJRRK_CementDetailCatalogueNumber_States(IModule module)
        {
        }
    }
}
