/*
 * Builds a cStates set holding one IRRS_LTC_PositiveOutlook rule, created with the module and
 * false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_PositiveOutlook_States : cStates
    {
        public IRRS_LTC_PositiveOutlook_States(IModule module)
        {
            Include(new IRRS_LTC_PositiveOutlook(module, false));
        }
    }
}
