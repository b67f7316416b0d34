/*
 * Coder number state collection; its empty constructor adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_CoderNumber_States : cStates
    {
        public CJRRH_CoderNumber_States()
        {
        }
    }
}
