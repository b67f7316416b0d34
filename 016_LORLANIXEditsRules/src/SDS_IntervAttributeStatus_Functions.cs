/*
 * Passes SDS_SetFlaggedInterventionCategory, then SDS_SetCJRRFlag, each built on the given module,
 * to the inherited Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_IntervAttributeStatus_Functions : cFunctions
    {
        public SDS_IntervAttributeStatus_Functions(IModule module)
        {
            Include(new SDS_SetFlaggedInterventionCategory(module));
            Include(new SDS_SetCJRRFlag(module));
        }
    }

}
