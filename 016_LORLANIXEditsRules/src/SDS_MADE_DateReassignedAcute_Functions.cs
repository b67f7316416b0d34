/*
 * Builds one SDS_CalculateMADE_ALCDuration rule on the given module and passes it to the inherited
 * Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_MADE_DateReassignedAcute_Functions : cFunctions
    {
        public SDS_MADE_DateReassignedAcute_Functions(IModule module)
        {
            Include(new SDS_CalculateMADE_ALCDuration(module));
        }
    }

}
