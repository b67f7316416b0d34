/*
 * Returns one row for each open activity detail on the deficiency records linked to a provider,
 * sorted by deficiency number and then detail number. The rows are limited by the user's region
 * and hospital links and by sensitivity level. Date columns are formatted on the server in the
 * user's profile date format, and Execute returns the result as a DataSet through
 * cDataAccess.RetrieveStatement.
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    using LORLANIX.Common;
    using System.Data;
    using System.Text;

    internal static class cDEF_GetDeficiencyByProvider
    {
        #region Business command for cDEF_Information
		internal static DataSet Execute(ICoreController coreController, long provider, long sensitivityLevel, IUserProfileLinks regionLinks, IUserProfileLinks hospitalLinks)
		{
            return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, provider, sensitivityLevel, regionLinks, hospitalLinks));
		}

		private static ICommand Command(ICoreController coreController, long provider, long sensitivityLevel, IUserProfileLinks regionLinks, IUserProfileLinks hospitalLinks)
		{
            // The text GetSQLDateFormat returns is placed unquoted into the
            // dbo.ConvertToDateString calls below, so it must already be valid SQL in that
            // position.
            string sqlDateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
            StringBuilder strSQL = new StringBuilder();
            strSQL.AppendLine("select ");
            strSQL.AppendLine("    Def.RecordID, ");
            strSQL.AppendLine("    DefHospital = isnull(dh.UserCode, ''), ");
            strSQL.AppendLine("    HeaderID = r.DeficiencyNumber, ");
            strSQL.AppendLine("    DetailID = Act.DetailNumber, ");
            strSQL.AppendLine("    DefCode = DCode.UserCode, ");
            strSQL.AppendLine("    DetailStatus = D.UserCode, ");
            strSQL.AppendLine("    CPIHospital = ch.UserCode, ");
            strSQL.AppendLine("    ChartNumber = isnull(cpi.ChartNumber, ''),  ");
            strSQL.AppendLine("    FullName = isnull(n.FirstName, '') + ' ' + isnull(n.LastName, ''), ");
            strSQL.AppendLine($"    VisitDate = isnull(dbo.ConvertToDateString(ab.VisitDate, {sqlDateFormat}), ''), ");
            strSQL.AppendLine($"    StartDate = dbo.ConvertToDateString(Def.StartDate, {sqlDateFormat}), ");
            strSQL.AppendLine("    MainDefStatus = isnull(C.UserCode, '') ");
            strSQL.AppendLine("from dbo.DEF_Record r  with(nolock) ");
            strSQL.AppendLine("    inner join CPI_Record cpi  with(nolock) on r.PatientID = cpi.RecordID  ");
            strSQL.AppendLine("    inner join dbo.DEF_Information def  with(nolock) on r.RecordID = def.RecordID  ");
            // The filter on ProviderNumber limits this join to the requested provider. If the same
            // provider appears twice on one record, that record's details come back twice.
            strSQL.AppendLine("    inner join DEF_Provider p with(nolock)  on r.RecordID = p.RecordID  ");
            strSQL.AppendLine("    inner join LU_DEF_Status C  with(nolock) on Def.[Status] = C.RecordID ");
            // The inner join to the activity table gives one row for each detail, and a record
            // with no activity rows returns nothing.
            strSQL.AppendLine("    inner join Def_Activity Act with(nolock)  on Def.RecordID = Act.RecordID ");
            strSQL.AppendLine("    inner join LU_DEF_Status D  with(nolock) on Act.[Status] = D.RecordID ");
            strSQL.AppendLine("    inner join LU_DEF_DeficiencyCode DCode  with(nolock) on Act.Code = DCode.RecordID ");
            // With left joins, rows still appear when demographic, visit or hospital data is
            // missing. The isnull wrappers in the select turn those gaps into empty strings, but
            // CPIHospital has no wrapper and can be null.
            strSQL.AppendLine("    left join dbo.DEF_Demographic n  with(nolock) on r.RecordID = n.RecordID  ");
            strSQL.AppendLine("    left join VH_Visit AB with(nolock)  on r.AbstractID = AB.RecordID ");
            strSQL.AppendLine("    left join HOSP_LookUp dh with(nolock)  on r.HospitalID = dh.RecordID ");
            strSQL.AppendLine("    left join HOSP_LookUp ch with(nolock)  on cpi.HospitalID = ch.RecordID ");
            strSQL.AppendLine($"where p.ProviderNumber = {provider}");
            strSQL.AppendLine("   and isnull(r.[IsDelete], 0) <> 1  ");
            // Both the record's status and the detail's status must have a ValidateCode other than
            // C or X.
            strSQL.AppendLine("   and C.ValidateCode not in ('C', 'X')  ");
            strSQL.AppendLine("   and D.ValidateCode not in ('C', 'X') ");
            // An empty link list adds no region filter at all. Otherwise the list starts with 0,
            // so rows with a null or zero region always pass. For example, links 4 and 7 give "in
            // (0 ,4 ,7 )".
            if (regionLinks.Count > 0)
            {
                strSQL.AppendLine(" and isnull(cpi.RegionID, 0) in (0 ");
                foreach (IUserProfileLink link in regionLinks)
                {
                    strSQL.Append($",{link.LinkID} ");
                }
                strSQL.Append(") ");
                // The same region list is applied to both the patient index and the deficiency
                // record, and both must match.
                strSQL.AppendLine(" and isnull(r.RegionID, 0) in (0 ");
                foreach (IUserProfileLink link in regionLinks)
                {
                    strSQL.Append($",{link.LinkID} ");
                }
                strSQL.Append(") ");
            }
            // Hospitals follow the same rule as regions. The second loop writes the IDs without
            // spaces, which gives an equivalent list.
            if (hospitalLinks.Count > 0)
            {
                strSQL.AppendLine(" and isnull(cpi.HospitalID, 0) in (0 ");
                foreach (IUserProfileLink link in hospitalLinks)
                {
                    strSQL.Append($",{link.LinkID} ");
                }
                strSQL.Append(") ");
                strSQL.AppendLine(" and isnull(r.HospitalID, 0) in (0 ");
                foreach (IUserProfileLink link in hospitalLinks)
                {
                    strSQL.Append(",");
                    strSQL.Append(link.LinkID);
                }
                strSQL.Append(") ");

            }
            // This filter applies whether or not there are links. A null sensitivity counts as 0,
            // so it is visible at any level of 0 or more.
            strSQL.AppendLine($"    and isnull(cpi.SensitivityLevel, 0) <= {sensitivityLevel} ");
            strSQL.AppendLine("order by r.DeficiencyNumber, Act.DetailNumber ");
            ICommand cmd = new cCommand(eCommandType.TextStatement, strSQL.ToString());
            return cmd;
		}
        #endregion
    }
}
