/*
 * Builds and runs ad hoc SQL Server queries against LOCK_Record for records that pass a status,
 * care-group, institution and admit-date filter. Check answers whether any matching record is
 * locked, and List returns who holds those locks. In each of the three IBatchCheck classes, Check
 * and List guard their inputs and run CheckSQL or ListSQL. Each of those puts its own select list
 * in front of the shared join-and-where text from SQLClause. The first two classes build identical
 * text: status 4015/4003, care group 'ED', and a diagnosis subquery for CareType "B-E-O". The
 * third uses 4012/4002 and picks the care-group rule by CareType.
 */
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

#region 20.2__028


namespace LORLANIX.Utility
{
	/// <summary>
	/// Matches non-profile records with status values 4015 and 4003 whose visit maps to care group
	/// 'ED', narrowed further by a diagnosis subquery when CareType is "B-E-O". The class has no
	/// fields, so one instance can serve any number of calls.
	/// </summary>
	class cBatchCheckCorrectCIHI_NACRS1 : IBatchCheck
	{
        public cBatchCheckCorrectCIHI_NACRS1()
        {
        }

        /// <summary>
        /// Returns true when CheckSQL's query yields at least one lock row. False means either no
        /// match or a null module, settings or CoreControlDetail, and the caller cannot tell these
        /// apart. Only the row count is used, and the using block disposes the DataSet before
        /// returning.
        /// </summary>
        public bool Check(IModule module, IFileSettings fileSettings)
        {
            if (fileSettings == null || module == null || module.CoreController.CoreControlDetail == null)
            {
                return false;
            }
            using (DataSet DS = cDataAccess.GetInstance().RetrieveStatement(CheckSQL(fileSettings, module)))
            {
                if (DS == null || DS.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns ListSQL's DataSet as produced, with one row per matching lock holding [User] and
        /// [State], or null on the same missing inputs that make Check return false. The DataSet is
        /// not disposed here.
        /// </summary>
        public System.Data.DataSet List(IModule module, IFileSettings fileSettings)
        {
            if (fileSettings == null || module == null || module.CoreController.CoreControlDetail == null)
            {
                return null;
            }
            return cDataAccess.GetInstance().RetrieveStatement(ListSQL(fileSettings, module));
        }

        /// <summary>
        /// Selects only l.[State] because Check counts rows. The from clause must define alias l,
        /// since every join and condition in SQLClause refers to it.
        /// </summary>
        private static ICommand CheckSQL(IFileSettings fileSettings, IModule module)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select l.[State] from [dbo].[LOCK_Record] l with (nolock) ");
            sql.Append(SQLClause(fileSettings, module));
            return new LORLANIX.DataAccess.cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }

        /// <summary>
        /// [User] is 'UserName: UserDescription' with nulls turned into empty strings, so user name
        /// 'abc' with no description gives 'abc: '. [State] is 'Edit' for lock state 3 and 'Read'
        /// for any other value, null included. The inner join on p.RecordID comes after a left
        /// join, so a lock without both a profile and an authentication row drops out of the list
        /// even though Check still counts it.
        /// </summary>
        private static ICommand ListSQL(IFileSettings fileSettings, IModule module)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" select isnull(a.UserName, '') + ': ' + isnull(p.UserDescription, '') as [User], (case when State = 3 then 'Edit' else 'Read' end) as [State] ");
            sql.Append(" from [dbo].[LOCK_Record] l with (nolock) left join USER_Profile p with (nolock) on l.UserID = p.RecordID inner join USER_Authenticate a with (nolock) on p.RecordID = a.RecordID ");
            sql.Append(SQLClause(fileSettings, module));
            return new LORLANIX.DataAccess.cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }

