/*
 * Validation-flag state collection; its empty constructor adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_IsValidated_States : cStates
    {
        public CJRRH_IsValidated_States()
        {
        }
    }
}
