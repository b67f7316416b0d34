/*
 * Surgeon first name state collection; its empty constructor adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_SurgeonFirstName_States : cStates
    {
        public CJRRH_SurgeonFirstName_States()
        {
        }
    }
}
