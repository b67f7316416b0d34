/*
 * Builds one SDS_SetReproductiveCareFlag rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_MADE_AbstractType_Functions : cFunctions
    {
        public SDS_MADE_AbstractType_Functions(IModule module)
        {
            Include(new SDS_SetReproductiveCareFlag(module));
        }
    }

}
