/*
 * Built by the factory for FK41406; the constructor takes a module but its body is empty.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_CementDetailCatalogueNumber_States : cStates
    {
        public CJRRH_CementDetailCatalogueNumber_States(
            IModule module)
        {
        }
    }
}
