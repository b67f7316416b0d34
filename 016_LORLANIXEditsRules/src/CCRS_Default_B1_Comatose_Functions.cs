/*
 * Builds the group for FK200602. It combines the B1 comatose default with the G8all and G7
 * defaults, which the factory also offers alone under FK201186 and FK201182.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_Default_B1_Comatose_Functions : cFunctions
    {
        public CCRS_Default_B1_Comatose_Functions(IModule module)
        {
            Include(new CCRS_Default_B1_Comatose(module));
            Include(new CCRS_Default_G8all(module));
            Include(new CCRS_Default_G7(module));
        }
    }
}
