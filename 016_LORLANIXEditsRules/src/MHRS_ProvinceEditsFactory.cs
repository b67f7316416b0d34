/*
 * Returns no provincial edits factory: Create ignores the module and yields null.
 */
using LORLANIX.ClassInterfaces;
namespace LORLANIX.EditsRules
{
    public static class MHRS_ProvinceEditsFactory
    {
        public static IEditsFactory Create(IModule module)
        {
            return null;
        }
    }

}
