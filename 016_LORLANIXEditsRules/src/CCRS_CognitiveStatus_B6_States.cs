/*
 * Builds a one-rule set: the constructor creates the B6 CognitiveStatus rule from the module and
 * false, then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_CognitiveStatus_B6_States : cStates
    {
        public CCRS_CognitiveStatus_B6_States(IModule module)
        {
            Include(new CCRS_CognitiveStatus_B6(module, false));
        }
    }
}
