/*
 * Builds a one-rule set: the constructor creates the C1 Hearing rule from the module and false,
 * then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_Hearing_C1_States : cStates
    {
        public CCRS_Hearing_C1_States(IModule module)
        {
            Include(new CCRS_Hearing_C1(module, false));
        }
    }
}
