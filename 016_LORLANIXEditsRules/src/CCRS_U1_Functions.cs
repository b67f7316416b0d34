/*
 * Builds the U1 group for FK202403. It adds the Y1 and Y3 medication defaults and then
 * CCRS_SetMedicationOccCount, which is the whole FK202410 group.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_U1_Functions : cFunctions
    {
        public CCRS_U1_Functions(IModule module)
        {
            Include(new CCRS_Default_Y1_Medication(module));
            Include(new CCRS_Default_Y3_Medication(module));
            Include(new CCRS_SetMedicationOccCount(module)); 
        }
    }
}
