/*
 * Builds one SDS_SetCJRRFlag rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_IntervJointIdentifier_Functions : cFunctions
    {
        public SDS_IntervJointIdentifier_Functions(IModule module)
        {
            Include(new SDS_SetCJRRFlag(module));
        }
    }

}
