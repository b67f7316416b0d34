/*
 * State collection for admission date whose constructor body is empty, so it adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AbstractAdmissionDate_States : cStates
    {
        public CJRRH_AbstractAdmissionDate_States()
        {
        }
    }
}
