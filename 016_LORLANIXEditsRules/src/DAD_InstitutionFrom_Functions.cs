/*
 * Groups DAD_InstitutionFromGetType, DAD_DefaultTransferFromMADE and DAD_DefaultInstitutionTo
 * through Include, each constructed on the given module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_InstitutionFrom_Functions : cFunctions
    {
        public DAD_InstitutionFrom_Functions(IModule module)
        {
			Include(new DAD_InstitutionFromGetType(module));
			Include(new DAD_DefaultTransferFromMADE(module));
			Include(new DAD_DefaultInstitutionTo(module));
        }
    }
}
