/*
 * Intervention state collection; its empty constructor body includes no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AbstractIntervention_States : cStates
    {
        public CJRRH_AbstractIntervention_States()
        {
        }
    }
}
