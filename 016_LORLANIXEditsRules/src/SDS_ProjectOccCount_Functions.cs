/*
 * Builds one SDS_SetProjectOccCount rule on the given module and passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_ProjectOccCount_Functions : cFunctions
    {
        public SDS_ProjectOccCount_Functions(IModule module)
        {
            Include(new SDS_SetProjectOccCount(module));
        }
    }

}
