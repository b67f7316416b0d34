/*
 * One IBatchCheck class checks for, and lists, LOCK_Record rows on AppType 30000 records at an
 * institution whose admit date lies in a range. The records are narrowed further by three status
 * codes and an MIS code group. Check reports whether the query returns any row, and List returns
 * who holds each lock.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.Utility
{
    internal class cBatchCheckCorrectCIHI_NACRS0 : IBatchCheck
    {
        public cBatchCheckCorrectCIHI_NACRS0()
        {
        }

        /// <summary>
        /// Returns false on null inputs or when the query yields no row; the DataSet is disposed
        /// before returning.
        /// </summary>
        public bool Check(IModule module, IFileSettings fileSettings)
        {
            if (
                (fileSettings == null) || 
                (module == null) || 
                (module.CoreController.CoreControlDetail == null)
               )
            {
                return false;
            }
            using (DataSet ds = cDataAccess.GetInstance().RetrieveStatement(CheckSQL(fileSettings, module)))
            {
                if ((ds == null) || (ds.Tables[0].Rows.Count == 0))
                {
                    return false;
                }
            }
            return true;
        }

        public DataSet List(IModule module, IFileSettings fileSettings)
        {
            if (
                (fileSettings == null) || 
                (module == null) || 
                (module.CoreController.CoreControlDetail == null)
               )
            {
                return null;
            }
            return cDataAccess.GetInstance().RetrieveStatement(ListSQL(fileSettings, module));
        }

        private static ICommand CheckSQL(IFileSettings fileSettings, IModule module)
        {
            StringBuilder str = new StringBuilder();
            str.Append("select l.[State] from [dbo].[LOCK_Record] l with (nolock) ");
            str.Append(SQLClause(fileSettings, module));
            return new cCommand(eCommandType.TextAdHocQuery, str.ToString(), "");
        }

        private static ICommand ListSQL(IFileSettings fileSettings, IModule module)
        {
            StringBuilder str = new StringBuilder();
            str.Append(" select isnull(a.UserName, '') + ': ' + isnull(p.UserDescription, '') as [User], (case when State = 3 then 'Edit' else 'Read' end) as [State] ");
            str.Append(" from [dbo].[LOCK_Record] l with (nolock) left join USER_Profile p with (nolock) on l.UserID = p.RecordID inner join USER_Authenticate a with (nolock) on p.RecordID = a.RecordID ");
            str.Append(SQLClause(fileSettings, module));
            return new cCommand(eCommandType.TextAdHocQuery, str.ToString(), "");
        }

        private static string SQLClause(IFileSettings fileSettings, IModule module)
        {
            StringBuilder str = new StringBuilder();
            str.Append(" inner join VH_Record r with (nolock) on l.RecordID = r.RecordID inner join VH_Status s with (nolock) on r.RecordID = s.RecordID inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CPI_Record c with (nolock) on r.PatientID = c.RecordID ");
            // LU_MISCodes is left-joined, but the AmCareGroup test below is never true for a
            // missing match, so a visit whose MISCode has no row there is excluded.
            str.Append(" left join LU_MISCodes m with (nolock) on v.MISCode = m.RecordID ");
            str.Append(" where l.[AppType] = 30000 and (r.IsProfile is null or r.IsProfile = 0) and r.AppType = 30000 ");
            // All three status columns must match together. There is no IsDelete test, so deleted
            // records are not excluded.
            str.Append(" and s.IsCorrect = 4015 ");
            str.Append(" and s.IsFileCreate = 4003 ");
            str.Append(" and s.IsLiteSubmit = 4551 ");
            // Only the three listed AmCareGroup values qualify, and a null group fails the IN
            // test.
            str.Append(" and m.AmCareGroup in ('CL', 'OT', 'DI') ");
            str.Append(" and v.InstitutionNumber = ");
            str.Append(Convert.ToInt64(fileSettings[eFileSetting.InstitutionDisplay], CultureInfo.InvariantCulture));
            // Filters on AdmitDate, inclusive at both ends, rather than on visit or discharge
            // date.
            str.Append(" and v.AdmitDate between ");
            str.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateFrom]));
            str.Append(" and ");
            str.Append(cCommonMethods.FormatVarchar(fileSettings[eFileSetting.DateTo]));
            return str.ToString();
        }
    }
}
