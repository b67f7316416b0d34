/*
 * Institution state collection whose constructor adds no states at all.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AbstractInstitution_States : cStates
    {
        public CJRRH_AbstractInstitution_States()
        {
        }
    }
}