        /// <summary>
        /// Returned text begins with join clauses, so it is valid only after a from clause that
        /// defines alias l. The inner joins require each lock to have a record, status and visit
        /// row, and a CPI_Record row for the record's patient. The where clause keeps locks of
        /// AppType 30000 on records of AppType 30000 whose IsProfile is null or 0.
        /// </summary>
        private static string SQLClause(IFileSettings fileSettings, IModule module)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" inner join VH_Record r with (nolock) on l.RecordID = r.RecordID inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            // m is left-joined, but the later m.AmCareGroup = 'ED' test fails when m is null, so a
            // visit without a matching LU_MISCodes row is excluded.
            sql.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            sql.Append(" where l.[AppType] = 30000 and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sql.Append(" and s.IsCorrect = 4015 ");
            sql.Append(" and s.IsFileCreate = 4003 ");
            // Passes when IsLiteSubmit is null, 0 or 4552; any other value drops the record.
            sql.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sql.Append(" and m.AmCareGroup = 'ED' ");
            sql.Append(" and v.InstitutionNumber = ");
            // FormatNumber writes a numeric InstitutionDisplay as a bare integer and passes
            // anything else through FormatVarchar.
            sql.Append(FormatNumber(fileSettings[eFileSetting.InstitutionDisplay]));
            // between is inclusive at both ends, so visits admitted exactly on DateFrom or DateTo
            // are kept.
            sql.Append(" and v.AdmitDate between ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            // String == is ordinal and case-sensitive, so only the exact value "B-E-O" adds the
            // subquery. Null or any other CareType leaves just the ED filter.
            if (fileSettings[eFileSetting.CareType] == "B-E-O")
                    {
                // The subquery repeats the outer status, care-group, institution and date tests on
                // a second set of aliases. It is tied to the outer row by r.RecordID = er.RecordID
                // at its end, so it asks whether that same record has a qualifying diagnosis.
                sql.Append(" and exists (select er.RecordID ");
                sql.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                        sql.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sql.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sql.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sql.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sql.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                        sql.Append(" and es.IsCorrect = 4015 ");
                        sql.Append(" and es.IsFileCreate = 4003 ");
                        sql.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                        sql.Append(" and em.AmCareGroup = 'ED' ");
                        sql.Append(" and ev.InstitutionNumber = ");
                        sql.Append(FormatNumber(fileSettings[eFileSetting.InstitutionDisplay]));
                        sql.Append(" and ev.AdmitDate between ");
                        sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
                        sql.Append(" and ");
                        sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
                // A diagnosis qualifies when the first four characters of its ICD ValidateCode are
                // one of the six listed values and its prefix lookup is absent or not 'Q'. The ICD
                // test sits in the where clause, so a record with no NACRS_Diagnosis row fails it
                // despite the left joins.
                sql.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                sql.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q') and r.RecordID = er.RecordID) ");
            }
            return sql.ToString();
        }

        /// <summary>
        /// NumberStyles.Integer with the invariant culture allows surrounding whitespace and a
        /// leading sign, so " 0123 " becomes 123 and "-7" stays -7. Null, empty or non-numeric
        /// text, or a value outside the long range, falls back to FormatVarchar.
        /// </summary>
        private static string FormatNumber(string value)
        {
            long number;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return cCommonMethods.FormatVarchar(value);
        }
    }

    /// <summary>
    /// Builds the same SQL text as cBatchCheckCorrectCIHI_NACRS1, so for equal settings both
    /// classes return the same lock rows. A filter change made in one class is not seen by the
    /// other.
    /// </summary>
    class cBatchCheckCorrectCIHI_NACRS2 : IBatchCheck
    {
        public cBatchCheckCorrectCIHI_NACRS2()
        {
        }

