/*
 * Builds a cStates set holding one IRRS_LTC_Bipolar rule, made with the module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_Bipolar_States : cStates
    {
        public IRRS_LTC_Bipolar_States(IModule module)
        {
            Include(new IRRS_LTC_Bipolar(module, false));
        }
    }
}
