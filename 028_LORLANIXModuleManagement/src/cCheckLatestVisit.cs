/*
 * Checks a proposed visit date and time against the patient's most recent stored visit, skipping
 * profile records. It returns false for patient 0 or when there are no visits.
 */
using System.Linq;
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using Microsoft.Data.SqlClient;


namespace LORLANIX.ModuleManagement;

internal static class cCheckLatestVisit
{
    public static bool Execute(long patientID, string visitDate, string visitTime)
    {
        if (patientID == 0)
            return false;

        DataSet ds = cDataAccess.GetInstance().RetrieveStatement(Command(patientID));

        if (ds == null || ds.Tables[0].Rows.Count == 0)
            return false;

        // The query sorts by date and time descending, so row 0 holds the latest visit.
        string oldVisiteDate = ds.Tables[0].Rows[0][0].ToString();
        string oldVisitTime = ds.Tables[0].Rows[0][1].ToString();

        // Date and time are joined with a space on both sides, so the comparison includes the time
        // of day; a result of zero or below returns true.
        if (cCommonMethods.DateDiffCompare(visitDate + " " + visitTime, oldVisiteDate + " " + oldVisitTime) <= 0)
            return true;

        return false;
    }

    private static SqlCommand Command(long patientID)
    {
        SqlCommand sql = new SqlCommand("select v.VisitDate, v.VisitTime from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID where (r.IsProfile is null or r.IsProfile = 0) and r.PatientID = @patientID order by v.VisitDate desc, v.VisitTime desc ");
        sql.Parameters.Add(new SqlParameter("@patientID", patientID));
        return sql;
    }
}
