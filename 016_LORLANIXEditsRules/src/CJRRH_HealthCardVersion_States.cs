/*
 * Health card version state collection; its empty constructor adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_HealthCardVersion_States : cStates
    {
        public CJRRH_HealthCardVersion_States()
        {
        }
    }
}
