/*
 * Maiden name state collection; its empty constructor adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_PatientMaidenName_States : cStates
    {
        public CJRRH_PatientMaidenName_States()
        {
        }
    }
}
