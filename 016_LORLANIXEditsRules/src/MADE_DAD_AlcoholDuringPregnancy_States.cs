/*
 * Wraps a single MADE_DAD_AlcoholQuitDate state, which MADE_DAD_StatesFactory returns for the
 * FK12012 key.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_AlcoholDuringPregnancy_States : cStates
    {
        public MADE_DAD_AlcoholDuringPregnancy_States(IModule module)
        {
            Include(new MADE_DAD_AlcoholQuitDate(module, false));
        }
    }
}
