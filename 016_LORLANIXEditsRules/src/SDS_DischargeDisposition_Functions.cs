/*
 * Builds one SDS_DefaultDeathOR rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_DischargeDisposition_Functions : cFunctions
    {
        public SDS_DischargeDisposition_Functions(IModule module)
        {
            Include(new SDS_DefaultDeathOR(module));
        }
    }

}
