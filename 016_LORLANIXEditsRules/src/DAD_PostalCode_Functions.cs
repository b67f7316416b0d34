/*
 * Groups the single rule DAD_DefaultResidenceCode, constructed on the module passed in.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_PostalCode_Functions : cFunctions
    {
        public DAD_PostalCode_Functions(IModule module)
        {
            Include(new DAD_DefaultResidenceCode(module));
        }
    }
}
