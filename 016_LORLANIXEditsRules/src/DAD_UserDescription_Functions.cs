/*
 * Groups the single rule DAD_SetLookUpValues, constructed on the module passed in.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_UserDescription_Functions : cFunctions
    {
        public DAD_UserDescription_Functions(IModule module)
        {
            Include(new DAD_SetLookUpValues(module));
        }
    }
}
