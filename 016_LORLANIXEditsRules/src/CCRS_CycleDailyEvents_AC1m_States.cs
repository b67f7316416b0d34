/*
 * Builds a one-rule set: the constructor creates the AC1m CycleDailyEvents rule from the module
 * and false, then calls Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_CycleDailyEvents_AC1m_States : cStates
    {
        public CCRS_CycleDailyEvents_AC1m_States(IModule module)
        {
            Include(new CCRS_CycleDailyEvents_AC1m(module, false));
        }
    }
}
