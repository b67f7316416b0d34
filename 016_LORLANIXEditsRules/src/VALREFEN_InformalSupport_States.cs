/*
 * Wraps only the InformalSupport rule; the living-setting group also includes this rule as its
 * last entry.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_InformalSupport_States : cStates
    {
        public VALREFEN_InformalSupport_States(IModule module)
        {
            Include(new VALREFEN_InformalSupport(module));
        }
    }
}
