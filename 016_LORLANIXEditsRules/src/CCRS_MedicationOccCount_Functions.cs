/*
 * Holds only CCRS_SetMedicationOccCount. The U1 group for FK202403 also ends with this function.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_MedicationOccCount_Functions :cFunctions
    {
        public CCRS_MedicationOccCount_Functions(IModule module)
        {
            Include(new CCRS_SetMedicationOccCount(module)); 
        }
    }
}
