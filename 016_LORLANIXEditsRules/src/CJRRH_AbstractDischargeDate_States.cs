/*
 * State collection for discharge date with no states added by its constructor.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_AbstractDischargeDate_States : cStates
    {
        public CJRRH_AbstractDischargeDate_States()
        {
        }
    }
}
