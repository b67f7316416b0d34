/*
 * Builds one SDS_SetLookUpValues rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_UserDescription_Functions : cFunctions
    {
        public SDS_UserDescription_Functions(IModule module)
        {
            Include(new SDS_SetLookUpValues(module));
        }
    }

}
