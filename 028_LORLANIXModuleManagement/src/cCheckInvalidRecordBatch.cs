using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Check for batch lock on the record.
    /// </summary>
    internal static class cCheckInvalidRecordBatch
    {
        /// <summary>
        /// Execute.
        /// </summary>
        /// <param name="module"><see cref="IModule">IModule</see> object.</param>
        /// <returns>True, if record is batch locked, otherwise false.</returns>
        public static bool Execute(IModule module)
        {
            return cBatchLock.CheckRecord(module);
        }
    }
}
