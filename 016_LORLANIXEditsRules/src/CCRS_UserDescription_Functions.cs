/*
 * Builds the group for FK200012 with a single CCRS_SetLookUpValues bound to the module.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_UserDescription_Functions : cFunctions
    {
        public CCRS_UserDescription_Functions(IModule module)
        {
            Include(new CCRS_SetLookUpValues(module));
        }
    }
}
