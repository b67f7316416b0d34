/*
 * Builds a function group that holds only a CCRS_Default_N3all bound to the supplied module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_N3all_Functions : cFunctions
    {
        public CCRS_N3all_Functions(IModule module)
        {
            Include(new CCRS_Default_N3all(module));
        }
    }
}
