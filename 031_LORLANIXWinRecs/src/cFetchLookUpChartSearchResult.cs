/*
 * Searches chart records for a look-up, either by exact record ID or by chart number. Execute
 * refuses blank criteria and otherwise builds the SQL through Command, which joins chart,
 * demographic, region, hospital and gender tables. Command then appends the filter from WhereSQL
 * and the sort from OrderSQL. The filter from WhereSQL depends on the search type, the maintenance
 * input's extra clause and the current user's region and hospital profile links. The query runs on
 * the shared cDataAccess instance and the DataSet is returned as is.
 */
using LORLANIX.ClassInterfaces;
using System.Text;
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Selects chart look up search results based on any/all given requirements.
    /// </summary>
    internal static class cFetchLookUpChartSearchResult
    {
        public static DataSet Execute(ICoreControlDetail coreControlDetail, eLookUpSearchClause lookUpSearchType, cMaintenanceInputProperty maintenanceInputProperty, string criteria)
        {
            // Insufficient data, return no result
            if (criteria.Trim().Length == 0)
            {
                // Whitespace-only criteria count as blank. No query is sent, and the caller gets
                // null rather than an empty DataSet.
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(coreControlDetail, lookUpSearchType, maintenanceInputProperty, criteria));
        }

        /// <summary>
        /// Defines the command configuration.
        /// </summary>
        private static ICommand Command(ICoreControlDetail coreControlDetail, eLookUpSearchClause lookUpSearchType, cMaintenanceInputProperty maintenanceInputProperty, string criteria)
        {
            StringBuilder stringBuilder;

            // The select list puts the record ID first and an empty unnamed column second, the
            // same layout that cFetchLookUpSearchResult builds. Region and hospital codes, chart
            // details and the gender code follow.
            stringBuilder = new StringBuilder();

            // Get the common search results
            stringBuilder.Append(" select r.RecordID, '', rl.UserCode as [Region Link], hl.UserCode as [Hosp Link], r.ChartNumber, r.UserDescription, d.LastName, d.FirstName, d.BirthDate, lu1.UserCode as [Gender] ");
            // Left joins keep chart records that have no demographic row or no region, hospital or
            // gender match. Those columns then come back null instead of the record being dropped.
            stringBuilder.Append(" from CPI_Record r with(nolock) left join CPI_Demographic d with(nolock) on r.RecordID = d.RecordID ");
            stringBuilder.Append(" left join REGN_LookUp rl with(nolock) on r.RegionID = rl.RecordID left join HOSP_LookUp hl with(nolock) on r.HospitalID = hl.RecordID ");
            stringBuilder.Append(" left join LU_LookUps lu1 with(nolock) on d.Gender = lu1.RecordID ");

            // Implement WHERE clause
            stringBuilder.Append(WhereSQL(coreControlDetail, lookUpSearchType, maintenanceInputProperty, criteria));

            // Implement ORDER BY clause
            stringBuilder.Append(OrderSQL(lookUpSearchType));

            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString());
        }

        /// <summary>
        /// Defines the WHERE clause configuration.
        /// </summary>
        private static string WhereSQL(ICoreControlDetail coreControlDetail, eLookUpSearchClause lookUpSearchType, cMaintenanceInputProperty maintenanceInputProperty, string criteria)
        {
            StringBuilder stringBuilder;

            stringBuilder = new StringBuilder();
            // Select a specified recordid
            if (lookUpSearchType == eLookUpSearchClause.Record)
            {
                // A record search compares RecordID with the criteria formatted by FormatVarchar.
                // It applies none of the chart-number, clause or profile filters in the other
                // branch.
                stringBuilder.Append(" where r.RecordID = ");
                stringBuilder.Append(cCommonMethods.FormatVarchar(criteria));
            }
            else
            {
                // Any other search type filters ChartNumber with a like pattern that
                // FormatVarcharStartsWith builds from the criteria.
                stringBuilder.Append(" where r.ChartNumber like ");
                stringBuilder.Append(cCommonMethods.FormatVarcharStartsWith(criteria));

                // CR versioning - add Look Up Clause from associated Maintenance Input if available 
                if (maintenanceInputProperty.LookUpClause.Length > 0)
                {
                    // The look-up clause is appended as raw SQL after and, so it must be a
                    // complete condition on its own.
                    stringBuilder.Append(" and ");
                    stringBuilder.Append(maintenanceInputProperty.LookUpClause);
                }

                // Apply any Region profile links to the WHERE clause
                if (coreControlDetail.User.UserRegionProfileLinks.Count > 0)
                {
                    // The list is seeded with 0 so that each link can be written as ", id". With
                    // links 3 and 7 it becomes and (r.RegionID is null or r.RegionID in (0, 3,
                    // 7)). Records with no region or region 0 always pass, and a user with no
                    // region links gets no region filter at all.
                    stringBuilder.Append(" and (r.RegionID is null or r.RegionID in (0");
                    foreach (IUserProfileLink profileLink in coreControlDetail.User.UserRegionProfileLinks)
                    {
                        stringBuilder.Append(", ");
                        stringBuilder.Append(profileLink.LinkID);
                    }
                    stringBuilder.Append(")) ");
                }

                // Apply any Hospital profile links to the WHERE clause
                if (coreControlDetail.User.UserHospitalProfileLinks.Count > 0)
                {
                    // Hospital links follow the same pattern as region links; with none, hospital
                    // is not filtered.
                    stringBuilder.Append(" and (r.HospitalID is null or r.HospitalID in (0");
                    foreach (IUserProfileLink profileLink in coreControlDetail.User.UserHospitalProfileLinks)
                    {
                        stringBuilder.Append(", ");
                        stringBuilder.Append(profileLink.LinkID);
                    }
                    stringBuilder.AppendLine(")) ");
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Defines the order by clause configuration.
        /// </summary>
        private static string OrderSQL(eLookUpSearchClause lookUpSearchType)
        {
            // A single record lookup is left unsorted; every other search type sorts by chart
            // number.
            if (lookUpSearchType == eLookUpSearchClause.Record)
            {
                return "" ;
            }

            return " order by r.ChartNumber ";
        }
    }
}
