/*
 * Builds a cStates set holding one IRRS_LTC_Eating rule, made with the module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_Eating_States : cStates
    {
        public IRRS_LTC_Eating_States(IModule module)
        {
            Include(new IRRS_LTC_Eating(module, false));
        }
    }
}
