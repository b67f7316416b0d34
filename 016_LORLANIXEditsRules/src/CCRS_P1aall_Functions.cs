/*
 * Builds a function group that holds only a CCRS_Default_P1aall bound to the supplied module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_P1aall_Functions : cFunctions
    {
        public CCRS_P1aall_Functions(IModule module)
        {
            Include(new CCRS_Default_P1aall(module));
        }
    }
}
