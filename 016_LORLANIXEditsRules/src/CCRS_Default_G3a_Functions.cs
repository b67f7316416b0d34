/*
 * Wraps a CCRS_Default_G3a bound to the module. The factory returns this group for key FK201136.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_Default_G3a_Functions : cFunctions
    {
        public CCRS_Default_G3a_Functions(IModule module)
        {
            Include(new CCRS_Default_G3a(module));
        }
    }
}
