/*
 * Passes a new SDS_GenderSet, then a new SDS_SetReproductiveCareFlag, both built on the given
 * module, to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_Gender_Functions : cFunctions
    {
        public SDS_Gender_Functions(IModule module)
        {
            Include(new SDS_GenderSet(module));
            Include(new SDS_SetReproductiveCareFlag(module));
        }
    }

}
