/*
 * Returned for FK202303, this group holds only CCRS_SetSignatureOccCount, the same content as the
 * FK202309 group.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_Signature_R2b_Functions :cFunctions
    {
        public CCRS_Signature_R2b_Functions(IModule module)
        {
            Include(new CCRS_SetSignatureOccCount(module)); 
        }
    }
}
