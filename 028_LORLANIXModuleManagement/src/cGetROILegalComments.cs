/*
 * Reads the ROI legal comments for a patient from CPI_Admin. It returns an empty string for
 * patient 0 or when no row matches.
 */
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;

namespace LORLANIX.ModuleManagement;

internal static class cGetROILegalComments
{
    public static string Execute(long patientID)
    {
        if (patientID == 0)
            return "";

        DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(patientID));

        if (ds == null || ds.Tables[0].Rows.Count == 0)
            return "";

        return ds.Tables[0].Rows[0][0].ToString();
    }

    private static SqlCommand Command(long patientID)
    {
        // The patient ID is matched against CPI_Admin.RecordID, and isnull turns a NULL comment
        // into an empty string.
        SqlCommand sql = new SqlCommand("select isnull(ROILegalComments, '') from CPI_Admin r with (nolock) where RecordID = @patientID ");
        sql.Parameters.Add(new SqlParameter("@patientID", patientID));
        return sql;
    }
}
