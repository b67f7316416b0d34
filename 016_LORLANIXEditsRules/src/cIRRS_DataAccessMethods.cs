/*
 * Static helpers that find related IRRS records for edit rules by running parameterized SQL
 * through the shared cDataAccess instance. Most methods work from a link or encounter ID, or read
 * field values from an IModule, and return a record ID, a date string or a patient identifier.
 * When inputs are zero, blank or not a date, they return a fallback value ("" or 0, a three-item
 * list of empty strings, or true) without querying. GetDebugSql stands apart: it only renders a
 * command's text with its parameter values written in.
 */
#region Directives
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Collections.Generic;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using System.Linq;
#endregion Directives

namespace LORLANIX.EditsRules
{
	public static class cIRRS_DataAccessMethods
	{

        /// <summary>
		/// Returns the command text with its parameter values written in, for debugging.
		/// </summary>
		public static string GetDebugSql(Microsoft.Data.SqlClient.SqlCommand command)
        {
            // Each parameter is written in by plain text replacement of its name, so "where
            // RecordID = @pID" with @pID = 42 becomes "where RecordID = 42".
            string sqlText = command.CommandText;

            foreach (SqlParameter parameter in command.Parameters)
            {
                var paramName = parameter.ParameterName;
                var paramValue = "";

                // Both a .NET null and DBNull render as an unquoted NULL literal.
                if (parameter.Value == null || parameter.Value == DBNull.Value)
                {
                    paramValue = "NULL";
                }
                else if (parameter.DbType == DbType.String ||
                         parameter.DbType == DbType.Date ||
                         parameter.DbType == DbType.DateTime ||
                         parameter.DbType == DbType.AnsiString)
                {
                    // String and date types are quoted and embedded quotes are doubled, so O'Neil
                    // renders as 'O''Neil'; every other DbType falls through to an unquoted
                    // ToString.
                    paramValue = "'" + parameter.Value.ToString().Replace("'", "''") + "'";
                }
                else
                {
                    paramValue = parameter.Value.ToString();
                }

                // String.Replace substitutes every occurrence of the name in the text.
                sqlText = sqlText.Replace(paramName, paramValue);
            }
            return sqlText;
        }

        /// <summary>
		/// get cihiPatientId
		/// </summary>
		public static String GetCIHI_PatientID(long patientID, long institution)
        {
            // A zero for either ID skips the query and returns an empty string.
            if (patientID == 0 || institution == 0) { return ""; }

            String lsSQL = " select cihiPatientID " +
                           " from CPI_IRRS " +
                           " where RecordID = @pID " +
                           " and InstitutionNumber = @inst ";

            using (SqlCommand lcmdSql = new SqlCommand(lsSQL))
            {
                lcmdSql.Parameters.Add(new SqlParameter("@pID", patientID));
                lcmdSql.Parameters.Add(new SqlParameter("@inst", institution));

                // ExecuteScalar yields the first column of the first row; no row gives null, which
                // maps to "", and a DBNull value also becomes "" through DBNull.ToString.
                Object loObj = cDataAccess.GetInstance().ExecuteScalar(lcmdSql);
                if (loObj == null) { return ""; }
                return loObj.ToString();
            }
        } // method

        /// <summary>
        /// get first assessment of encounter
        /// </summary>
        /// <param name="linkID"></param>
        /// <returns></returns>
        public static long GetFirstAssessmentRecordID(long linkID)
        {
            // A zero link returns 0, the same value used for "not found".
            if (linkID == 0) { return 0; }

            // The left join with isnull(..., 0) lets records without an IRRS_SecA row still match
            // the first type list, while the two sub-type branches need a matching SecA value.
            // There is no ORDER BY, so when several records qualify the row returned depends on
            // the server.
            String lsSQL = "select r.RecordID " +
                           " from VH_Record r " +
                           " left join IRRS_SecA isa on r.RecordID = isa.RecordID " +
                           " where r.AppType = 700000 " +
                           " and (r.AssessmentType in (330000, 330001) " +
                           "      or (r.AssessmentType = 330005 and isnull(isa.DischAssessType, 0) = 330023) " +
                           "      or (r.AssessmentType = 330006 and isnull(isa.DischTrackType, 0) = 330033)) " +
                           " and r.LinkID = @lID ";

            using (SqlCommand lcmdSql = new SqlCommand(lsSQL))
            {
                lcmdSql.Parameters.Add(new SqlParameter("@lID", linkID));

                Object loObj = cDataAccess.GetInstance().ExecuteScalar(lcmdSql);
                if (loObj == null) { return 0; }

                // The scalar is turned into text and parsed with ParseLong.
                return cCommonMethods.ParseLong(loObj.ToString());
            }
        }

