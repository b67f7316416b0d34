/*
 * Same lookup as cSetRUGS34 but reads the RUG_Main table. It returns RUG_Group and CMI_2018 as
 * strings in a cRUG_Values, or null when the id is not positive or no row is found.
 */
using LORLANIX.DataAccess;
using System.Linq;
using Microsoft.Data.SqlClient;
using System.Data;

namespace LORLANIX.ModuleManagement
{
    internal static class cSetRUGS44
    {
        public static cRUG_Values Execute(int fiscal, int recordID)
        {
            if (recordID <= 0) { return null; }
            string cmiField = "CMI_2018";

            // Column name is concatenated into the query; the id is bound as @rID.
            var sqlCommand = new SqlCommand("select RUG_Group, " + cmiField + " from RUG_Main with (nolock) where RUG_ID = @rID ");
            sqlCommand.Parameters.Add(new SqlParameter("@rID", recordID));

            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(sqlCommand))
            {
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
