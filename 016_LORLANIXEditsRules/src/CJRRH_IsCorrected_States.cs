/*
 * Correction-flag state collection whose empty constructor adds no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_IsCorrected_States : cStates
    {
        public CJRRH_IsCorrected_States()
        {
        }
    }
}
