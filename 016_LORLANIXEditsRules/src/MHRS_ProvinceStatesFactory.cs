/*
 * Returns no provincial states factory: Create ignores the module and yields null.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public static class MHRS_ProvinceStatesFactory
    {
        public static IStatesFactory Create(IModule module)
        {
            return null;
        }
    }

}
