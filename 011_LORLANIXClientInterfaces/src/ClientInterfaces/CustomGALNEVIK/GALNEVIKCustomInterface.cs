/*
 * Abstract base for GALNEVIK custom interfaces. Subclasses implement Execute over a layout set and
 * a transmission, and can call CoderSaved to ask whether a record was saved by a user.
 */
using System;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.DataAccess;

namespace LORLANIX.ClientInterfaces.CustomGALNEVIK
{
    public abstract class GALNEVIKCustomInterface
    {
        public abstract IInterchangeResult Execute(ILayoutSet layout, ITransmission transmission);

        protected bool CoderSaved(Int64 recordID)
        {
            var command = new cCommand(eCommandType.ParameterizedQuery, @"select IsUserSave from VH_Record where RecordID = @RecordID", "");
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int64, 0, recordID));

            var result = cDataAccess.GetInstance().ExecuteScalar(command);
            // A missing row or DBNull is passed to ParseEnum as null, with Unknown as the
            // fallback. Only a stored value that parses to User yields true.
            return cCommonMethods.ParseEnum<eUserSavedStatus>(result == null || result == DBNull.Value ? null : result.ToString(), eUserSavedStatus.Unknown) == eUserSavedStatus.User;
        }
    }
}
