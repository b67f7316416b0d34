/*
 * Assembles a state set of six rules: the four previous-delivery and abortion counts, then
 * previous live births, then gestational age, each created against the supplied module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_NumberPreviousPreTermDeliveries_States : cStates
    {
        public DAD_NumberPreviousPreTermDeliveries_States(IModule module)
        {
            Include(new DAD_PrevTermDelivery(module, false));
            Include(new DAD_PrevPreTermDelivery(module, false));
            Include(new DAD_PrevSpontAbortions(module, false));
            Include(new DAD_PrevTherAbortions(module, false));
            Include(new DAD_PrevLiveBirths(module, false));
            Include(new DAD_GestationalAge(module, false));
        }
    }
}
