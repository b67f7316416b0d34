/*
 * Searches providers by number or name and returns each provider's hospital codes, CIHI value and
 * current service, ordered by name. The search can be limited to providers with open deficiency
 * activity and to the user's region and hospital links. Command builds the select and joins, the
 * where conditions and the order clause separately and joins them at the end. The pass flag
 * records whether a where has been written, so each later condition starts with "and" instead.
 */
namespace LORLANIX.WinRecs
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.DataAccess;
    using System;
    using System.Data;
    using System.Text;
    using LORLANIX.Common;

    internal static class cDEF_GetProvider
    {
        #region Business command for cDEF_Information
		internal static DataSet Execute(string provider, bool deficiencyOnly, IUserProfileLinks regionLinks, IUserProfileLinks hospitalinks)
		{
			return cDataAccess.GetInstance().RetrieveStatement(Command(provider, deficiencyOnly, regionLinks, hospitalinks));
		}

        private static ICommand Command(string provider, bool deficiencyOnly, IUserProfileLinks regionLinks, IUserProfileLinks hospitaLinks)
		{
            StringBuilder strSQL = new StringBuilder();
				
			StringBuilder strFilter = new StringBuilder();
            StringBuilder strOrder = new StringBuilder();
			bool pass = false;

			strSQL.AppendLine("select distinct LU_Provider.RecordID, ");
			// The provider's hospital codes are gathered as XML and passed to dbo.GetInterfaceIn.
			// A provider with no hospital links gets an empty string.
			strSQL.AppendLine("isnull(dbo.GetInterfaceIn(CAST((SELECT DISTINCT x.[UserCode] AS Value FROM PRVDR_HospitalLink l inner join HOSP_LookUp x with (nolock) on x.RecordID = l.HospitalLink WHERE l.RecordID = LU_Provider.RecordID FOR XML RAW) AS XML)), '') as [Hosp ID], ");
			strSQL.AppendLine("isnull(LU_Provider.UserCode, '') as [Provider Number],  ");
			strSQL.AppendLine("isnull(LU_Provider.UserDescription, '') as [Name (Description)], ");
			strSQL.AppendLine("isnull(LU_Provider.ValidateCode, '') as [CIHI Value], ");
			// The service shown comes from the first currently valid list entry of type 701, 702
			// or 703. Top 1 has no order by, so when several entries qualify, which one is used is
			// not fixed.
			strSQL.AppendLine("isnull((select s.UserCode from LU_ProviderServices s with(nolock)  where s.RecordID = (select top 1 ProviderServiceID from dbo.LU_ProviderServiceList l  with(nolock) where isnull(l.[Type], 0) in (701,702,703) and l.ProviderID = LU_Provider.RecordID and GETDATE() between l.Validfrom and l.ValidTo)), '') as [Service] ");
			strSQL.AppendLine("from dbo.PRVDR_LookUp LU_Provider with(nolock)  ");

			if (deficiencyOnly)
			{
				// Only providers on a deficiency with at least one activity whose status is not 8
				// or 11 are kept.
				strFilter.AppendLine(" where LU_Provider.RecordID in (select distinct p.ProviderNumber from dbo.DEF_Activity d  with(nolock) inner join dbo.DEF_Provider p with(nolock)  on d.RecordID = p.RecordID where d.[Status] not in (8, 11)) ");
                pass = true;
			}

			// provider must not be null. An empty string adds no text filter.
			if(provider.Length > 0)
			{
                string escapedProvider = provider.Replace("'", "''");
                if (pass)
                {
                    strFilter.Append("and ");
                }
                else
                {
                    strFilter.Append("where ");
                }
				// Input that ParseLong turns into a positive number searches the code only.
				// Anything else also searches the description. For example, "123" searches codes,
				// and "Smith" searches both codes and descriptions.
				if(cCommonMethods.ParseLong(provider) > 0)
				{
					strFilter.Append($" UserCode like '%{escapedProvider}%' ");
				}
				else
				{
					strFilter.Append($" (UserCode like '%{escapedProvider}%' or UserDescription like '%{escapedProvider}%') ");
				}
                pass = true;
			}
			
            if (regionLinks.Count > 0)
			{
				// The join goes into strSQL, so it comes after FROM and before the where text held
				// in strFilter. A provider with several links gets several rows, and distinct
				// merges them. A provider with no link row passes through isnull as 0.
				strSQL.Append(" left outer join PRVDR_RegionLink r  with(nolock) on LU_Provider.RecordID = r.RecordID ");
                if (pass)
                {
                    strFilter.AppendLine(" and ");
                }
                else
                {
                    strFilter.AppendLine(" where ");
                }
                strFilter.Append(" isnull(RegionLink, 0) in (0 ");

                foreach (IUserProfileLink link in regionLinks)
                {
                    strFilter.Append(",");
                    strFilter.Append(link.LinkID);
                }
                strFilter.AppendLine(")");
                pass = true;
			}
			// This is the last condition, so the pass flag is not set again.
			if(hospitaLinks.Count > 0)
			{
                strSQL.Append(" left outer join PRVDR_HospitalLink h with(nolock)  on LU_Provider.RecordID = h.RecordID ");
                if (pass)
                {
                    strFilter.AppendLine(" and ");
                }
                else
                {
                    strFilter.AppendLine(" where ");
                }
                strFilter.Append(" isnull(HospitalLink, 0) in (0 ");

				foreach(IUserProfileLink link in hospitaLinks)
				{
                    strFilter.Append(",");
                    strFilter.Append(link.LinkID);
				}
                strFilter.AppendLine(")");
			}
			
            strOrder.AppendLine(" order by [Name (Description)] ");

            // The conditions and the order clause are appended only after every join has been
            // added. This order keeps the SQL valid.
            strSQL.Append(strFilter.ToString());
			strSQL.Append(strOrder.ToString());
			
			ICommand cmd = new cCommand(eCommandType.TextStatement, strSQL.ToString());
			return cmd;
		}
        #endregion
    }
}
