/*
 * Wraps one MADE_DAD_SmokingQuitDate state, which the factory returns for the FK12023 key.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_SmokingInPregnancy_States : cStates
    {
        public MADE_DAD_SmokingInPregnancy_States(IModule module)
        {
            Include(new MADE_DAD_SmokingQuitDate(module, false));
        }
    }
}
