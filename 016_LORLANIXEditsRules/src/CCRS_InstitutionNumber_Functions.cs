/*
 * Builds the function group for institution-number key FK200140. It sets the basic option header
 * and institution care type, gets the institution's hospital type and number type, and generates a
 * unique ID, the same function the admit-date group adds. It also sets a default encounter number.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    [Serializable]
    public class CCRS_InstitutionNumber_Functions : cFunctions
    {
        public CCRS_InstitutionNumber_Functions(IModule module)
        {
            Include(new CCRS_SetBasicOptionHeader(module));
            Include(new CCRS_SetInstitutionCareType(module));
            Include(new CCRS_GetInstitutionNumberHospitalType(module));
            Include(new CCRS_GetInstitutionNumberType(module));
            Include(new CCRS_GenerateUniqueID_AA1(module));
            Include(new CCRS_SetDefaultEncounterNumber(module));
        }
    }
}
