/*
 * Reads submission history rows from IRRS_SubmitHistory, adding chart number, assessment and
 * discharge descriptions, submit and process type names, a PASS or FAIL label, nurse area,
 * formatted process time and user name. Fetch sends the command from Command to the shared
 * data-access instance and returns the DataSet. Optional filters on institution, user, nurse area,
 * pass state, process date and chart each add a named clause and a matching parameter under the
 * same test. The SQL text and the parameter list must therefore be changed together.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace LORLANIX.WinRecs
{
    #region cFecthSubmitHistoryIRRS

    public static class cFecthSubmitHistoryIRRS
    {
        #region Constructors and Destructors

        public static DataSet Fetch(int inst, long user, int nurse, string dateFrom, string dateTo, string chart, bool showPass, bool showFail)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(inst, user, nurse, dateFrom, dateTo, chart, showPass, showFail));
        }

        private static ICommand Command(int inst, long user, int nurse, string dateFrom, string dateTo, string chart, bool showPass, bool showFail)
        {
            StringBuilder SQL;
            cCommand SQLData;

            SQL = new StringBuilder();
            SQL.Append(" select ");
            SQL.Append(" h.[AppID] ");
            SQL.Append(",h.[RecordID] ");
            // RID and HID are empty placeholder columns with no data behind them.
            SQL.Append(",'' as [RID] ");
            SQL.Append(",'' as [HID] ");
            // The discharge type code is appended to the assessment description only when it is
            // present and not empty.
            SQL.Append(",case ");
            SQL.Append("when len(isnull(l2.UserCode, '')) > 0 then l1.UserDescription + '-' + l2.UserCode ");
            SQL.Append("else l1.UserDescription end as [AType] ");
            SQL.Append(",h.[VisitDate] ");
            SQL.Append(",c.[ChartNumber] ");
            SQL.Append(",l4.UserDescription as [SType] ");
            SQL.Append(",l5.UserDescription as [PType] ");
            // A null Pass counts as 0 and is labelled FAIL; only 1 reads PASS.
            SQL.Append(",(case isnull([Pass], 0) when 1 then 'PASS' else 'FAIL' end) as [PassText] ");
            SQL.Append(",ln.UserDescription as [NArea] ");
            SQL.Append(",[TransID] ");
            // The format gives year/month/day with 24-hour hours and minutes, so PDate sorts in
            // time order as text.
            SQL.Append(",format([ProcessDateTime], 'yyyy/MM/dd HH:mm') as [PDate] ");
            SQL.Append(",u.UserCode + ': ' + u.UserDescription as [User] ");
            SQL.Append(" from [dbo].[IRRS_SubmitHistory] h ");
            SQL.Append(" left join CPI_Record c on h.PatientID = c.RecordID ");
            SQL.Append(" left join LU_LookUps l1 on l1.RecordID = h.[AssessmentType] ");
            SQL.Append(" left join LU_LookUps l2 on l2.RecordID = h.[DischargeType] ");
            SQL.Append(" left join LU_Maintenance l4 on l4.RecordID = h.[SubmitType] ");
            SQL.Append(" left join LU_Maintenance l5 on l5.RecordID = h.[ProcessType] ");
            SQL.Append(" left join LU_NurseAreas ln on ln.RecordID = h.[VisitNurseArea] ");
            SQL.Append(" left join USER_Profile u on u.RecordID = h.[UserID] ");
            // Rows with Pass of 2 or more are never returned; a null Pass counts as 0 and stays.
            SQL.Append(" where isnull(h.[Pass], 0) < 2 ");
            if (inst > 0)
            {
                SQL.Append(" and h.InstitutionNumber = @i ");
            }
            if (user > 0)
            {
                SQL.Append(" and h.[UserID] = @uid ");
            }
            if (nurse > 0)
            {
                SQL.Append(" and h.VisitNurseArea = @vna ");
            }
            // The pass filter applies only when exactly one of showPass and showFail is true; both
            // true or both false returns passes and fails alike.
            if ((showPass && !showFail) || (!showPass & showFail))
            {
                SQL.Append(" and Pass = @p ");
            }
            if (cCommonMethods.IsDate(dateFrom) && cCommonMethods.IsDate(dateTo))
            {
                // Style 111 renders ProcessDateTime as yyyy/mm/dd text, and the between is a
                // string comparison. dateFrom and dateTo must therefore be in that form, and the
                // whole dateTo day is included.
                SQL.Append(" and convert(varchar(10), ProcessDateTime, 111) between @df and @dt ");
            }
            // chart must not be null; a whitespace-only value adds no filter.
            if (chart.Trim().Length > 0)
            {
                SQL.Append(" and c.[ChartNumber] = @cn ");
            }

            SQLData = new cCommand(eCommandType.ParameterizedQuery, SQL.ToString());
            if (inst > 0)
            {
                SQLData.Parameters.Include(new cParameter("@i", DbType.Int32, 0, inst));
            }
            if (user > 0)
            {
                SQLData.Parameters.Include(new cParameter("@uid", DbType.Int32, 0, user));
            }
            if (nurse > 0)
            {
                SQLData.Parameters.Include(new cParameter("@vna", DbType.Int32, 0, nurse));
            }
            if (chart.Trim().Length > 0)
            {
                SQLData.Parameters.Include(new cParameter("@cn", DbType.String, 50, chart));
            }
            // @p is 1 for pass only and 0 for fail only, matching the single-flag test that added
            // the clause; for example, showPass true with showFail false sends 1.
            if (showPass && !showFail)
            {
                SQLData.Parameters.Include(new cParameter("@p", DbType.Int32, 0, 1));
            }
            else if (!showPass & showFail)
            {
                SQLData.Parameters.Include(new cParameter("@p", DbType.Int32, 0, 0));
            }
            if (cCommonMethods.IsDate(dateFrom) && cCommonMethods.IsDate(dateTo))
            {
                SQLData.Parameters.Include(new cParameter("@df", DbType.String, 50, dateFrom));
                SQLData.Parameters.Include(new cParameter("@dt", DbType.String, 50, dateTo));
            }

            return SQLData;
        }

        #endregion Constructors and Destructors
    }

    #endregion cFecthSubmitHistoryIRRS
}
