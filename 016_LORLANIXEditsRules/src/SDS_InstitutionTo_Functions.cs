/*
 * Passes SDS_InstitutionToGetType, then SDS_DefaultTransferToMADE, each built on the given module,
 * to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_InstitutionTo_Functions : cFunctions
    {
        public SDS_InstitutionTo_Functions(IModule module)
        {

            Include(new SDS_InstitutionToGetType(module));
            Include(new SDS_DefaultTransferToMADE(module));
        }
    }

}
