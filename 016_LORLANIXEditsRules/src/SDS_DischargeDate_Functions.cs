/*
 * Builds ten rules on the given module and passes each to Include in the listed order, from
 * SDS_SetModuleLink, SDS_SetFiscalYear and SDS_SetSearchDate to SDS_DefaultDeathOR. It shares
 * SDS_CalculateLOS, SDS_SetVisitDateTime, SDS_DefaultDateTimeDisch and SDS_DefaultDeathOR with the
 * discharge-time set, but each set creates its own instances.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class SDS_DischargeDate_Functions : cFunctions
    {
        public SDS_DischargeDate_Functions(IModule module)
        {
            Include(new SDS_SetModuleLink(module));
            Include(new SDS_SetFiscalYear(module));
            Include(new SDS_SetSearchDate(module));
            Include(new SDS_CalculateLOS(module));
            Include(new SDS_SetVisitDateTime(module));
            Include(new SDS_DefaultDateTimeDisch(module));
            Include(new SDS_CalculateDischargeAge(module));
            Include(new SDS_CalculateAcuteALC(module));
            Include(new SDS_CalculatePostOpDays(module));
            Include(new SDS_DefaultDeathOR(module));
        }
    }

}
