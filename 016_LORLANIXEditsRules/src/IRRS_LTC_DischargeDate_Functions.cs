using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This functions combined were set as the Change Edit depended on the Database mView List and could not have more than one Edit per field.
    /// So these functions have been combined to one Controller.
    /// </summary>
    public class IRRS_LTC_DischargeDate_Functions : cFunctions
    {
        /// <summary>
        /// These edits run when the discharge date changes. They recompute the dates, length of
        /// stay and ages that depend on it.
        /// </summary>
        public IRRS_LTC_DischargeDate_Functions(IModule module)
        {
            Include(new IRRS_LTC_SetModuleLink(module));
            Include(new IRRS_LTC_SetFiscalYear(module));
            Include(new IRRS_LTC_SetVisitDateTime(module));
            Include(new IRRS_LTC_SetSearchDate(module));
            Include(new IRRS_LTC_CalculateLOS(module));
            Include(new IRRS_LTC_DefaultDateTimeDisch(module));
            Include(new IRRS_LTC_CalculateDischargeAge(module));
            Include(new IRRS_LTC_DefaultProgramEndDate(module));
            Include(new IRRS_LTC_CalculateAge(module));
        }
    }
}
