/*
 * Wraps one MHRS_RacializedGroup_BB8i object, built on the given module, in a cFunctions set;
 * MHRS_FunctionsFactory creates it for key FK300343.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class MHRS_BB8i_RacializedGroup_Functions : cFunctions
    {
        #region constructor
        public MHRS_BB8i_RacializedGroup_Functions(IModule module)
        {
            Include(new MHRS_RacializedGroup_BB8i(module));
        }
        #endregion
    }
}
