/*
 * Wraps a CCRS_Default_G1fA bound to the module. The factory returns this group for key FK201113.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_Default_G1fA_Functions : cFunctions
    {
        public CCRS_Default_G1fA_Functions(IModule module)
        {
            Include(new CCRS_Default_G1fA(module));
        }
    }
}
