/*
 * Reports whether any LOCK_Record rows are held on AppType 20000 records with a given file-create
 * status, within the institution and discharge-date range from the file settings, and lists the
 * users holding them. Check and List build their commands by placing a SELECT head before the
 * shared SQLClause text, then run them through the cDataAccess singleton. Check answers only
 * whether rows exist, and List returns them.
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
    /// Batch check for CIHI SDS Delete
    /// </summary>
    internal class cBatchCheckDeleteCIHI_SDS : IBatchCheck
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public cBatchCheckDeleteCIHI_SDS()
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
            // module.CoreController is dereferenced unchecked and must be non-null. Other missing
            // inputs return false with no query.
            if (fileSettings == null || module == null || module.CoreController.CoreControlDetail == null)
            {
                return false;
            }

            // Only the row count is read, so the DataSet is disposed right after.
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(CheckSQL(fileSettings, module)))
            {
                // Null or empty results mean there are no locks to report.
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
            if (fileSettings == null || module == null || module.CoreController.CoreControlDetail == null)
            {
                return null;
            }

            // The null guard mirrors Check. The DataSet goes to the caller undisposed.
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

            // SQLClause expects LOCK_Record under alias l.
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
            
            // A State of 3 maps to Edit, and all else, including null, maps to Read.
            strSQL.Append(" select isnull(a.UserName, '') + ': ' + isnull(p.UserDescription, '') as [User], (case when State = 3 then 'Edit' else 'Read' end) as [State] "); 
            // Because USER_Authenticate is inner-joined through the profile, locks by users
            // without both rows are missing from the list though Check still counts them.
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

            // The inner join to CPI_Record excludes records whose PatientID has no CPI_Record row.
            strSQL.Append(" inner join VH_Record r with (nolock) on l.RecordID = r.RecordID inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            // The lock row and the record must both have AppType 20000. A null IsProfile is
            // treated like 0.
            strSQL.Append(" where l.[AppType] = 20000 and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 20000 ");
            // Only IsFileCreate 16082 is tested, with no IsDelete or IsCorrect filter. Deleted
            // records are therefore included, and every record matched by
            // cBatchCheckCorrectCIHI_SDS also matches here.
            strSQL.Append(" and s.IsFileCreate = 16082 ");
            strSQL.Append(" and v.InstitutionNumber = " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.InstitutionDisplay]));
            // The date range is inclusive at both ends and applies to the discharge date.
            strSQL.Append(" and v.DischargeDate between " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]) + " and " + cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));

            return strSQL.ToString();
        }

        #endregion SQL
    }
}
