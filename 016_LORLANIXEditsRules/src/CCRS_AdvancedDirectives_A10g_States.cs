/*
 * Pairs the shared A10All rule with the A10g rule, in that order, each a new instance built from
 * the caller's module and false.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_AdvancedDirectives_A10g_States : cStates
    {
        public CCRS_AdvancedDirectives_A10g_States(IModule module)
        {
            Include(new CCRS_AdvancedDirectives_A10All(module, false));
            Include(new CCRS_AdvancedDirectives_A10g(module, false));
        }
    }
}