        /// <summary>
        /// get discharge/tracking assessment of encounter before return date
        /// </summary>
        /// <param name="linkID"></param>
        /// <param name="returnDate"></param>
        /// <returns></returns>
        public static long GetDisch_TrackAssessmentRecordID(long linkID, string returnDate)
        {
            // A zero link or an invalid returnDate returns 0 without querying.
            if (linkID == 0 || !cCommonMethods.IsDate(returnDate)) { return 0; }

            // Sorting by VisitDate descending with top 1 picks the latest discharge or tracking
            // visit strictly before returnDate; a visit on that same date is excluded.
            String lsSQL = "select top 1 r.RecordID " +
                           " from VH_Record r " +
                           " inner join VH_Visit v on r.RecordID = v.RecordID " +
                           " where r.AppType = 700000 " +
                           " and r.AssessmentType in (330005, 330006) " +
                           " and r.LinkID = @lID " +
                           " and v.VisitDate < @rDate " +
                           " order by v.VisitDate desc ";

            using (SqlCommand lcmdSql = new SqlCommand(lsSQL))
            {
                lcmdSql.Parameters.Add(new SqlParameter("@lID", linkID));
                lcmdSql.Parameters.Add(new SqlParameter("@rDate", returnDate));

                Object loObj = cDataAccess.GetInstance().ExecuteScalar(lcmdSql);
                if (loObj == null) { return 0; }

                return cCommonMethods.ParseLong(loObj.ToString());
            }
        }

        /// <summary>
        /// get return after discharge assessment of encounter after the discharge date
        /// </summary>
        /// <param name="linkID"></param>
        /// <param name="dID"></param>
        /// <returns></returns>
        public static long GetReturn_AfterDischargeRecordID(long linkID, long dID)
        {
            if (linkID == 0 || dID == 0) { return 0; }

            // The subquery takes the visit date of record dID and keeps only return records
            // visited strictly later. If dID has no visit row the subquery is null, no row
            // qualifies and the method returns 0.
            String lsSQL = "select top 1 r.RecordID " +
                           " from VH_Record r " +
                           " inner join VH_Visit v on r.RecordID = v.RecordID " +
                           " where r.AppType = 700000 " +
                           " and r.AssessmentType = 330003 " +
                           " and r.LinkID = @lID " +
                           " and v.VisitDate > (select VisitDate from VH_Visit where RecordID = @dID) ";

            using (SqlCommand lcmdSql = new SqlCommand(lsSQL))
            {
                lcmdSql.Parameters.Add(new SqlParameter("@lID", linkID));
                lcmdSql.Parameters.Add(new SqlParameter("@dID", dID));

                Object loObj = cDataAccess.GetInstance().ExecuteScalar(lcmdSql);
                if (loObj == null) { return 0; }

                return cCommonMethods.ParseLong(loObj.ToString());
            }
        }

