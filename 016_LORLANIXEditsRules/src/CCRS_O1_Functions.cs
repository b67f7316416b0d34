/*
 * Builds a function group that holds only a CCRS_Default_O1 bound to the supplied module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_O1_Functions : cFunctions
    {
        public CCRS_O1_Functions(IModule module)
        {
            Include(new CCRS_Default_O1(module));
        }
    }
}
