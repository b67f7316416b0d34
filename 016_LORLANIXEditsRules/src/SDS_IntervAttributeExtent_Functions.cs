/*
 * Builds one SDS_SetFlaggedInterventionCategory rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_IntervAttributeExtent_Functions : cFunctions
    {
        public SDS_IntervAttributeExtent_Functions(IModule module)
        {
            Include(new SDS_SetFlaggedInterventionCategory(module));
        }
    }

}
