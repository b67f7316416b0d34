/*
 * Diagnosis state collection; the empty constructor body includes no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AbstractDiagnosis_States : cStates
    {
        public CJRRH_AbstractDiagnosis_States()
        {
        }
    }
}
