/*
 * Groups DAD_InstitutionToGetType and DAD_DefaultTransferToMADE through Include, both constructed
 * on the given module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_InstitutionTo_Functions : cFunctions
    {
        public DAD_InstitutionTo_Functions(IModule module)
        {
			Include(new DAD_InstitutionToGetType(module));
			Include(new DAD_DefaultTransferToMADE(module));
        }
    }
}
