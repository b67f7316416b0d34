/*
 * Wraps one MHRS_IARDefaultSubmissionFlag_Function for the given module in a cFunctions set; the
 * factory returns it for FK303801.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MHRS_IARDefaultSubmissionFlag_Functions : cFunctions
    {
        #region constructor
        public MHRS_IARDefaultSubmissionFlag_Functions(IModule module)
        {
            Include(new MHRS_IARDefaultSubmissionFlag_Function(module));
        }
        #endregion
    }
}
