/*
 * Builds a function group that holds only a CCRS_Default_AB5all bound to the supplied module.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_AB5all_Functions : cFunctions
    {
        public CCRS_AB5all_Functions(IModule module)
        {
            Include(new CCRS_Default_AB5all(module));
        }
    }
}