        /// <summary>
        /// get the record ID of discharge/tracking where the assessment date of the Return/Follow up is
        /// between the discharge assessment date and the return date
        /// </summary>
        /// <param name="linkID"></param>
        /// <param name="recordID"></param>
        /// <param name="returnDate"></param>
        /// <returns></returns>
        public static long CheckReturnDate_TrackAssessmentRecordID(long linkID, long recordID, string returnDate)
        {
            // recordID is not checked; a value of 0 just excludes nothing.
            if (linkID == 0 || !cCommonMethods.IsDate(returnDate)) { return 0; }

            // The window starts at SecA.A12 when it holds a value and at AdmitDate otherwise, must
            // begin before rDate, and must end with a DischargeDate after rDate, so rDate falls
            // strictly inside the stay. Only records with IsDelete = 0 other than recordID are
            // considered.
            String lsSQL = "select top 1 r.RecordID " +
                           " from VH_Record r " +
                           " inner join VH_Visit v on r.RecordID = v.RecordID " +
                           " inner join IRRS_SecA sa on r.RecordID = sa.RecordID " +
                           " where " +
                           " r.IsDelete = 0 " +
                           " and r.AppType = 700000 " +
                           " and r.AssessmentType in (330005, 330006) " +
                           " and r.LinkID = @lID " +
                           " and r.RecordID <> @rID " +
                           " and ((len(isnull(sa.A12, '')) = 0 and v.AdmitDate < @rDate) " +
                           " or (len(isnull(sa.A12, '')) > 0 and sa.A12 < @rDate)) " +
                           " and v.DischargeDate > @rDate ";

            using (SqlCommand lcmdSql = new SqlCommand(lsSQL))
            {
                lcmdSql.Parameters.Add(new SqlParameter("@lID", linkID));
                lcmdSql.Parameters.Add(new SqlParameter("@rID", recordID));
                lcmdSql.Parameters.Add(new SqlParameter("@rDate", returnDate));

                Object loObj = cDataAccess.GetInstance().ExecuteScalar(lcmdSql);
                if (loObj == null) { return 0; }

                return cCommonMethods.ParseLong(loObj.ToString());
            }
        }
        /// <summary>
        /// Returns [RecordID, cihiEncounterID, cihiReferralID] from the latest qualifying visit
        /// before dischDate; AssessmentType and VisitDate are selected but not returned. Every path
        /// returns exactly three items, so callers can index 0 to 2.
        /// </summary>
        public static List<string> GetParentEncounterInfo(long linkID, string dischDate)
        {
            if (linkID == 0 || !cCommonMethods.IsDate(dischDate)) { return new List<string> { "", "", "" }; }

            String lsSQL = "select top 1 r.RecordID, iv.cihiEncounterID, iv.cihiReferralID, r.AssessmentType, v.VisitDate " +
                           " from VH_Record r " +
                           " inner join VH_Visit v on r.RecordID = v.RecordID " +
                           " inner join IRRS_SecA isa on r.RecordID = isa.RecordID " +
                           " inner join IRRS_Visit iv on r.RecordID = iv.RecordID " +
                           " where r.AppType = 700000 " +
                           " and (r.AssessmentType in (330000, 330001, 330003) " +
                           " or (r.AssessmentType = 330005 and isnull(isa.DischAssessType, 0) = 330022) " +
                           " or (r.AssessmentType = 330006 and isnull(isa.DischTrackType, 0) = 330032)) " +
                           " and r.LinkID = @lID " +
                           " and v.VisitDate < @rDate " +
                           " order by v.VisitDate desc ";

            using (SqlCommand lcmdSql = new SqlCommand(lsSQL))
            {
                lcmdSql.Parameters.Add(new SqlParameter("@lID", linkID));
                lcmdSql.Parameters.Add(new SqlParameter("@rDate", dischDate));

                using (DataSet loDs = cDataAccess.GetInstance().RetrieveStatement(lcmdSql))
                {
                    // A null DataSet or an empty first table gives the same three empty strings as
                    // the guard above.
                    if (loDs == null || loDs.Tables[0].Rows.Count == 0) { return new List<string> { "", "", "" }; }
                    else { return new List<string> { loDs.Tables[0].Rows[0][0].ToString(), loDs.Tables[0].Rows[0][1].ToString(), loDs.Tables[0].Rows[0][2].ToString() }; }
                }
            }

        }

