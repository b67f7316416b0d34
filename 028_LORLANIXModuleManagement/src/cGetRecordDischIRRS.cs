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
    // This static class gets the most recent discharge assessment of an encounter.
    // </summary>
    internal static class cGetRecordDischIRRS
    {
        // <summary>
        // This method gets the most recent discharge assessment of an encounter.
        // </summary>
        // <param name="enctrID">EnctrID of the assessment.</param>
        public static List<long> Execute(long enctrID)
        {
            // null check
            if (enctrID <= 0)
            {
                // A zero or negative encounter gives the same { AppID, RecordID } = { 0, 0 } shape
                // as "not found", so callers can always index [0] and [1].
                return (new List<long>() { 0 , 0 });
            }

            // build sql
            StringBuilder sSQL = new StringBuilder();
            sSQL.Append(" select r.AppID, r.RecordID ");
            sSQL.Append(" from VH_Record r with (nolock) ");
            sSQL.Append(" inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            // This is a left join, but the IsFileCreate filter below drops rows with no status
            // row, so only records with status 335522 qualify.
            sSQL.Append(" left join VH_Status s with (nolock) on r.RecordID = s.RecordID ");
            // Only assessment types 330005 and 330006 are searched.
            sSQL.Append(" where (r.AssessmentType = 330005 or r.AssessmentType = 330006) ");
            sSQL.Append(" and s.IsFileCreate = 335522 ");
            sSQL.Append(" and r.EnctrID = @eID ");
            // Newest visit first. The caller reads row 0 only, so the most recent discharge wins.
            sSQL.Append(" order by v.VisitDate desc ");
            SqlCommand command = new SqlCommand(sSQL.ToString());

            // set parameter(s)
            SqlParameter paramLID = new SqlParameter("@eID", enctrID);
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
                    // Row 0 is taken: AppID first, then RecordID. A value that cannot be parsed is
                    // left to ParseLong.
                    return (new List<long>() { cCommonMethods.ParseLong(ds.Tables[0].Rows[0][0].ToString()), cCommonMethods.ParseLong(ds.Tables[0].Rows[0][1].ToString()) });
                }
            }
        }
    }
}
