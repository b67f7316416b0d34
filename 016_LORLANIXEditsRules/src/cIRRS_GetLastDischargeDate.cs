#region Directives
using System;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

#endregion Directives

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// Retrieves the latest discharge date per prior admission for a given patient, excluding the current assessment.
	/// </summary>
	public static class cIRRS_GetLastDischargeDate
	{
		/// <summary>
		/// Executes the query to retrieve the prior discharge dates for the patient.
		/// </summary>
		/// <param name="admitDate">Admission date of the current encounter (only earlier admissions are returned).</param>
		/// <param name="recordID">Current record ID (excluded from the results).</param>
		/// <param name="patientID">Patient's unique identifier.</param>
		/// <param name="institutionNumber">Institution number for filtering by facility.</param>
		/// <returns>
		/// A DataSet containing the admit date and latest discharge date from prior encounters.
		/// </returns>
		public static DataSet Execute(string admitDate, long recordID, long patientID, long institutionNumber)
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command(admitDate, recordID, patientID, institutionNumber));
		}

		/// <summary>
		/// Builds the SQL command for the query using internal SQL (no SQL ID reference).
		/// </summary>
		/// <param name="admitDate">Admission date of the current encounter.</param>
		/// <param name="recordID">Current record ID (to exclude).</param>
		/// <param name="patientID">Patient ID to filter on.</param>
		/// <param name="institutionNumber">Institution number to filter on.</param>
		/// <returns>ICommand object ready for execution.</returns>
		private static ICommand Command(string admitDate, long recordID, long patientID, long institutionNumber)
		{
			// Returns one row per distinct earlier admit date with its latest discharge date.
			// Because of ISNULL(dischargedate, ''), open visits are included, and the empty value
			// may convert to a default date rather than NULL, depending on the column type.
			const string sql = @"
SELECT 
    admitdate, 
    dischargedate = MAX(ISNULL(dischargedate, '')) 
FROM VH_Record r WITH (NOLOCK)
INNER JOIN VH_Visit v WITH (NOLOCK) 
    ON r.RecordID = v.RecordID
WHERE 
    PatientID = {0} 
    AND v.AdmitDate < '{1}' 
    AND InstitutionNumber = {2} 
    AND r.RecordID <> {3}
GROUP BY admitdate
";

			// Values are written into the text rather than bound as parameters. Only admitDate can
			// carry text, and its quotes are doubled; the other three are longs. A null admitDate
			// becomes '', and the date comparison then depends on how SQL Server converts that
			// value.
			string finalSql = string.Format(sql, patientID, (admitDate ?? string.Empty).Replace("'", "''"), institutionNumber, recordID);

			// The empty third argument matches the summary's statement that no SQL ID reference is
			// used.
			return new LORLANIX.DataAccess.cCommand(eCommandType.TextAdHocQuery, finalSql, "");
		}
	}

}
