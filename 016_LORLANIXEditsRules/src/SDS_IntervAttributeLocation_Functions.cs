/*
 * Builds one SDS_SetFlaggedInterventionCategory rule on the given module and passes it to the
 * inherited Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_IntervAttributeLocation_Functions : cFunctions
    {
        public SDS_IntervAttributeLocation_Functions(IModule module)
        {
            Include(new SDS_SetFlaggedInterventionCategory(module));
        }
    }

}
