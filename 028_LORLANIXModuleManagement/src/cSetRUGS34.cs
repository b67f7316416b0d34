/*
 * Looks up RUG_Group and CMI_2018 for one RUG_ID in RUG_Main_34 and returns them as strings in a
 * cRUG_Values whose RUG_ID is the id passed in. It returns null for an id of zero or less, a null
 * dataset, or no matching row.
 */
using LORLANIX.DataAccess;
using System.Linq;
using Microsoft.Data.SqlClient;
using System.Data;

namespace LORLANIX.ModuleManagement
{
    internal static class cSetRUGS34
    {
        public static cRUG_Values Execute(int fiscal, int recordID)
        {
            if (recordID <= 0) { return null; }
            string cmiField = "CMI_2018";

            // Only the id is parameterized; the column name is joined into the SQL text.
            var sqlCommand = new SqlCommand("select RUG_Group, " + cmiField + " from RUG_Main_34 with (nolock) where RUG_ID = @rID ");
            sqlCommand.Parameters.Add(new SqlParameter("@rID", recordID));

            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(sqlCommand))
            {
                // With several matching rows, only the first returned row is used.
                if (ds == null || ds.Tables[0].Rows.Count == 0) { return null; }

                return new cRUG_Values()
                {
                    RUG_ID = recordID,
                    RUG = ds.Tables[0].Rows[0][0].ToString(),
                    CMI = ds.Tables[0].Rows[0][1].ToString(),
                };
            }
        }
    }
}
