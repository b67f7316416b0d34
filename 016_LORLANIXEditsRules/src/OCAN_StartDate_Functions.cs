/*
 * Includes six rules for key FK600113, all on the given module, in this Include order:
 * OCAN_SetModuleLink, OCAN_SetSearchDate, OCAN_SetFiscalYear, OCAN_SetVisitDateTime,
 * OCAN_CalculateLOS, then OCAN_DefaultDateTimeAdmit.
 */
using LORLANIX.ClassInterfaces;
using Microsoft.Data.SqlClient;

namespace LORLANIX.EditsRules
{
    public class OCAN_StartDate_Functions : cFunctions
    {
        public OCAN_StartDate_Functions(IModule module)
        {
            Include(new OCAN_SetModuleLink(module));
            Include(new OCAN_SetSearchDate(module));
            Include(new OCAN_SetFiscalYear(module));
            Include(new OCAN_SetVisitDateTime(module));
            Include(new OCAN_CalculateLOS(module));
            Include(new OCAN_DefaultDateTimeAdmit(module));
        }
    }
}
