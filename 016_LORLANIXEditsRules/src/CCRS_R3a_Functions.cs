/*
 * Builds a function group that holds only a CCRS_Default_R3a bound to the supplied module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_R3a_Functions : cFunctions
    {
        public CCRS_R3a_Functions(IModule module)
        {
            Include(new CCRS_Default_R3a(module));
        }
    }
}
