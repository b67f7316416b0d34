/*
 * Includes B3all first, then B3a through B3d in letter order, five Include calls in all, each with
 * a new rule built from the caller's module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_MemoryAbility_B3all_States : cStates
    {
        public CCRS_MemoryAbility_B3all_States(IModule module)
        {
            Include(new CCRS_MemoryAbility_B3all(module, false));
            Include(new CCRS_MemoryAbility_B3a(module, false));
            Include(new CCRS_MemoryAbility_B3b(module, false));
            Include(new CCRS_MemoryAbility_B3c(module, false));
            Include(new CCRS_MemoryAbility_B3d(module, false));
        }
    }
}
