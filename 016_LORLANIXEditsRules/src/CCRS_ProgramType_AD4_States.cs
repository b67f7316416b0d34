/*
 * Builds a one-rule set: the constructor creates the AD4 ProgramType rule from the module and
 * false, then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_ProgramType_AD4_States : cStates
    {
        public CCRS_ProgramType_AD4_States(IModule module)
        {
            Include(new CCRS_ProgramType_AD4(module, false));
        }
    }
}
