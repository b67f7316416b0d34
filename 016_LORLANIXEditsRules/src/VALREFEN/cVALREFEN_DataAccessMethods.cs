/*
 * Static query helpers that read VH and VALREFEN record data for edit rules. Each builds a SQL
 * command with the IDs as parameters and runs it through the shared cDataAccess instance.
 * Existence checks return true when the query yields a row, seen either as a non-empty DataSet or
 * as a non-null scalar. Value lookups return the first column of the first row as a string, or an
 * empty string when nothing comes back. Several methods return false or empty for a non-positive
 * ID without querying, and none keeps state of its own.
 */
using Microsoft.Data.SqlClient;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using System.Data;

namespace LORLANIX.EditsRules.VALREFEN
{
    public static class cVALREFEN_DataAccessMethods
    {
        public static bool CorrespondingAssessmentFileCreate(eModuleID moduleID, long linkID, long recordID)
        {
            if (linkID <= 0 || recordID <= 0)
            {
                return false;
            }

            SqlCommand command = new SqlCommand("select r.RecordID from VH_Record r inner join VH_Status s on r.RecordID = s.RecordID where (r.IsDelete is null or r.IsDelete = 0) and AppID not in (100003, 100004) and s.IsFileCreate = 9972 and r.LinkID = @lID and r.RecordID <> @rID and r.AppID < @aID");
            command.Parameters.Add(new SqlParameter("@lID", linkID));
            command.Parameters.Add(new SqlParameter("@rID", recordID));
            // The module enum's integer value bounds AppID, so only records from modules numbered
            // below this one can match.
            command.Parameters.Add(new SqlParameter("@aID", (int)moduleID));

            using (DataSet outds = cDataAccess.GetInstance().RetrieveStatement(command))
            {

                // A null DataSet and an empty first table both count as no match; the using block
                // disposes the DataSet before true is returned.
                if (outds == null || outds.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same query shape as CorrespondingAssessmentFileCreate, but it matches status rows with
        /// IsFileCreate 9971 and IsValid 9953.
        /// </summary>
        public static bool CorrespondingAssessmentInValid(eModuleID moduleID, long linkID, long recordID)
        {
            if (linkID <= 0 || recordID <= 0)
            {
                return false;
            }

            SqlCommand command = new SqlCommand("select r.RecordID from VH_Record r inner join VH_Status s on r.RecordID = s.RecordID where (r.IsDelete is null or r.IsDelete = 0) and AppID not in (100003, 100004) and s.IsFileCreate = 9971 and s.IsValid = 9953 and r.LinkID = @lID and r.RecordID <> @rID and r.AppID < @aID");
            command.Parameters.Add(new SqlParameter("@lID", linkID));
            command.Parameters.Add(new SqlParameter("@rID", recordID));
            command.Parameters.Add(new SqlParameter("@aID", (int)moduleID));


            using (DataSet outds = cDataAccess.GetInstance().RetrieveStatement(command))
            {

                if (outds == null || outds.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the administrative row's ValidateValue for linkID as a string. There is no
        /// positive-ID guard, and a null scalar gives an empty string.
        /// </summary>
        public static string GetAdmissionClassValue(long linkID)
        {
            SqlCommand command = new SqlCommand("select a.ValidateValue from VALREFEN_Administrative a left join LU_Lookups l on a.RecordID = l.RecordID where l.RecordID = @lID ");
            command.Parameters.Add(new SqlParameter("@lID", linkID));

            object value = cDataAccess.GetInstance().ExecuteScalar(command);

            if (value == null)
                return "";
            else
                return value.ToString();
        }

        /// <summary>
        /// Reads one column, named at run time, from a table also named at run time, taking the row
        /// whose RecordID equals linkID.
        /// </summary>
        public static string CheckRehabAdmitValue(string fieldName, string tableName, long linkID)
        {
            // Identifiers cannot be parameters, so the names are bracket-quoted with each ']'
            // doubled; a null name becomes empty brackets through the null-conditional call.
            string sqlStatement = $"select [{fieldName?.Replace("]", "]]")}] from [{tableName?.Replace("]", "]]")}] where RecordID = @lID ";
            cCommand command = new cCommand(eCommandType.ParameterizedQuery, sqlStatement);
            // The ID is bound through the cCommand wrapper as Int64, unlike the SqlCommand-based
            // methods in this class.
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));

            object value = cDataAccess.GetInstance().ExecuteScalar(command);

