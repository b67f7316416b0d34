/*
 * Builds one SDS_SetMADE_NonALCOccCount rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_MADE_NonALCReason_Functions : cFunctions
    {
        public SDS_MADE_NonALCReason_Functions(IModule module)
        {
            Include(new SDS_SetMADE_NonALCOccCount(module));
        }
    }

}
