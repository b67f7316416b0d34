/*
 * Builds and runs ad hoc SQL Server queries against LOCK_Record for records that pass a
 * submission-status filter. Check reports whether any such record is locked, and List returns the
 * lock holders. Each IBatchCheck class guards its inputs in Check and List, then runs CheckSQL or
 * ListSQL, which put their select lists in front of the shared text from SQLClause. Both classes
 * require status values 4011 and 4001 and an IsDelete of null or 0. The first keeps IsLiteSubmit
 * 4550 in care groups CL, OT and DI. The second keeps IsLiteSubmit null, 0 or 4552 in care group
 * 'ED' and adds a diagnosis subquery for CareType "B-E-O".
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

#region 20.3__ical_036

namespace LORLANIX.Utility
{
    /// <summary>
    /// Matches undeleted, non-profile records with status 4011/4001, IsLiteSubmit exactly 4550 and
    /// a care group of CL, OT or DI. CareType plays no part.
    /// </summary>
    class cBatchCheckSubmitCIHI_NACRS0 : IBatchCheck
    {
        public cBatchCheckSubmitCIHI_NACRS0()
        {
        }

        /// <summary>
        /// True when at least one lock row matches. False both for no rows and for a null module,
        /// settings or CoreControlDetail.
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
        /// Returns null on missing inputs. Otherwise returns ListSQL's DataSet without disposing
        /// it.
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
        /// Selects only l.[State]; Check uses just the row count.
        /// </summary>
        private static ICommand CheckSQL(IFileSettings fileSettings, IModule module)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select l.[State] from [dbo].[LOCK_Record] l with (nolock) ");
            sql.Append(SQLClause(fileSettings, module));
            return new LORLANIX.DataAccess.cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }

        /// <summary>
        /// [User] joins user name and description with ': ', turning nulls into empty strings.
        /// [State] is 'Edit' for state 3 and 'Read' otherwise. The inner join on USER_Authenticate
        /// drops locks whose user lacks a profile row.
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
        /// Valid only after a from clause defining alias l. The inner joins require a record,
        /// status, visit and patient row for each lock.
        /// </summary>
        private static string SQLClause(IFileSettings fileSettings, IModule module)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" inner join VH_Record r with (nolock) on l.RecordID = r.RecordID inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            sql.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            sql.Append(" where l.[AppType] = 30000 and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            // Keeps records whose IsDelete is null or 0; any other value drops them.
            sql.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sql.Append(" and s.IsCorrect = 4011 ");
            sql.Append(" and s.IsFileCreate = 4001 ");
            // Plain equality drops rows whose IsLiteSubmit is null, unlike the null-tolerant test
            // in the ED class below.
            sql.Append(" and s.IsLiteSubmit = 4550 ");
            // m is left-joined, but in (...) fails for a null AmCareGroup, so visits without a
            // LU_MISCodes match are excluded.
            sql.Append(" and m.AmCareGroup in ('CL', 'OT', 'DI') ");
            sql.Append(" and v.InstitutionNumber = ");
            sql.Append(FormatNumber(fileSettings[eFileSetting.InstitutionDisplay]));
            // between is inclusive, so admit dates equal to DateFrom or DateTo are kept.
            sql.Append(" and v.AdmitDate between ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            return sql.ToString();
        }

        /// <summary>
        /// Example: " 15 " is written as 15. Null or non-numeric text goes through FormatVarchar.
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
    /// Matches undeleted, non-profile 'ED' records with status 4011/4001 and IsLiteSubmit null, 0
    /// or 4552. A diagnosis subquery is added for CareType "B-E-O".
    /// </summary>
    class cBatchCheckSubmitCIHI_NACRS1 : IBatchCheck
    {
        public cBatchCheckSubmitCIHI_NACRS1()
        {
        }

        /// <summary>
        /// True only when the query returns at least one lock row. Missing inputs also give false.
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
        /// Null on missing inputs; otherwise the undisposed DataSet from ListSQL.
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

        private static ICommand ListSQL(IFileSettings fileSettings, IModule module)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" select isnull(a.UserName, '') + ': ' + isnull(p.UserDescription, '') as [User], (case when State = 3 then 'Edit' else 'Read' end) as [State] ");
            sql.Append(" from [dbo].[LOCK_Record] l with (nolock) left join USER_Profile p with (nolock) on l.UserID = p.RecordID inner join USER_Authenticate a with (nolock) on p.RecordID = a.RecordID ");
            sql.Append(SQLClause(fileSettings, module));
            return new LORLANIX.DataAccess.cCommand(eCommandType.TextAdHocQuery, sql.ToString(), "");
        }

        /// <summary>
        /// Apart from the IsDelete test and the 4011/4001 values, this builds the same clause shape
        /// as the 'ED' correction checks.
        /// </summary>
        private static string SQLClause(IFileSettings fileSettings, IModule module)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append(" inner join VH_Record r with (nolock) on l.RecordID = r.RecordID inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            sql.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            sql.Append(" where l.[AppType] = 30000 and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            sql.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            sql.Append(" and s.IsCorrect = 4011 ");
            sql.Append(" and s.IsFileCreate = 4001 ");
            sql.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            sql.Append(" and m.AmCareGroup = 'ED' ");
            sql.Append(" and v.InstitutionNumber = ");
            sql.Append(FormatNumber(fileSettings[eFileSetting.InstitutionDisplay]));
            sql.Append(" and v.AdmitDate between ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            sql.Append(" and ");
            sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            // Exact, case-sensitive comparison; any other CareType, or null, keeps only the ED
            // filter.
            if (fileSettings[eFileSetting.CareType] == "B-E-O")
            {
                sql.Append(" and exists (select er.RecordID ");
                sql.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                sql.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                sql.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                sql.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                sql.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                sql.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                // The subquery repeats the IsDelete test, so the correlated record must meet the
                // outer record's rules.
                sql.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                sql.Append(" and es.IsCorrect = 4011 ");
                sql.Append(" and es.IsFileCreate = 4001 ");
                sql.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                sql.Append(" and em.AmCareGroup = 'ED' ");
                sql.Append(" and ev.InstitutionNumber = ");
                sql.Append(FormatNumber(fileSettings[eFileSetting.InstitutionDisplay]));
                sql.Append(" and ev.AdmitDate between ");
                sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
                sql.Append(" and ");
                sql.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
                // The ICD test in the where clause requires at least one diagnosis row with a
                // listed code prefix, despite the left joins. Its prefix lookup must be missing or
                // not 'Q'.
                sql.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                sql.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q') and r.RecordID = er.RecordID) ");
            }
            return sql.ToString();
        }

        /// <summary>
        /// Parses with NumberStyles.Integer and the invariant culture; text that does not parse to
        /// a long goes through FormatVarchar.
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