            if (value == null)
                return "";
            else
                return value.ToString();

        }

        /// <summary>
        /// Like CheckRehabAdmitValue, but the row is found through the AssessmentType 9002
        /// VH_Record under linkID, except for VALREFEN_ClientInfo, which is read directly by
        /// RecordID.
        /// </summary>
        public static string CheckRehabDischValue(string fieldName, string tableName, long linkID)
        {
            // The subquery is compared with '=', so it must return at most one RecordID for each
            // LinkID, or SQL Server rejects the statement.
            string sqlStatement = $"select [{fieldName?.Replace("]", "]]")}] from [{tableName?.Replace("]", "]]")}] where RecordID  = (select RecordID from [VH_Record] where AssessmentType = 9002 and LinkID = @lID) ";

            // The comparison is exact and case-sensitive, so only this precise table name takes
            // the direct lookup.
            if(tableName == "VALREFEN_ClientInfo")
            {
                sqlStatement = $"select [{fieldName?.Replace("]", "]]")}] from [{tableName}] where RecordID = @lID ";
            }


            cCommand command = new cCommand(eCommandType.ParameterizedQuery, sqlStatement);
            command.Parameters.Include(new cParameter("@lID", DbType.Int64, 0, linkID));

            object value = cDataAccess.GetInstance().ExecuteScalar(command);

            if (value == null)
                return "";
            else
                return value.ToString();
        }

        /// <summary>
        /// Counts diagnosis rows with the given code, excluding Type 9551 and 9552, on records of
        /// the chosen assessment type under linkID, and returns the count as a string. A
        /// non-positive linkID returns an empty string.
        /// </summary>
        public static string CheckDupDiagICD_OtherAssessment(string recType, long linkID, string diagnosisCode)
        {
            if (linkID > 0)
            {
                // recType 'AA' selects assessment type 9002; any other value, including null,
                // selects 9001.
                string aType = "9001";
                if (recType == "AA")
                {
                    aType = "9002";
                }

                SqlCommand command = new SqlCommand(" select count(*) from VH_Record v " +
                " inner join dbo.VALREFEN_Diagnosis d on v.RecordID = d.RecordID where v.AssessmentType = @aT and LinkID = @lID " +
                " and d.[Code]= @dC " +
                " and d.[Type] not in (9551, 9552)");
                command.Parameters.Add(new SqlParameter("@dC", diagnosisCode));
                command.Parameters.Add(new SqlParameter("@aT", aType));
                command.Parameters.Add(new SqlParameter("@lID", linkID));

                // count(*) always returns one row, so whenever the query runs the result is a
                // number such as "0".
                object value = cDataAccess.GetInstance().ExecuteScalar(command);

                if (value == null)
                    return "";
                else
                    return value.ToString();
            }

            return "";
        }

        /// <summary>
        /// True when a record with AssessmentType 9002 under this LinkID has an administrative row
        /// with AdmitClass 9331; a non-positive linkID returns false.
        /// </summary>
        public static bool CheckRehabDischargeRecordExists_19A_Admission(long linkID)
        {
            if (linkID > 0)
            {
                SqlCommand command = new SqlCommand(@"
            SELECT v.LinkID, a.AdmitClass
            FROM VH_Record v
            INNER JOIN dbo.VALREFEN_Administrative a
            on v.RecordID = a.RecordID
            WHERE v.LinkID = @linkID
                AND v.AssessmentType = '9002'
                AND a.AdmitClass = '9331';");
                // linkID is sent as a 32-bit Int parameter, so its value must fit the int range
                // when the command runs.
                command.Parameters.Add("@LinkID", System.Data.SqlDbType.Int).Value = linkID;

                // ExecuteScalar gives the first column of the first row, here v.LinkID, so any
                // matching row produces a non-null value and true.
                object value = cDataAccess.GetInstance().ExecuteScalar(command);

                if (value == null)
                    return false;
                else
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Same pattern as the previous check, but it looks for AdmitClass 9334 on an
        /// AssessmentType 9001 record with the same LinkID.
        /// </summary>
        public static bool CheckRehabAdmissionRecordExists_19A_Discharge(long linkID)
        {
            if (linkID > 0)
            {
                SqlCommand command = new SqlCommand(@"
            SELECT v.LinkID, a.AdmitClass
            FROM VH_Record v
            INNER JOIN dbo.VALREFEN_Administrative a
            on v.RecordID = a.RecordID
            WHERE v.LinkID = @linkID
                AND v.AssessmentType = '9001'
                AND a.AdmitClass = '9334'");
                command.Parameters.Add("@LinkID", System.Data.SqlDbType.Int).Value = linkID;

                object value = cDataAccess.GetInstance().ExecuteScalar(command);

                if (value == null)
                    return false;
                else
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when an AssessmentType 9002 record under linkID has DischReason 9458. Only whether
        /// a row exists matters; the selected columns are not read.
        /// </summary>
        public static bool CheckReasonForDischarge_31_000790(long linkID)
        {
            if (linkID > 0)
            {
                SqlCommand command = new SqlCommand(@"
            SELECT v.LinkID, v.AppID, v.LinkID, a.DischReason
            FROM VH_Record v
            INNER JOIN dbo.VALREFEN_Administrative a
            on v.RecordID = a.RecordID
            WHERE v.LinkID = @linkID
                AND v.AssessmentType = '9002'
                AND a.DischReason = '9458'");
                command.Parameters.Add("@LinkID", System.Data.SqlDbType.Int).Value = linkID;

                object value = cDataAccess.GetInstance().ExecuteScalar(command);

                if (value == null)
                    return false;
                else
                    return true;
            }
            return false;
        }
    }

}
