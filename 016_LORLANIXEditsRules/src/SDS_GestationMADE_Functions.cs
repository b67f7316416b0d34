/*
 * Builds one SDS_DefaultGestationalAge rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_GestationMADE_Functions : cFunctions
    {
        public SDS_GestationMADE_Functions(IModule module)
        {
            Include(new SDS_DefaultGestationalAge(module));
        }
    }

}
