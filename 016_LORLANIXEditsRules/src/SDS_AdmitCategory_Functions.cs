/*
 * Builds one SDS_CalculateLOS rule from the given module and passes it to the inherited Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_AdmitCategory_Functions : cFunctions
    {
        public SDS_AdmitCategory_Functions(IModule module)
        {
            Include(new SDS_CalculateLOS(module));
        }
    }

}
