/*
 * Builds one SDS_SetIntervOccCount rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_IntervOccCount_Functions : cFunctions
    {
        public SDS_IntervOccCount_Functions(IModule module)
        {
            Include(new SDS_SetIntervOccCount(module));
        }
    }

}
