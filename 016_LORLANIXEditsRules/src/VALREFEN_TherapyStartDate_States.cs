/*
 * Wraps the single TherapyStartDate rule, constructed on the supplied module, as a states group.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_TherapyStartDate_States : cStates
    {
        public VALREFEN_TherapyStartDate_States(IModule module)
        {
            Include(new VALREFEN_TherapyStartDate(module));
        }
    }
}
