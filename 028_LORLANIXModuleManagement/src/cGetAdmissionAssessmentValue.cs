/*
 * Reads one value for the row whose RecordID equals linkID in the given table and column, and
 * returns it as text. It returns "" when linkID is zero or below or when nothing is found.
 * lookupid selects how the stored value is turned into the returned text.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using System.Text;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal static class cGetAdmissionAssessmentValue
    {
        public static string Execute(long linkID, string table, string column, string lookupid)
        {
            if (linkID <= 0)
            {
                return "";
            }

            StringBuilder qry = new StringBuilder();

            // An empty or "0" lookupid returns the raw column cast to varchar(250), with NULL
            // turned into ''.
            if (lookupid.Length == 0 || lookupid == "0")
            {
                qry.Append("select isnull(cast(" + column + " as varchar(250)), '') from " + table + " t where t.RecordID = " + linkID + " ");
            }
            else if (lookupid == "1") //Clinical system
            {
                // lookupid "1" treats the column as a LU_Lookups record ID and returns that row's
                // ValidateCode.
                qry.Append("select l.ValidateCode from " + table + " t inner join LU_Lookups l on t." + column + " = l.recordid where t.RecordID = " + linkID + " ");
            }
            else   //Dynamic lookuptable
            {
                // Any other lookupid names a FLD_LookUpLayout row. The first LookUpTableName found
                // there is joined in a dynamically built statement, and that table's ValidateCode
                // is returned.
                qry.Append("declare @lookup varchar(100) ");
                qry.Append("set @lookup = (select top 1 LookUpTableName from FLD_LookUpLayout where recordid = @lookupID) ");
                qry.Append("exec ('select l.ValidateCode from " + table + " t inner join ' + @lookup + ' l on t." + column + " = l.recordid where t.RecordID = " + linkID + " ') ");
            }

            SqlCommand cmd = new SqlCommand(qry.ToString());
            // @lookupID is always added, although only the dynamic-table branch refers to it.
            cmd.Parameters.Add(new SqlParameter("@lookupID", lookupid));

            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(cmd))
            {
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return "";
                }
                // Only the first column of the first row is returned.
                return ds.Tables[0].Rows[0][0].ToString();
            }
        }

    }
}
