/*
 * Builds a one-rule set: the constructor creates the AD3 MISFunctionalCentreCode rule from the
 * caller's module and false, then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_MISFunctionalCentreCode_AD3_States : cStates
    {
        public CCRS_MISFunctionalCentreCode_AD3_States(IModule module)
        {
            Include(new CCRS_MISFunctionalCentreCode_AD3(module, false));
        }
    }
}
