/*
 * Builds a function group that holds only a CCRS_Default_J2a bound to the supplied module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_J2a_Functions : cFunctions
    {
        public CCRS_J2a_Functions(IModule module)
        {
            Include(new CCRS_Default_J2a(module));
        }
    }
}
