/*
 * Decides whether a record can be used for a module ID, after a login check. None is rejected and
 * six module IDs pass with no database access. Any other ID passes only if a VH_Record row exists
 * with that AppID and RecordID.
 */
using Microsoft.Data.SqlClient;
using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    internal static class cRecordCheck
    {
        public static bool Execute(eModuleID moduleID, long recordID)
        {
            if(!cCheckLogInStatus.GetInstance().Execute()) return false;

            switch (moduleID)
            {
                case eModuleID.None:
                    return false;

                case eModuleID.CentralPatientIndex:
                case eModuleID.Volumes:
                case eModuleID.VisitHistory:
                case eModuleID.ChartLocator:
                case eModuleID.ChartDeficiency:
                case eModuleID.ReleaseInformation:
                    return true;

                default:
                    return CheckVisit(moduleID, recordID);
            }
        }

        private static bool CheckVisit(eModuleID moduleID, long recordID)
        {
            // Record IDs of zero or below are rejected before any query runs.
            if(recordID <= 0) return false;
            DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(moduleID, recordID));

            using(dataSet)
            {
                // A null data set or an empty first table means no such record exists.
                if(null == dataSet || dataSet.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
            }
            return true;
        }

        private static SqlCommand Command(eModuleID moduleID, long recordID)
        {
            // Both values are sent as SQL parameters; the module ID goes as its integer enum
            // value.
            SqlCommand sqlCommand = new SqlCommand(" select RecordID from VH_Record where AppID = @mID and RecordID = @rID ");
            sqlCommand.Parameters.Add(new SqlParameter("@mID", (int) moduleID));
            sqlCommand.Parameters.Add(new SqlParameter("@rID", recordID));
            return sqlCommand;
        }
    }
}
