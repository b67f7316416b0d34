/*
 * Groups the DaysInHospital rule with the HospitalizationSinceDischarge rule, both built on one
 * module; the paired group holds the same two rules in reverse order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_DaysInHospital_States : cStates
    {
        public VALREFEN_DaysInHospital_States(IModule module)
        {
            Include(new VALREFEN_DaysInHospital(module));
            Include(new VALREFEN_HospitalizationSinceDischarge(module));
        }
    }
}
