using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_AdmitDate_Functions : cFunctions
    {
        /// <summary>
        /// These edits run when either FK700603 or FK700405 changes. The assessment date default
        /// always reads FK700603, whichever field triggered it.
        /// </summary>
        public IRRS_LTC_AdmitDate_Functions(IModule module)
        {
            Include(new IRRS_LTC_SetFiscalYear(module));
            Include(new IRRS_LTC_SetVisitDateTime(module));
            Include(new IRRS_LTC_SetSearchDate(module));
            Include(new IRRS_LTC_CalculateLOS(module));
            Include(new IRRS_LTC_DefaultDateTimeAdmit(module));
            Include(new IRRS_LTC_CalculateAge(module));
            Include(new IRRS_LTC_CalculateAgeGroup(module));
            Include(new IRRS_LTC_Default_AssessmentDate(module));
            Include(new IRRS_LTC_GenerateUniqueID_AA1(module));
            Include(new IRRS_LTC_DefaultProgramStartDate(module));
        }
    }
}
