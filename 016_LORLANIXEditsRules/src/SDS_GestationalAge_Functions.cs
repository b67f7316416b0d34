/*
 * Builds one SDS_DefaultGestationMADE rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_GestationalAge_Functions : cFunctions
    {
        public SDS_GestationalAge_Functions(IModule module)
        {
            Include(new SDS_DefaultGestationMADE(module));
        }
    }

}
