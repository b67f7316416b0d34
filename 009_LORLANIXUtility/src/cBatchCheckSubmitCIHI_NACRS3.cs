/*
 * Detects and lists LOCK_Record rows held on AppType 30000 records that are not deleted and are
 * excluded from certain status codes, within the institution and admit-date range from the file
 * settings. The CareType setting can narrow the result to a care group. SQLClause builds the
 * shared joins and WHERE text. CheckSQL and ListSQL prepend different SELECT heads, and Check and
 * List run them through the cDataAccess singleton. For CareType B-E-O, a correlated subquery also
 * requires a matching diagnosis.
 */
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.Utility
{
    /// <summary>
    /// Batch check for CIHI NACRS Submit
    /// </summary>
    internal class cBatchCheckSubmitCIHI_NACRS3 : IBatchCheck
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public cBatchCheckSubmitCIHI_NACRS3()
        {
            
        }

        /// <summary>
        /// Check
        /// </summary>
        /// <param name="module"></param>
        /// <param name="fileSettings"></param>
        /// <returns></returns>
        public bool Check(IModule module, IFileSettings fileSettings)
        {
            // module.CoreController is dereferenced unchecked and must be supplied. Other missing
            // inputs return false without a query.
            if (fileSettings == null || module == null || module.CoreController.CoreControlDetail == null)
            {
                return false;
            }

            // Only existence matters, so the DataSet is disposed as soon as its row count is read.
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(CheckSQL(fileSettings, module)))
            {
                // Null or empty results mean no lock matched the filters.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// List
        /// </summary>
        /// <param name="module"></param>
        /// <param name="fileSettings"></param>
        /// <returns></returns>
        public DataSet List(IModule module, IFileSettings fileSettings)
        {
            // The null result on missing input must be handled by the caller.
            if (fileSettings == null || module == null || module.CoreController.CoreControlDetail == null)
            {
                return null;
            }

            // The DataSet is handed back undisposed for the caller to release.
            return cDataAccess.GetInstance().RetrieveStatement(ListSQL(fileSettings, module));
        }

        #region SQL

        /// <summary>
        /// CheckSQL
        /// </summary>
        /// <param name="fileSettings"></param>
        /// <param name="module"></param>
        /// <returns></returns>
        private static ICommand CheckSQL(IFileSettings fileSettings, IModule module)
        {
            StringBuilder strSQL = new StringBuilder();

            // LOCK_Record must be aliased l for the joins in SQLClause.
            strSQL.Append("select l.[State] from [dbo].[LOCK_Record] l with (nolock) ");
            strSQL.Append(SQLClause(fileSettings, module));

            return new cCommand(eCommandType.TextAdHocQuery, strSQL.ToString(), "");
        }

        /// <summary>
        /// ListSQL
        /// </summary>
        /// <param name="fileSettings"></param>
        /// <param name="module"></param>
        /// <returns></returns>
        private static ICommand ListSQL(IFileSettings fileSettings, IModule module)
        {
            StringBuilder strSQL = new StringBuilder();
            
            // State 3 reads as Edit, and everything else, null included, reads as Read.
            strSQL.Append(" select isnull(a.UserName, '') + ': ' + isnull(p.UserDescription, '') as [User], (case when State = 3 then 'Edit' else 'Read' end) as [State] "); 
            // Locks whose user lacks a profile or an authenticate row are dropped by the inner
            // join, so List may return fewer rows than Check counts.
            strSQL.Append(" from [dbo].[LOCK_Record] l with (nolock) left join USER_Profile p with (nolock) on l.UserID = p.RecordID inner join USER_Authenticate a with (nolock) on p.RecordID = a.RecordID ");
            strSQL.Append(SQLClause(fileSettings, module));
            
            return new cCommand(eCommandType.TextAdHocQuery, strSQL.ToString(), "");
        }

        /// <summary>
        /// SQLClause
        /// </summary>
        /// <param name="fileSettings"></param>
        /// <param name="module"></param>
        /// <returns></returns>
        private static string SQLClause(IFileSettings fileSettings, IModule module)
        {
            StringBuilder strSQL = new StringBuilder();

            strSQL.Append(" inner join VH_Record r with (nolock) on l.RecordID = r.RecordID inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            // LU_MISCodes is left-joined, so without a CareType filter, visits with no MIS code
            // row are still included.
            strSQL.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            // The lock row and the record must both be AppType 30000. A null IsProfile or IsDelete
            // counts as 0.
            strSQL.Append(" where l.[AppType] = 30000 and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            strSQL.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            // NOT IN and <> both reject a null column, so a record with a null IsCorrect or
            // IsFileCreate is excluded along with the listed codes.
            strSQL.Append(" and s.IsCorrect not in (4012, 4013) ");
            strSQL.Append(" and s.IsFileCreate <> 4002 ");
            // IsLiteSubmit must be null, 0 or 4552.
            strSQL.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            strSQL.Append(" and v.InstitutionNumber = " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.InstitutionDisplay]));
            // The admit-date range includes both endpoints.
            strSQL.Append(" and v.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            // CareType picks at most one care-group filter, and the comparisons are exact. Any
            // other value, including null, adds no filter, so every care group is included.
            if (fileSettings[eFileSetting.CareType] == "B-C")
            {
                // B-C excludes ED and DS. A visit with no MIS code row has a null AmCareGroup,
                // which NOT IN also rejects.
                strSQL.Append(" and m.AmCareGroup not in ('ED', 'DS') ");
            }
            else if (fileSettings[eFileSetting.CareType] == "B-D")
            {
                strSQL.Append(" and m.AmCareGroup = 'DS' ");
            }
            else if (fileSettings[eFileSetting.CareType] == "B-E")
            {
                strSQL.Append(" and m.AmCareGroup = 'ED' ");
            }
            else if (fileSettings[eFileSetting.CareType] == "B-E-O")
            {
                // B-E-O applies the same filter as B-E and also requires a matching diagnosis
                // through the subquery below.
                strSQL.Append(" and m.AmCareGroup = 'ED' ");
                // EXISTS returns each outer row at most once, however many diagnoses match.
                strSQL.Append(" and exists (select er.RecordID ");
                strSQL.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                strSQL.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                strSQL.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                strSQL.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                strSQL.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                strSQL.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                strSQL.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                // The subquery repeats the outer status, institution and date filters. With er
                // tied to r, only the diagnosis conditions narrow the result.
                strSQL.Append(" and es.IsCorrect not in (4012, 4013) ");
                strSQL.Append(" and es.IsFileCreate <> 4002 ");
                strSQL.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                strSQL.Append(" and em.AmCareGroup = 'ED' ");
                strSQL.Append(" and ev.InstitutionNumber = " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.InstitutionDisplay]));
                strSQL.Append(" and ev.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
                // Only the first four characters are compared. A code T4012 matches through T401,
                // while T405 matches none of the listed values.
                strSQL.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                // A diagnosis without a prefix passes, because the left join leaves
                // lup.ValidateCode null. The last condition ties the subquery to the outer record.
                strSQL.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q') and r.RecordID = er.RecordID) ");
            }

            return strSQL.ToString();
        }
        
        #endregion SQL
    }
}
