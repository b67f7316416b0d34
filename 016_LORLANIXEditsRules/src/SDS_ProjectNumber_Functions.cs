/*
 * Passes SDS_DefaultProjectDataFields, then SDS_SetProjectOccCount, each built on the given
 * module, to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_ProjectNumber_Functions : cFunctions
    {
        public SDS_ProjectNumber_Functions(IModule module)
        {
            Include(new SDS_DefaultProjectDataFields(module));
            Include(new SDS_SetProjectOccCount(module));
        }
    }

}
