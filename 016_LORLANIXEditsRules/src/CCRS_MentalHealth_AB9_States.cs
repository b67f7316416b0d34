/*
 * Builds a one-rule set: the constructor creates the AB9 MentalHealth rule from the module and
 * false, then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_MentalHealth_AB9_States : cStates
    {
        public CCRS_MentalHealth_AB9_States(IModule module)
        {
            Include(new CCRS_MentalHealth_AB9(module, false));
        }
    }
}
