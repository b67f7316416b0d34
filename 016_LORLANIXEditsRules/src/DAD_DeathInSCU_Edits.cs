/*
 * Builds the special care unit death edits set from three rules, each given false, with _52
 * included ahead of _51.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DAD_DeathInSCU_Edits : cEdits
    {
        public DAD_DeathInSCU_Edits(IModule module)
        {
            Include(new DAD_SpecialCareUnitDeathIndicator_13_01_05(module, false));
            Include(new DAD_SpecialCareUnitDeathIndicator_13_01_52(module, false));
            Include(new DAD_SpecialCareUnitDeathIndicator_13_01_51(module, false));
        }
    }
}
