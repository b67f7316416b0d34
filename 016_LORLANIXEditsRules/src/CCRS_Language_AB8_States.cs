/*
 * Builds a one-rule set: the constructor creates the AB8 Language rule from the module and false,
 * then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_Language_AB8_States : cStates
    {
        public CCRS_Language_AB8_States(IModule module)
        {
            Include(new CCRS_Language_AB8(module, false));
        }
    }
}
