/*
 * Builds a one-rule set: the constructor creates the AD2 BedType rule from the module and false,
 * then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_BedType_AD2_States : cStates
    {
        public CCRS_BedType_AD2_States(IModule module)
        {
            Include(new CCRS_BedType_AD2(module, false));
        }
    }
}
