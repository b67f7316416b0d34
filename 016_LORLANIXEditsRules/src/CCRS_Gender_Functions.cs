/*
 * Builds the gender function group by adding a single CCRS_GenderSet bound to the module.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_Gender_Functions : cFunctions
    {
        public CCRS_Gender_Functions(IModule module)
        {
            Include(new CCRS_GenderSet(module));
        }
    }
}
