/*
 * Builds a one-rule set: the constructor creates the AD1 PrivatePayResidentFlag rule from the
 * caller's module and false, then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_PrivatePayResidentFlag_AD1_States : cStates
    {
        public CCRS_PrivatePayResidentFlag_AD1_States(IModule module)
        {
            Include(new CCRS_PrivatePayResidentFlag_AD1(module, false));
        }
    }
}
