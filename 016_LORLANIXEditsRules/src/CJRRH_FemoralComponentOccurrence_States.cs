/*
 * Occurrence state collection for the femoral component; its empty constructor adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_FemoralComponentOccurrence_States : cStates
    {
        public CJRRH_FemoralComponentOccurrence_States()
        {
        }
    }
}
