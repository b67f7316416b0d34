/*
 * Middle name state collection whose empty constructor includes no states.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class CJRRH_PatientMiddleName_States : cStates
    {
        public CJRRH_PatientMiddleName_States()
        {
        }
    }
}
