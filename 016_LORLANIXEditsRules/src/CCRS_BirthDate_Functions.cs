/*
 * Builds the function group for the birth-date field (FK200121). It holds admission age, discharge
 * age and age group, since each of these is derived again when the birth date changes.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_BirthDate_Functions : cFunctions
    {
        public CCRS_BirthDate_Functions(IModule module)
        {
            Include(new CCRS_CalculateAdmissionAge(module));
            Include(new CCRS_CalculateDischargeAge(module));
            Include(new CCRS_CalculateAgeGroup(module));
        }
    }
}
