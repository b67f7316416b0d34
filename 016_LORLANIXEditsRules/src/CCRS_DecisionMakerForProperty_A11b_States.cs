/*
 * Builds a one-rule set: the constructor creates the A11b DecisionMakerForProperty rule from the
 * caller's module and false, then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_DecisionMakerForProperty_A11b_States : cStates
    {
        public CCRS_DecisionMakerForProperty_A11b_States(IModule module)
        {
            Include(new CCRS_DecisionMakerForProperty_A11b(module, false));
        }
    }
}
