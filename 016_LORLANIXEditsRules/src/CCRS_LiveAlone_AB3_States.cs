/*
 * Builds a one-rule set: the constructor creates the AB3 LiveAlone rule from the module and false,
 * then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_LiveAlone_AB3_States : cStates
    {
        public CCRS_LiveAlone_AB3_States(IModule module)
        {
            Include(new CCRS_LiveAlone_AB3(module, false));
        }
    }
}
