#region Using

using System.Data;
using Microsoft.Data.SqlClient;
using System.Text;
using System.Collections.Generic;

using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

#endregion

namespace LORLANIX.ModuleManagement
{
    // <summary>
    // This static class gets the most recent Intake assessment (new) or Return assessment.
    // </summary>
    internal static class cGetRecordReturnIRRS
    {
        // <summary>
        // This method gets the AppID and RecordID of the most recent matching assessment.
        // </summary>
        // <param name="linkID">LinkID of the assessment.</param>
        public static List<long> Execute(long linkID)
        {
            // null check
            if (linkID <= 0)
            {
                // A zero or negative link gives { 0, 0 }, the same shape the caller gets for "not
                // found".
                return (new List<long>() { 0 , 0 });
            }

            // build sql
            StringBuilder sSQL = new StringBuilder();
            sSQL.Append("select r.AppID, r.RecordID ");
            sSQL.Append("from VH_Record r with (nolock) ");
            sSQL.Append("inner join IRRS_Visit v with (nolock) on r.RecordID = v.RecordID ");
            // This is a left join, so records with no section-A row are treated as DischAssessType
            // and DischTrackType 0, and those discharge types then never match.
            sSQL.Append("left join IRRS_SecA sa with (nolock) on r.RecordID = sa.RecordID ");
            // Deleted records are skipped. A null IsDelete counts as not deleted.
            sSQL.Append("where isnull(r.IsDelete, 0) = 0 ");
            sSQL.Append("and (r.AssessmentType = 330000 ");
            sSQL.Append("or r.AssessmentType = 330001 ");
            sSQL.Append("or r.AssessmentType = 330003 ");
            // Discharge records qualify only with DischAssessType 330022 or 330023. Track-type
            // discharges qualify only with 330032 or 330033. Intake and continued-stay types need
            // no extra test.
            sSQL.Append("or (r.AssessmentType = 330005 and (isnull(sa.DischAssessType, 0) in (330022, 330023)))");
            sSQL.Append("or (r.AssessmentType = 330006 and (isnull(sa.DischTrackType, 0) in (330032, 330033))))"); // intake, continued stay, or discharge 2 and 3
            // Newest assessment (reference date) first. The caller reads only row 0, so the latest
            // matching assessment is the parent.
            sSQL.Append("and r.LinkID = @lID order by v.AssessRefDate desc ");
            SqlCommand command = new SqlCommand(sSQL.ToString());

            // set parameter(s)
            SqlParameter paramLID = new SqlParameter("@lID", linkID);
            command.Parameters.Add(paramLID);

            // get the result
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(command))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return (new List<long>() { 0, 0 });
                }
                else
                {
                    // Row 0 is returned as { AppID, RecordID }, the order that callers index as
                    // [0] and [1].
                    return (new List<long>() { cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString()), cCommonMethods.ParseLong(ds.Tables[0].Rows[0][1].ToString()) });
                }
            }
        }
    }
}
