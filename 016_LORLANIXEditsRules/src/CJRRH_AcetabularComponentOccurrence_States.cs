/*
 * Occurrence state collection for the acetabular component; its empty constructor adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AcetabularComponentOccurrence_States : cStates
    {
        public CJRRH_AcetabularComponentOccurrence_States()
        {
        }
    }
}
