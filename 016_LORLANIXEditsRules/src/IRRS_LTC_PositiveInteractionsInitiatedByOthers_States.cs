/*
 * Builds a cStates set holding one IRRS_LTC_PositiveInteractionsInitiatedByOthers rule, created
 * with the given module and the flag false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_PositiveInteractionsInitiatedByOthers_States : cStates
    {
        public IRRS_LTC_PositiveInteractionsInitiatedByOthers_States(IModule module)
        {
            Include(new IRRS_LTC_PositiveInteractionsInitiatedByOthers(module, false));
        }
    }
}
