/*
 * Built by the factory for FK40115; no states are added by the empty constructor body.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_HealthCardNumber_States : cStates
    {
        public CJRRH_HealthCardNumber_States(
            IModule module)
        {
        }
    }
}
