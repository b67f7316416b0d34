/*
 * Builds a one-rule set: the constructor creates the AB4 PostalCode rule from the module and
 * false, then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_PostalCode_AB4_States : cStates
    {
        public CCRS_PostalCode_AB4_States(IModule module)
        {
            Include(new CCRS_PostalCode_AB4(module, false));
        }
    }
}
