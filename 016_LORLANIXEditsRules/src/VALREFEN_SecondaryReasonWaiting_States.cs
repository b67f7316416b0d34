/*
 * Bundles the primary and secondary reason-waiting rules in the same order as the primary group,
 * so both keys yield matching rule sets.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_SecondaryReasonWaiting_States : cStates
    {
        public VALREFEN_SecondaryReasonWaiting_States(IModule module)
        {
            Include(new VALREFEN_PrimaryReasonWaiting(module));
            Include(new VALREFEN_SecondaryReasonWaiting(module));
        }
    }
}
