/*
 * Builds the project-number group for FK203203. It adds the default project data fields and then
 * CCRS_SetProjectOccCount.
 */
using LORLANIX.ClassInterfaces;
using System;


namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCS_ProjectNumber_Functions :cFunctions
    {
        public CCS_ProjectNumber_Functions(IModule module)
        {
            Include(new CCRS_DefaultProjectDataFields(module));
            Include(new CCRS_SetProjectOccCount(module));
        }
    }
}
