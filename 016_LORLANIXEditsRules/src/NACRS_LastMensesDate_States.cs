/*
 * Includes the same two states in the same order as the gestational age collection, both with flag
 * false.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_LastMensesDate_States : cStates
    {
        public NACRS_LastMensesDate_States(IModule module)
        {
            Include(new NACRS_GestationalAgeState(module, false));
            Include(new NACRS_LastMensesDateState(module, false));
        }
    }
}
