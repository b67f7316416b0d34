/*
 * Includes the B4 CognitiveSkill rule, then the B3d MemoryAbility rule. Each is a new instance
 * built from the caller's module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_CognitiveSkill_B4_States : cStates
    {
        public CCRS_CognitiveSkill_B4_States(IModule module)
        {
            Include(new CCRS_CognitiveSkill_B4(module, false));
            Include(new CCRS_MemoryAbility_B3d(module, false));
        }
    }
}
