/*
 * Builds a function group that holds only a CCRS_Default_G6all bound to the supplied module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_G6all_Functions : cFunctions
    {
        public CCRS_G6all_Functions(IModule module)
        {
            Include(new CCRS_Default_G6all(module));
        }
    }
}
