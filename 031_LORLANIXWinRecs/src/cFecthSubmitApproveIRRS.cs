/*
 * Lists records of application type 700000 whose status IsValid, IsFileCreate and IsCorrect values
 * fall in fixed code sets. Each row is joined to the patient chart number, visit, status and
 * lookup descriptions, and the rows are ordered by institution and then visit date. Fetch passes
 * the command from Command to the shared data-access instance and returns the DataSet. Each
 * optional filter appears twice: a clause naming a parameter in the SQL text, and the matching
 * parameter added under the same test. The two tests must stay identical, or the query names a
 * parameter it lacks or carries one it never uses.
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
    #region cFecthSubmitApproveIRRS

    public static class cFecthSubmitApproveIRRS
    {
        #region Constructors and Destructors

        public static DataSet Fetch(int inst, long user, int nurse, string dateFrom, string dateTo, string chart)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(inst, user, nurse, dateFrom, dateTo, chart));
        }

        private static ICommand Command(int inst, long user, int nurse, string dateFrom, string dateTo, string chart)
        {
            StringBuilder SQL;
            cCommand SQLData;

            SQL = new StringBuilder();
            SQL.Append(" select ");
            SQL.Append(" r.AppID ");
            SQL.Append(",r.RecordID ");
            // RID and HID are returned as empty strings; this query supplies no values for them.
            SQL.Append(",'' as [RID] ");
            SQL.Append(",'' as [HID] ");
            SQL.Append(",i.ValidateCode as [Inst] ");
            SQL.Append(",l1.UserDescription as [AType] ");
            SQL.Append(",c.ChartNumber ");
            SQL.Append(",v.VisitDate ");
            SQL.Append(",ln.UserDescription as [NArea] ");
            SQL.Append(",l2.ValidateCode as [IsS] ");
            SQL.Append(",l3.ValidateCode as [IsC] ");
            SQL.Append(" from VH_Record r ");
            SQL.Append(" inner join CPI_Record c on r.PatientID = c.RecordID ");
            SQL.Append(" inner join VH_Visit v on r.RecordID = v.RecordID ");
            SQL.Append(" inner join VH_Status s on r.RecordID = s.RecordID ");
            SQL.Append(" left join INST_LookUp i on v.InstitutionNumber = i.RecordID ");
            SQL.Append(" left join LU_LookUps l1 on r.AssessmentType = l1.RecordID ");
            SQL.Append(" left join LU_LookUps l2 on s.IsFileCreate = l2.RecordID ");
            SQL.Append(" left join LU_LookUps l3 on s.IsCorrect = l3.RecordID ");
            SQL.Append(" left join LU_NurseAreas ln on ln.RecordID = v.[VisitNurseArea] ");
            SQL.Append(" where r.AppType = 700000 ");
            // Both status conditions must hold; the second accepts the single IsFileCreate code or
            // any of the three IsCorrect codes.
            SQL.Append(" and s.IsValid in (335501, 335502) ");
            SQL.Append(" and (s.IsFileCreate = 335521 or s.IsCorrect in (335532, 335533, 335534)) ");
            // A user of 0 or less adds no filter; otherwise only records with an
            // AUD_OperationAudit row for that user, module type 700000 and Operation 4 are kept.
            if (user > 0)
            {
                SQL.Append(" and r.RecordID in (select RecordID from AUD_OperationAudit where ModuleType = 700000 and Operation = 4 and UserID = @uid) ");
            }
            if (inst > 0)
            {
                SQL.Append(" and v.InstitutionNumber = @i ");
            }
            if (nurse > 0)
            {
                SQL.Append(" and v.VisitNurseArea = @vna ");
            }
            // The range applies only when both strings pass IsDate; a single valid bound adds no
            // filter at all.
            if (cCommonMethods.IsDate(dateFrom) && cCommonMethods.IsDate(dateTo))
            {
                SQL.Append(" and v.VisitDate between @df and @dt ");
            }
            // chart must not be null, since Trim is called on it. A blank or whitespace-only value
            // skips the filter, while the untrimmed value is what gets sent as @cn.
            if (chart.Trim().Length > 0)
            {
                SQL.Append(" and c.[ChartNumber] = @cn ");
            }
            // The sort uses institution number and visit date even though the institution number
            // itself is not a selected column.
            SQL.Append(" order by v.InstitutionNumber, v.VisitDate ");

            // The parameter tests below mirror the clause tests above one for one, in a different
            // order but under the same names.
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
            if (cCommonMethods.IsDate(dateFrom) && cCommonMethods.IsDate(dateTo))
            {
                SQLData.Parameters.Include(new cParameter("@df", DbType.String, 50, dateFrom));
                SQLData.Parameters.Include(new cParameter("@dt", DbType.String, 50, dateTo));
            }

            return SQLData;
        }

        #endregion Constructors and Destructors
    }

    #endregion cFecthSubmitApproveIRRS
}
