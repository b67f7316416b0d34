using LORLANIX.ModuleManagement;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    static class cCheckCurrentBatchYear
    {
        /// <summary>
        /// Returns false only for years above the hard-coded maximum. The lower bound is checked in
        /// ValidBatchYear.
        /// </summary>
        public static bool Execute(int batchYear)
        {
            // this number needs to be 1 greater than the year in production
            int maximumSupportedBatchYear = 2026;

            if (batchYear > maximumSupportedBatchYear)
            {
                return false;
            }

            return true;
        }

    }

}
