/*
 * Builds a function group that holds only a CCRS_Default_AB10aAll bound to the supplied module.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_AB10aAll_Functions : cFunctions
    {
        public CCRS_AB10aAll_Functions(IModule module)
        {
            Include(new CCRS_Default_AB10aAll(module));
        }
    }
}
