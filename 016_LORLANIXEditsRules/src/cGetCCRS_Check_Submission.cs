/*
 * Counts records linked to a given LinkID that have an IsFileCreate status of 27089 and AppType
 * 200000. When appID is eModuleID.None, the count is also limited to one admit date.
 */
using System;
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DS_CCRS_003036
    /// DS_CIHI_028582
    /// </summary>
    public static class cGetCCRS_Check_Submission
    {
        // DS_CCRS_003036
        // DS_CIHI_028582
        public static DataSet Execute(eModuleID appID, long linkID, string admitdate)
        {
            return LORLANIX.DataAccess.cDataAccess.GetInstance().RetrieveStatement(Command(appID, linkID, admitdate));
        }

        private static ICommand Command(eModuleID appID, long linkID, string admitdate)
        {
            StringBuilder sqlStatement = new StringBuilder();
            sqlStatement.AppendLine("select count(*) ");
            sqlStatement.AppendLine("from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sqlStatement.AppendLine("inner join VH_Status s with (nolock) on r.RecordID = s.RecordID ");
            sqlStatement.AppendLine("where r.linkID = " + linkID + " and s.IsFileCreate = 27089  ");
            sqlStatement.AppendLine("and AppType = 200000 ");
            
            // The admit date filter applies only when appID is eModuleID.None. For any other
            // module, the admitdate argument is ignored.
            if(appID == eModuleID.None)
            {
                sqlStatement.AppendLine("and v.AdmitDate = @admitdate ");
            }

            cCommand commandObj = new LORLANIX.DataAccess.cCommand(LORLANIX.ClassInterfaces.eCommandType.ParameterizedQuery, sqlStatement.ToString());
            // This test must mirror the one above, because the @admitdate placeholder and its
            // parameter are added together. Adding either one alone would leave the command text
            // and the parameter list out of step.
            if (appID == eModuleID.None)
            {
                commandObj.Parameters.Include(new LORLANIX.DataAccess.cParameter("@admitdate", DbType.String, 50, admitdate ?? ""));
            }
            return commandObj;
        }
    }
}
