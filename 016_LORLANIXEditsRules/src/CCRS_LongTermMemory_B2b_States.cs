/*
 * Builds a one-rule set: the constructor creates the B2b LongTermMemory rule from the module and
 * false, then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_LongTermMemory_B2b_States : cStates
    {
        public CCRS_LongTermMemory_B2b_States(IModule module)
        {
            Include(new CCRS_LongTermMemory_B2b(module, false));
        }
    }
}
