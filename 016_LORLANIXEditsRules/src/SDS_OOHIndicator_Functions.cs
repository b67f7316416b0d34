/*
 * Builds SDS_SetReproductiveCareFlag, SDS_DefaultIntervAnaestTech and SDS_SetCJRRFlag on the given
 * module and passes each to Include in that order.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_OOHIndicator_Functions : cFunctions
    {
        public SDS_OOHIndicator_Functions(IModule module)
        {
            Include(new SDS_SetReproductiveCareFlag(module));
            Include(new SDS_DefaultIntervAnaestTech(module));
            Include(new SDS_SetCJRRFlag(module));
        }
    }

}
