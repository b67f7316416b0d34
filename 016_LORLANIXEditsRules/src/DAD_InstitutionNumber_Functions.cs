/*
 * Groups five rules through Include, from DAD_SetBasicOptionHeader to
 * DAD_SetDefaultEncounterNumber, including both institution-number type lookups, each built on the
 * given module.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_InstitutionNumber_Functions : cFunctions
    {
        public DAD_InstitutionNumber_Functions(IModule module)
        {
            Include(new DAD_SetBasicOptionHeader(module));
			Include(new DAD_SetInstitutionCareType(module));
			Include(new DAD_GetInstitutionNumberHospitalType(module));
			Include(new DAD_GetInstitutionNumberType(module));
			Include(new DAD_SetDefaultEncounterNumber(module));
        }
    }
}
