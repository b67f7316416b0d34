/*
 * State collection for admission time; its empty constructor adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AbstractAdmissionTime_States : cStates
    {
        public CJRRH_AbstractAdmissionTime_States()
        {
        }
    }
}