		/// <summary>
		/// Returns the latest discharge date for the same chart number and link on or before the
		/// current record's FK700113 date, or an empty string.
		/// </summary>
		public static string GetMostRecentDischargeDate_ForSameLink(IModule module)
		{
			string ChartNumber = cCommonMethods.GetFieldElement(module, "FK700305", 1).ValidateValue;
			string LinkID = cCommonMethods.GetFieldElement(module, "FK700103", 1).ValidateValue;
			// Without a chart number or link there is nothing to match on, so no query runs.
			if (ChartNumber.Length <= 0 || LinkID.Length <= 0)
			{
				return string.Empty;
			}

			string CurrentARD = "";

			// When the field is missing, CurrentARD stays "" and fails the date check below.
			if (module.Fields.FieldExists("FK700113"))
				CurrentARD = cCommonMethods.GetFieldElement(module, "FK700113", 1).ValidateValue;

			if (!cCommonMethods.IsDate(CurrentARD))
			{
				return string.Empty;
			}

			// The date test here is inclusive (<=), so a discharge on the current date counts.
			const string sql = @"
select top 1 v.DischargeDate
from VH_Record r
inner join VH_Visit v on r.RecordID = v.RecordID
where r.AppType = 700000
  and r.AssessmentType in (330005, 330006)
  and r.ChartNumber = @ChartNumber
  and r.LinkID = @LinkID
  and v.DischargeDate <= @CurrentARD
order by v.DischargeDate desc";

			using (SqlCommand cmd = new SqlCommand(sql))
			{
				cmd.Parameters.Add(new SqlParameter("@ChartNumber", ChartNumber));
				cmd.Parameters.Add(new SqlParameter("@LinkID", LinkID));
				cmd.Parameters.Add(new SqlParameter("@CurrentARD", CurrentARD));
				object result = cDataAccess.GetInstance().ExecuteScalar(cmd);
				// No row and a DBNull result both give an empty string.
				return result?.ToString() ?? string.Empty;
			}
		}

		/// <summary>
		/// Counts earlier records of types 330000, 330001 or 330003 in the same encounter that have
		/// no discharge or tracking record (330005 or 330006) visited after them, and returns true
		/// only when that count is zero.
		/// </summary>
		public static bool PreviousFAorRA_HasDischargeInEncounter(IModule module)
		{
			int encounterId;
			// An encounter ID that cannot be parsed or is not positive returns true without
			// querying.
			if (!int.TryParse(cCommonMethods.GetFieldSystemValue(cCommonMethods.GetFieldElement(module, "FK700108", 1)), out encounterId) || encounterId <= 0)
			{
				return true;
			}
			// The current record is left out of the prior set, so it is never counted as missing a
			// discharge.
			int currentRecordId = cCommonMethods.ParseInteger(module.ModuleDataAccess.RecordKey);

			// For each prior record, the correlated subquery finds the first later discharge or
			// tracking record, and a null there means none exists. Example: two prior records
			// where only one is followed by a discharge give a count of 1, and the method returns
			// false.
			const string sql = @"
select count(*) as MissingDischargeCount
from
(
    select rPrev.RecordID,
           (
               select top 1 rNext.RecordID
               from VH_Record rNext
               inner join VH_Visit vNext on rNext.RecordID = vNext.RecordID
               where rNext.EnctrID = @EnctrID
                 and rNext.AssessmentType in (330005, 330006)
                 and vNext.VisitDate > vPrev.VisitDate
               order by vNext.VisitDate
           ) as DischargeRecordID
    from VH_Record rPrev
    inner join VH_Visit vPrev on rPrev.RecordID = vPrev.RecordID
    where rPrev.EnctrID = @EnctrID
      and rPrev.RecordID <> @CurrentRecordID
      and rPrev.AssessmentType in (330000, 330001, 330003)
) q
where q.DischargeRecordID is null;
";

			using (SqlCommand cmd = new SqlCommand(sql))
			{
				cmd.Parameters.Add(new SqlParameter("@EnctrID", encounterId));
				cmd.Parameters.Add(new SqlParameter("@CurrentRecordID", currentRecordId));

				object scalarValue = cDataAccess.GetInstance().ExecuteScalar(cmd);
				// A null or DBNull scalar is passed to ParseInteger as null.
				int missingDischargeCount = cCommonMethods.ParseInteger(scalarValue == null || scalarValue == DBNull.Value ? null : scalarValue.ToString());
				return missingDischargeCount == 0;
			}
		}

	}
}
