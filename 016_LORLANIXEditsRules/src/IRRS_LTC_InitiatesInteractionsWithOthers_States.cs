/*
 * Builds a cStates set holding one IRRS_LTC_InitiatesInteractionsWithOthers rule, created with the
 * given module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_InitiatesInteractionsWithOthers_States : cStates
    {
        public IRRS_LTC_InitiatesInteractionsWithOthers_States(IModule module)
        {
            Include(new IRRS_LTC_InitiatesInteractionsWithOthers(module, false));
        }
    }
}
