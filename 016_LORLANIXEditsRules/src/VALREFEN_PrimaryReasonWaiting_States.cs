/*
 * Bundles the primary and secondary reason-waiting rules; the secondary group holds the identical
 * pair in the same order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_PrimaryReasonWaiting_States : cStates
    {
        public VALREFEN_PrimaryReasonWaiting_States(IModule module)
        {
            Include(new VALREFEN_PrimaryReasonWaiting(module));
            Include(new VALREFEN_SecondaryReasonWaiting(module));
        }
    }
}
