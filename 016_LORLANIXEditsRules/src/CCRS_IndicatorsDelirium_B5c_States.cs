/*
 * Builds a one-rule set: the constructor creates the B5c IndicatorsDelirium rule from the module
 * and false, then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_IndicatorsDelirium_B5c_States : cStates
    {
        public CCRS_IndicatorsDelirium_B5c_States(IModule module)
        {
            Include(new CCRS_IndicatorsDelirium_B5c(module, false));
        }
    }
}
