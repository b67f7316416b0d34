/*
 * Builds a one-rule set: the constructor creates the B5a IndicatorsDelirium rule from the module
 * and false, then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_IndicatorsDelirium_B5a_States : cStates
    {
        public CCRS_IndicatorsDelirium_B5a_States(IModule module)
        {
            Include(new CCRS_IndicatorsDelirium_B5a(module, false));
        }
    }
}
