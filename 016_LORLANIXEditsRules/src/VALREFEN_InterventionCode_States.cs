/*
 * Wraps the single InterventionCode rule, constructed on the supplied module, as a states group.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_InterventionCode_States : cStates
    {
        public VALREFEN_InterventionCode_States(IModule module)
        {
            Include(new VALREFEN_InterventionCode(module));
        }
    }
}
