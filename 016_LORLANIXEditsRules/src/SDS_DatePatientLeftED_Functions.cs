/*
 * Builds one SDS_CalculateMADE_WaitTimeED rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_DatePatientLeftED_Functions : cFunctions
    {
        public SDS_DatePatientLeftED_Functions(IModule module)
        {
            Include(new SDS_CalculateMADE_WaitTimeED(module));
        }
    }

}
