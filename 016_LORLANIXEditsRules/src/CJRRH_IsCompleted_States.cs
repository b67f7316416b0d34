/*
 * Completion-flag state collection; its empty constructor includes no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_IsCompleted_States : cStates
    {
        public CJRRH_IsCompleted_States()
        {
        }
    }
}
