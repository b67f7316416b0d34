/*
 * Occurrence state collection for the femoral head; its empty constructor adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_FemoralHeadOccurrence_States : cStates
    {
        public CJRRH_FemoralHeadOccurrence_States()
        {
        }
    }
}
