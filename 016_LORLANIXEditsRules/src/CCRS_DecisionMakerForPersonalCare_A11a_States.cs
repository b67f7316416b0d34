/*
 * Builds a one-rule set: the constructor creates the A11a DecisionMakerForPersonalCare rule from
 * the caller's module and false, then passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_DecisionMakerForPersonalCare_A11a_States : cStates
    {
        public CCRS_DecisionMakerForPersonalCare_A11a_States(IModule module)
        {
            Include(new CCRS_DecisionMakerForPersonalCare_A11a(module, false));
        }

    }
}
