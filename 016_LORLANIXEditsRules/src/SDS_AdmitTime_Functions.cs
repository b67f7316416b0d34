/*
 * Passes new SDS_CalculateLOS, SDS_DefaultDateTimeAdmit and SDS_CalculateMADE_WaitTimeED
 * instances, all built on the given module, to the inherited Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_AdmitTime_Functions : cFunctions
    {
        public SDS_AdmitTime_Functions(IModule module)
        {
            Include(new SDS_CalculateLOS(module));
            Include(new SDS_DefaultDateTimeAdmit(module));
            Include(new SDS_CalculateMADE_WaitTimeED(module));
        }
    }

}
