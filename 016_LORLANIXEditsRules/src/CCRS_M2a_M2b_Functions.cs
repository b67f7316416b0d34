/*
 * Holds one CCRS_Default_M2a_M2b. The factory returns a new copy for each of four keys, FK201703
 * to FK201706.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_M2a_M2b_Functions : cFunctions
    {
        public CCRS_M2a_M2b_Functions(IModule module)
        {
            Include(new CCRS_Default_M2a_M2b(module));
        }
    }
}
