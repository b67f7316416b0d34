using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Base class for custom interfaces that process one transmission against a layout.
    /// </summary>
    public abstract class CustomInterface
    {
        /// <summary>
        /// Processes the transmission.
        /// </summary>
        /// <param name="layout">The layout.</param>
        /// <param name="transmission">The transmission.</param>
        public abstract IInterchangeResult Execute(ILayoutSet layout, ITransmission transmission);

        /// <summary>
        /// Determines whether [chart saved this chart already?] [the specified record identifier].
        /// </summary>
        /// <param name="recordID">The record identifier.</param>
        /// <returns>
        ///   <c>true</c> if [chart saved this chart already?] [the specified record identifier]; otherwise, <c>false</c>.
        /// </returns>
        protected bool CoderSaved(long recordID)
        {
            // Reads IsUserSave for the record. A missing row or NULL maps to None, which counts as
            // not saved.
            var sql = "select IsUserSave from VH_Record where RecordID = @RecordID";
            var cmd = new cCommand(eCommandType.ParameterizedQuery, sql);
            cmd.Parameters.Include(new cParameter("@RecordID", DbType.Int64, 0, recordID));
            var scalar = cDataAccess.GetInstance().ExecuteScalar(cmd);
            var strValue = (scalar == null || scalar == System.DBNull.Value) ? null : scalar.ToString();
            // Values that don't parse to eUserSavedStatus also fall back to Unknown, so only an exact
            // User status returns true.
            var status = cCommonMethods.ParseEnum<eUserSavedStatus>(strValue, eUserSavedStatus.Unknown);
            return status == eUserSavedStatus.User;
        }
    }
}
