/*
 * Assembles a state set of the four previous-delivery and abortion count rules followed by
 * DAD_PrevLiveBirths, each created against the supplied module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NumberPreviousLiveBirths_States : cStates
    {
        public DAD_NumberPreviousLiveBirths_States(IModule module)
        {
            Include(new DAD_PrevTermDelivery(module, false));
            Include(new DAD_PrevPreTermDelivery(module, false));
            Include(new DAD_PrevSpontAbortions(module, false));
            Include(new DAD_PrevTherAbortions(module, false));
            Include(new DAD_PrevLiveBirths(module, false));
        }
    }
}
