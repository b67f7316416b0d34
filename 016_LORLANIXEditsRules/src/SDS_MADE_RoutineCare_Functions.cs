/*
 * Builds one SDS_DefaultNewbornResuscitationMADE rule on the given module and passes it to
 * Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_MADE_RoutineCare_Functions : cFunctions
    {
        public SDS_MADE_RoutineCare_Functions(IModule module)
        {
            Include(new SDS_DefaultNewbornResuscitationMADE(module));
        }
    }

}