        /// <summary>
        /// True only when at least one lock row matches. False for no rows and for a null module,
        /// settings or CoreControlDetail alike.
        /// </summary>
        public bool Check(IModule module, IFileSettings fileSettings)
        {
            if (fileSettings == null || module == null || module.CoreController.CoreControlDetail == null)
            {
                return false;
            }
            using (DataSet DS = cDataAccess.GetInstance().RetrieveStatement(CheckSQL(fileSettings, module)))
            {
                if (DS == null || DS.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns null on missing inputs; otherwise returns the undisposed DataSet from ListSQL.
        /// </summary>
        public System.Data.DataSet List(IModule module, IFileSettings fileSettings)
        {
            if (fileSettings == null || module == null || module.CoreController.CoreControlDetail == null)
            {
                return null;
            }
            return cDataAccess.GetInstance().RetrieveStatement(ListSQL(fileSettings, module));
        }

        /// <summary>
        /// Only the row count of this query matters to Check.
        /// </summary>
        private static ICommand CheckSQL(IFileSettings fileSettings, IModule module)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select l.[State] from [dbo].[LOCK_Record] l with (nolock) ");
            sql.Append(SQLClause(fileSettings, module));
            return new LORLANIX.DataAccess.cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }

        /// <summary>
        /// State 3 maps to 'Edit' and every other value to 'Read'. Locks whose user has no profile
        /// and authentication row are absent here.
        /// </summary>
        private static ICommand ListSQL(IFileSettings fileSettings, IModule module)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" select isnull(a.UserName, '') + ': ' + isnull(p.UserDescription, '') as [User], (case when State = 3 then 'Edit' else 'Read' end) as [State] ");
            sql.Append(" from [dbo].[LOCK_Record] l with (nolock) left join USER_Profile p with (nolock) on l.UserID = p.RecordID inner join USER_Authenticate a with (nolock) on p.RecordID = a.RecordID ");
            sql.Append(SQLClause(fileSettings, module));
            return new LORLANIX.DataAccess.cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }

        /// <summary>
        /// Must follow a from clause with alias l. Keeps AppType 30000 non-profile records with
        /// status 4015/4003, IsLiteSubmit null, 0 or 4552, and care group 'ED'.
        /// </summary>
        private static string SQLClause(IFileSettings fileSettings, IModule module)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" inner join VH_Record r with (nolock) on l.RecordID = r.RecordID inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            sql.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            sql.Append(" where l.[AppType] = 30000 and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sql.Append(" and s.IsCorrect = 4015 ");
            sql.Append(" and s.IsFileCreate = 4003 ");
            sql.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sql.Append(" and m.AmCareGroup = 'ED' ");
            sql.Append(" and v.InstitutionNumber = ");
            sql.Append(FormatNumber(fileSettings[eFileSetting.InstitutionDisplay]));
            sql.Append(" and v.AdmitDate between ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            // Only the exact, case-sensitive "B-E-O" adds the subquery; null matches nothing.
            if (fileSettings[eFileSetting.CareType] == "B-E-O")
            {
                sql.Append(" and exists (select er.RecordID ");
                sql.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sql.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sql.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sql.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sql.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sql.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                sql.Append(" and es.IsCorrect = 4015 ");
                sql.Append(" and es.IsFileCreate = 4003 ");
                sql.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sql.Append(" and em.AmCareGroup = 'ED' ");
                sql.Append(" and ev.InstitutionNumber = ");
                sql.Append(FormatNumber(fileSettings[eFileSetting.InstitutionDisplay]));
                sql.Append(" and ev.AdmitDate between ");
                sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
                sql.Append(" and ");
                sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
                sql.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                // The closing r.RecordID = er.RecordID correlates the subquery to the outer
                // record. A qualifying diagnosis needs an ICD code starting with one of the listed
                // values and a prefix that is missing or not 'Q'.
                sql.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q') and r.RecordID = er.RecordID) ");
            }
            return sql.ToString();
        }

        /// <summary>
        /// Example: "42" is written as 42. Text that is not a long, such as "A42", goes through
        /// FormatVarchar.
        /// </summary>
        private static string FormatNumber(string value)
        {
            long number;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return cCommonMethods.FormatVarchar(value);
        }
    }

    /// <summary>
    /// Uses status values 4012 and 4002 instead of 4015 and 4003. The care-group rule comes from a
    /// CareType switch instead of a fixed 'ED'.
    /// </summary>
    class cBatchCheckCorrectCIHI_NACRS3 : IBatchCheck
    {
        public cBatchCheckCorrectCIHI_NACRS3()
        {
        }

