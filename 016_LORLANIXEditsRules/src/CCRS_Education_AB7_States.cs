/*
 * Builds a one-rule set: the constructor creates the AB7 Education rule from the module and false,
 * then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_Education_AB7_States : cStates
    {
        public CCRS_Education_AB7_States(IModule module)
        {
            Include(new CCRS_Education_AB7(module, false));
        }
    }
}
