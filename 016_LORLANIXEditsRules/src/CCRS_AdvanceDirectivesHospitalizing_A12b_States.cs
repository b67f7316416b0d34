/*
 * Builds a one-rule set: the constructor creates the A12b rule from the caller's module and false,
 * then passes it to Include.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class CCRS_AdvanceDirectivesHospitalizing_A12b_States : cStates
    {
        public CCRS_AdvanceDirectivesHospitalizing_A12b_States(IModule module)
        {
            Include(new CCRS_AdvanceDirectivesHospitalizing_A12b(module, false));
        }
    }
}
