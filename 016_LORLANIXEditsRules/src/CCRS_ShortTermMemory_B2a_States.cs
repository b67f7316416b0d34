/*
 * Builds a one-rule set: the constructor creates the B2a ShortTermMemory rule from the caller's
 * module and false, then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_ShortTermMemory_B2a_States : cStates
    {
        public CCRS_ShortTermMemory_B2a_States(IModule module)
        {
            Include(new CCRS_ShortTermMemory_B2a(module, false));
        }

    }
}
