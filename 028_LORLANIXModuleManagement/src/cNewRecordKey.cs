using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Gets the next record key.
    /// </summary>
    public static class cNewRecordKey
    {
        /// <summary>
        /// Gets the next record key.
        /// </summary>
        /// <returns>Record key.</returns>
        public static long Next()
        {
            // Each call asks the data access layer for a new key.
            return cDataAccess.GetInstance().GetNextRecordKey();
        }
    }
}
