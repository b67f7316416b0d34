#region Using

using System.Data;
using Microsoft.Data.SqlClient;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

#endregion

namespace LORLANIX.ModuleManagement
{
    // <summary>
    // This static class gets the AppID (module) of a record.
    // </summary>
    internal static class cGetRecordAppID_IRRS
    {
        // <summary>
        // This method gets the module of the record with the given RecordID.
        // </summary>
        // <param name="recordID">ID of the record.</param>
        public static eModuleID Execute(long recordID)
        {
            // build sql
            string sSQL = "select AppID from VH_Record where RecordID = @rID";
            // The command and parameter are built before the ID check. They are simply discarded
            // when the ID is rejected.
            SqlCommand command = new SqlCommand(sSQL);

            // set parameter(s)
            SqlParameter paramRID = new SqlParameter("@rID", recordID);
            command.Parameters.Add(paramRID);

            // null check
            if (recordID <= 0)
            {
                // IDs of zero or below return None without touching the database.
                return eModuleID.None;
            }

            // get the result
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command))
            {
                // return value
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    // A missing dataset or an unknown RecordID both give None, so callers need one
                    // check only.
                    return eModuleID.None;
                }
                else
                {
                    // The first column of the first row is parsed. A value with no matching enum
                    // member falls back to None.
                    return cCommonMethods.ParseEnum<eModuleID>(ds.Tables[0].Rows[0][0].ToString(), eModuleID.None);
                }
            }
        }
    }
}
