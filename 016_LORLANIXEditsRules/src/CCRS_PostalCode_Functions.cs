/*
 * Builds the group for postal-code key FK200306 with a single CCRS_DefaultResidenceCode.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_PostalCode_Functions : cFunctions
    {
        public CCRS_PostalCode_Functions(IModule module)
        {
            Include(new CCRS_DefaultResidenceCode(module));
        }
    }
}
