/*
 * Builds one SDS_DefaultResidenceCode rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_PostalCode_Functions : cFunctions
    {
        public SDS_PostalCode_Functions(IModule module)
        {
            Include(new SDS_DefaultResidenceCode(module));
        }
    }

}
