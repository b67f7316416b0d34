/*
 * Builds five rules on the given module and passes each to Include in the listed order:
 * SDS_SetBasicOptionHeader, SDS_SetInstitutionCareType, SDS_GetInstitutionNumberHospitalType,
 * SDS_GetInstitutionNumberType and SDS_SetDefaultEncounterNumber.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_InstitutionNumber_Functions : cFunctions
    {
        public SDS_InstitutionNumber_Functions(IModule module)
        {
            Include(new SDS_SetBasicOptionHeader(module));
            Include(new SDS_SetInstitutionCareType(module));
            Include(new SDS_GetInstitutionNumberHospitalType(module));
            Include(new SDS_GetInstitutionNumberType(module));
            Include(new SDS_SetDefaultEncounterNumber(module));
        }
    }

}
