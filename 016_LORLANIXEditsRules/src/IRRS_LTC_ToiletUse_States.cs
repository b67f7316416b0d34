/*
 * Builds a cStates set holding one IRRS_LTC_ToiletUse rule, made with the module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_ToiletUse_States : cStates
    {
        public IRRS_LTC_ToiletUse_States(IModule module)
        {
            Include(new IRRS_LTC_ToiletUse(module, false));
        }
    }
}
