/*
 * Wraps only the ServiceInterruptionReasonOld rule, which, unlike the other four
 * service-interruption rules, takes no flag argument.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_ServiceInterruptionReasonOld_States : cStates
    {
        public VALREFEN_ServiceInterruptionReasonOld_States(IModule module)
        {
            Include(new VALREFEN_ServiceInterruptionReasonOld(module));
        }
    }
}
