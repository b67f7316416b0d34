/*
 * Builds the group for FK201513 with a single CCRS_FormatWeight, a formatting function rather than
 * a default.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_K2b_Functions : cFunctions
    {
        public CCRS_K2b_Functions(IModule module)
        {
            Include(new CCRS_FormatWeight(module));
        }
    }
}
