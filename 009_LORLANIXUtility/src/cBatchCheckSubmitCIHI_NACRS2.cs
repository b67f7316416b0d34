/*
 * Detects and lists LOCK_Record rows held on AppType 30000 records whose visit has MIS care group
 * ED and whose status codes match fixed values, within the institution and admit-date range from
 * the file settings. SQLClause builds the shared joins and WHERE text. CheckSQL and ListSQL put
 * different SELECT heads in front of it, and Check and List run them through the cDataAccess
 * singleton. When the CareType setting is B-E-O, SQLClause adds a correlated subquery that also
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
    internal class cBatchCheckSubmitCIHI_NACRS2 : IBatchCheck
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public cBatchCheckSubmitCIHI_NACRS2()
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
            // module.CoreController is used without a null test and must exist. Other missing
            // inputs answer false without querying.
            if (fileSettings == null || module == null || module.CoreController.CoreControlDetail == null)
            {
                return false;
            }

            // The DataSet is disposed once its row count has been read.
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(CheckSQL(fileSettings, module)))
            {
                // A null DataSet or an empty first table means no lock matched.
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
            // This guard matches Check but returns null, so callers must handle a null DataSet.
            if (fileSettings == null || module == null || module.CoreController.CoreControlDetail == null)
            {
                return null;
            }

            // The returned DataSet is not disposed here, and the caller owns it.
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

            // SQLClause refers to l, so LOCK_Record must carry that alias.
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
            
            // State 3 is labelled Edit, and any other value, null included, is labelled Read. A
            // missing name or description becomes an empty string around the colon.
            strSQL.Append(" select isnull(a.UserName, '') + ': ' + isnull(p.UserDescription, '') as [User], (case when State = 3 then 'Edit' else 'Read' end) as [State] "); 
            // The inner join to USER_Authenticate through the left-joined profile drops locks by
            // users lacking either row, so List can show fewer rows than Check sees.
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
            // LU_MISCodes is left-joined, but the later m.AmCareGroup = 'ED' test rejects nulls. A
            // visit with no matching MIS code row is therefore excluded, as with an inner join.
            strSQL.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            // The lock row and the record must both be AppType 30000. A null IsProfile or IsDelete
            // counts as 0.
            strSQL.Append(" where l.[AppType] = 30000 and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            strSQL.Append(" and (r.IsDelete is null or r.IsDelete = 0) ");
            // Both status codes must match exactly, and null values fail.
            strSQL.Append(" and s.IsCorrect = 4011 ");
            strSQL.Append(" and s.IsFileCreate = 4001 ");
            // IsLiteSubmit passes when it is null, 0 or 4552. Any other value excludes the record.
            strSQL.Append(" and (s.IsLiteSubmit is null or s.IsLiteSubmit in (0, 4552)) ");
            strSQL.Append(" and m.AmCareGroup = 'ED' ");
            strSQL.Append(" and v.InstitutionNumber = " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.InstitutionDisplay]));
            // BETWEEN includes both ends, so admits on DateFrom or DateTo are matched.
            strSQL.Append(" and v.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            // C# == compares strings exactly, so only the string B-E-O, in that case, adds the
            // subquery. Every other CareType value leaves the query as built.
            if (fileSettings[eFileSetting.CareType] == "B-E-O")
            {
                // EXISTS keeps an outer row only if the subquery finds at least one row. Duplicate
                // matching diagnoses therefore do not multiply the result rows.
                strSQL.Append(" and exists (select er.RecordID ");
                strSQL.Append(" from VH_Record er with (nolock) inner join VH_Status es with (nolock) on er.RecordID = es.RecordID inner join VH_Visit ev with (nolock) on er.RecordID = ev.RecordID ");
                strSQL.Append(" left join LU_MISCodes em with (nolock) on ev.MISCode = em.RecordID ");
                strSQL.Append(" left join NACRS_Diagnosis dg with (nolock) on dg.RecordID = er.RecordID ");
                strSQL.Append(" left join ICD_Diagnosis10 icd with (nolock) on dg.Code = icd.RecordID ");
                strSQL.Append(" left join LU_LookUps lup with (nolock) on dg.Prefix = lup.RecordID ");
                strSQL.Append(" where (er.IsProfile is null or er.IsProfile = 0) and er.AppType = 30000 ");
                strSQL.Append(" and (er.IsDelete is null or er.IsDelete = 0) ");
                strSQL.Append(" and es.IsCorrect = 4011 ");
                strSQL.Append(" and es.IsFileCreate = 4001 ");
                strSQL.Append(" and (es.IsLiteSubmit is null or es.IsLiteSubmit in (0, 4552)) ");
                strSQL.Append(" and em.AmCareGroup = 'ED' ");
                strSQL.Append(" and ev.InstitutionNumber = " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.InstitutionDisplay]));
                strSQL.Append(" and ev.AdmitDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
                // Only the first four characters of the ICD code are compared. A code T4012
                // matches through T401, while T405 matches nothing in the list.
                strSQL.Append(" and left(icd.ValidateCode, 4) in ('T400', 'T401', 'T402', 'T403', 'T404', 'T406') ");
                // A diagnosis with no prefix passes, because the left join leaves lup.ValidateCode
                // null. r.RecordID = er.RecordID ties the subquery to the outer record, and since
                // its other filters repeat the outer ones, the diagnosis test is what narrows the
                // result.
                strSQL.Append(" and (lup.ValidateCode is null or lup.ValidateCode <> 'Q') and r.RecordID = er.RecordID) ");
            }

            return strSQL.ToString();
        }
        
        #endregion SQL
    }
}
