/*
 * Occurrence state collection for the acetabular insert; its empty constructor adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AcetabularInsertOccurrence_States : cStates
    {
        public CJRRH_AcetabularInsertOccurrence_States()
        {
        }
    }
}
