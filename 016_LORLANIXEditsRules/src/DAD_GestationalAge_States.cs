/*
 * Assembles a state set of seven rules in this order: the four previous-delivery and abortion
 * counts, gestational age, last menses date and diagnosis code, each created against the module.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_GestationalAge_States : cStates
    {
        public DAD_GestationalAge_States(IModule module)
        {
            Include(new DAD_PrevTermDelivery(module, false));
            Include(new DAD_PrevPreTermDelivery(module, false));
            Include(new DAD_PrevSpontAbortions(module, false));
            Include(new DAD_PrevTherAbortions(module, false));
            Include(new DAD_GestationalAge(module, false));
            Include(new DAD_LastMensesDate(module, false));
            Include(new DAD_DiagnosisCode(module, false));
        }
    }
}