        /// <summary>
        /// True when at least one lock row matches. False for no rows or missing inputs.
        /// </summary>
        public bool Check(IModule module, IFileSettings fileSettings)
        {
            if (fileSettings == null || module == null || module.CoreController.CoreControlDetail == null)
            {
                return false;
            }
            using (DataSet DS = cDataAccess.GetInstance().RetrieveStatement(CheckSQL(fileSettings, module)))
            {
                if (DS == null || DS.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Null on missing inputs; otherwise the caller gets the DataSet from ListSQL.
        /// </summary>
        public System.Data.DataSet List(IModule module, IFileSettings fileSettings)
        {
            if (fileSettings == null || module == null || module.CoreController.CoreControlDetail == null)
            {
                return null;
            }
            return cDataAccess.GetInstance().RetrieveStatement(ListSQL(fileSettings, module));
        }

        private static ICommand CheckSQL(IFileSettings fileSettings, IModule module)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select l.[State] from [dbo].[LOCK_Record] l with (nolock) ");
            sql.Append(SQLClause(fileSettings, module));
            return new LORLANIX.DataAccess.cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }

        /// <summary>
        /// Same [User] and [State] columns as the other classes, with 'Edit' only for state 3.
        /// </summary>
        private static ICommand ListSQL(IFileSettings fileSettings, IModule module)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" select isnull(a.UserName, '') + ': ' + isnull(p.UserDescription, '') as [User], (case when State = 3 then 'Edit' else 'Read' end) as [State] ");
            sql.Append(" from [dbo].[LOCK_Record] l with (nolock) left join USER_Profile p with (nolock) on l.UserID = p.RecordID inner join USER_Authenticate a with (nolock) on p.RecordID = a.RecordID ");
            sql.Append(SQLClause(fileSettings, module));
            return new LORLANIX.DataAccess.cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }

        /// <summary>
        /// The base where clause has no AmCareGroup test. With a CareType outside the four cases,
        /// every care group is kept, including visits without a LU_MISCodes match.
        /// </summary>
        private static string SQLClause(IFileSettings fileSettings, IModule module)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" inner join VH_Record r with (nolock) on l.RecordID = r.RecordID inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            sql.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            sql.Append(" where l.[AppType] = 30000 and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sql.Append(" and s.IsCorrect = 4012 ");
            sql.Append(" and s.IsFileCreate = 4002 ");
            sql.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sql.Append(" and v.InstitutionNumber = ");
            sql.Append(FormatNumber(fileSettings[eFileSetting.InstitutionDisplay]));
            sql.Append(" and v.AdmitDate between ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            // Case labels match exactly and case-sensitively, and a null CareType matches none of
            // them. "B-C" excludes ED and DS, "B-D" keeps DS, "B-E" keeps ED, and "B-E-O" keeps ED
            // and adds the diagnosis subquery.
            switch (fileSettings[eFileSetting.CareType])
            {
                case "B-C":
                    // not in also fails for a null AmCareGroup, so under "B-C" a visit with no
                    // LU_MISCodes match is excluded, just as under the equality cases.
                    sql.Append(" and m.AmCareGroup not in ('ED', 'DS') ");
                    break;

                case "B-D":
                    sql.Append(" and m.AmCareGroup = 'DS' ");
                    break;

                case "B-E":
                    sql.Append(" and m.AmCareGroup = 'ED' ");
                    break;

                case "B-E-O":
                    sql.Append(" and m.AmCareGroup = 'ED' ");
                    sql.Append(" and exists (select er.RecordID ");
                    sql.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                    sql.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                    sql.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                    sql.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                    sql.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                    sql.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                    // The subquery uses 4012 and 4002 so its correlated record meets this class's
                    // outer status filter.
                    sql.Append(" and es.IsCorrect = 4012 ");
                    sql.Append(" and es.IsFileCreate = 4002 ");
                    sql.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                    sql.Append(" and em.AmCareGroup = 'ED' ");
                    sql.Append(" and ev.InstitutionNumber = ");
                    sql.Append(FormatNumber(fileSettings[eFileSetting.InstitutionDisplay]));
                    sql.Append(" and ev.AdmitDate between ");
                    sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
                    sql.Append(" and ");
                    sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
                    // The ICD test in the where clause means a record needs at least one
                    // NACRS_Diagnosis row with a listed code prefix. A 'Q' prefix lookup
                    // disqualifies that diagnosis.
                    sql.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                    sql.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q') and r.RecordID = er.RecordID) ");
                    break;
            }
            return sql.ToString();
        }

        /// <summary>
        /// A parseable long is written back in invariant form; anything else goes through
        /// FormatVarchar.
        /// </summary>
        private static string FormatNumber(string value)
        {
            long number;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return cCommonMethods.FormatVarchar(value);
        }
    }
}
#endregion
