/*
 * Builds one SDS_SetMADE_FacilityStudyOccCount rule on the given module and passes it to the
 * inherited Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_MADE_FacilityStudyCode_Functions : cFunctions
    {
        public SDS_MADE_FacilityStudyCode_Functions(IModule module)
        {
            Include(new SDS_SetMADE_FacilityStudyOccCount(module));
        }
    }

}
