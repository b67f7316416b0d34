/*
 * Holds only CCRS_SetProjectOccCount. The project-number group for FK203203 also includes this
 * function.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_ProjectOccCount_Functions : cFunctions
    {
        public CCRS_ProjectOccCount_Functions(IModule module)
        {
            Include(new CCRS_SetProjectOccCount(module)); 
        }
    }
}
