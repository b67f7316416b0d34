/*
 * Builds a function group that holds only a CCRS_Default_G8all bound to the supplied module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_G8all_Functions : cFunctions
    {
        public CCRS_G8all_Functions(IModule module)
        {
            Include(new CCRS_Default_G8all(module));
        }
    }
}
