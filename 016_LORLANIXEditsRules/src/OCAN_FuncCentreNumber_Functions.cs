/*
 * Holds only OCAN_FuncCentreNumberDefault, built on the given module, for key FK600417.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class OCAN_FuncCentreNumber_Functions : cFunctions
    {
        public OCAN_FuncCentreNumber_Functions(IModule module)
        {
            Include(new OCAN_FuncCentreNumberDefault(module));
        }
    }
}
