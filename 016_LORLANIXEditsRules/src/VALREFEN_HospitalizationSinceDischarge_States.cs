/*
 * Bundles the HospitalizationSinceDischarge rule and the DaysInHospital rule on one module; the
 * days-in-hospital group lists the same pair in the opposite order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_HospitalizationSinceDischarge_States : cStates
    {
        public VALREFEN_HospitalizationSinceDischarge_States(IModule module)
        {
            Include(new VALREFEN_HospitalizationSinceDischarge(module));
            Include(new VALREFEN_DaysInHospital(module));
        }
    }
}
