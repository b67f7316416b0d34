/*
 * Includes three functions for key FK600105, in this order: OCAN_SetInstitutionCareType,
 * OCAN_GetInstitutionNumberHospitalType, then OCAN_GetInstitutionNumberType, all on the same
 * module.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    public class OCAN_InstitutionNumber_Functions : cFunctions
    {
        public OCAN_InstitutionNumber_Functions(IModule module)
        {
            Include(new OCAN_SetInstitutionCareType(module));
            Include(new OCAN_GetInstitutionNumberHospitalType(module));
            Include(new OCAN_GetInstitutionNumberType(module));
        }
    }
}
