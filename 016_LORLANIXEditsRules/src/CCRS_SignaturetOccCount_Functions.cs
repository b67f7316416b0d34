/*
 * Returned for FK202309, this group holds only CCRS_SetSignatureOccCount, the same content as the
 * FK202303 group.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_SignaturetOccCount_Functions :cFunctions
    {
        public CCRS_SignaturetOccCount_Functions(IModule module)
        {
            Include(new CCRS_SetSignatureOccCount(module)); 
        }
    }
}
