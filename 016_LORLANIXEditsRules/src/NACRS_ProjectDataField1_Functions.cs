/*
 * Bundles the single NACRS_ProjectDataField065 rule, which the factory returns for key FK31204.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    public class NACRS_ProjectDataField1_Functions : cFunctions
    {
        public NACRS_ProjectDataField1_Functions(IModule module)
        {
            Include(new NACRS_ProjectDataField065(module));
        }
    }


}
