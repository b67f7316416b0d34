/*
 * Provider number state collection; its empty constructor adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_ProviderNumber_States : cStates
    {
        public CJRRH_ProviderNumber_States()
        {
        }
    }
}
