/*
 * Wraps the single TherapyEndDate rule, constructed on the supplied module, as a states group.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_TherapyEndDate_States : cStates
    {
        public VALREFEN_TherapyEndDate_States(IModule module)
        {
            Include(new VALREFEN_TherapyEndDate(module));
        }
    }
}
