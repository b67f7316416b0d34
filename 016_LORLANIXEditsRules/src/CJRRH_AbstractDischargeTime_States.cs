/*
 * Discharge time state collection; nothing is included by its empty constructor.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AbstractDischargeTime_States : cStates
    {
        public CJRRH_AbstractDischargeTime_States()
        {
        }
    }
}
