/*
 * Includes B3a first, then B3b, B3c and B3d, then B3all, each a new instance built from the
 * caller's module and false. The B3b to B3d sets instead lead with their own rule.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_MemoryAbility_B3a_States : cStates
    {
        public CCRS_MemoryAbility_B3a_States(IModule module)
        {
            Include(new CCRS_MemoryAbility_B3a(module, false));
            Include(new CCRS_MemoryAbility_B3b(module, false));
            Include(new CCRS_MemoryAbility_B3c(module, false));
            Include(new CCRS_MemoryAbility_B3d(module, false));
            Include(new CCRS_MemoryAbility_B3all(module, false));
            Include(new CCRS_MemoryAbility_B3d(module, false));
        }
    }
}
