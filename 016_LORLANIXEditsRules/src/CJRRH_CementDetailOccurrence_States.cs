/*
 * Occurrence state collection for cement detail; its empty constructor adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_CementDetailOccurrence_States : cStates
    {
        public CJRRH_CementDetailOccurrence_States()
        {
        }
    }
}
