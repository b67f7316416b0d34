/*
 * Builds a one-rule set: the constructor creates the A12a rule from the caller's module and false,
 * then passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_AdvanceDirectivesResuscitating_A12a_States : cStates
    {
        public CCRS_AdvanceDirectivesResuscitating_A12a_States(IModule module)
        {
            Include(new CCRS_AdvanceDirectivesResuscitating_A12a(module, false));
        }
    }
}
