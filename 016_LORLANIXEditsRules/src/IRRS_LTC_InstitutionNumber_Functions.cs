using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_InstitutionNumber_Functions : cFunctions
    {
        /// <summary>
        /// These edits run when the institution number changes. The encounter number and CIHI
        /// patient ID defaults both read the new institution from FK700111.
        /// </summary>
        public IRRS_LTC_InstitutionNumber_Functions(IModule module)
        {
            Include(new IRRS_LTC_SetBasicOptionHeader(module));
            Include(new IRRS_LTC_SetInstitutionCareType(module));
            Include(new IRRS_LTC_GetInstitutionNumberHospitalType(module));
            Include(new IRRS_LTC_GetInstitutionNumberType(module));
            Include(new IRRS_LTC_GenerateUniqueID_AA1(module));
            Include(new IRRS_LTC_SetDefaultEncounterNumber(module));
            Include(new IRRS_LTC_Default_CIHI_PatientID(module));
        }
    }
}
