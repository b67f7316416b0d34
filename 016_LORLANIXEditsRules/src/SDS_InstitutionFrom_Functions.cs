/*
 * Passes SDS_InstitutionFromGetType, then SDS_DefaultTransferFromMADE, each built on the given
 * module, to the inherited Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_InstitutionFrom_Functions : cFunctions
    {
        public SDS_InstitutionFrom_Functions(IModule module)
        {

            Include(new SDS_InstitutionFromGetType(module));
            Include(new SDS_DefaultTransferFromMADE(module));
        }
    }

}
