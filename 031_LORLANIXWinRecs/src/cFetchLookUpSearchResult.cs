/*
 * Runs a look-up search against whatever table and columns a maintenance input property describes.
 * Execute needs a table name, and then Command assembles the select list, the table with a no-lock
 * hint, the filter from WhereSQL and the sort from OrderSQL. WhereSQL adds up to six optional
 * conditions in a fixed order: LookUpID, raw clause, filter link, valid-from, valid-to, then the
 * search-type match. A running counter picks where or and for each one. CheckColumnName adds the
 * validity columns to the select list only when they are named, and turns standard
 * ValidFrom/ValidTo columns into date text.
 */
using LORLANIX.ClassInterfaces;
using System.Text;
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Selects maintenance look up search results based on any/all given requirements.
    /// </summary>
    internal static class cFetchLookUpSearchResult
    {
        /// <summary>
        /// Searches look up using given parameters.
        /// </summary>
        /// <param name="lookUpSearchType">Supplies the type of search to be performed.</param>
        /// <param name="criteria">Supplies optional criteria to be used in the search.</param>
        /// <returns>A DataSet object containing the result data.</returns>
        public static DataSet Execute(eLookUpSearchClause lookUpSearchType, cMaintenanceInputProperty maintenanceInputProperty, string filterLink, string criteria)
        {
            // Without a table name there is nothing to select from, so no query runs and the
            // caller gets null.
            if (maintenanceInputProperty.LookUpTableName.Length == 0)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(lookUpSearchType, maintenanceInputProperty, filterLink, criteria));
        }

        /// <summary>
        /// Defines the command configuration.
        /// </summary>
        private static ICommand Command(eLookUpSearchClause lookUpSearchType, cMaintenanceInputProperty maintenanceInputProperty, string filterLink, string criteria)
        {
            StringBuilder stringBuilder;

            stringBuilder = new StringBuilder();

            // Get the common search results
            stringBuilder.Append("select ");
            // The column order is fixed here whatever the property names them: select key, an
            // empty unnamed column, display, then description, with the optional validity columns
            // after.
            stringBuilder.Append(maintenanceInputProperty.LookUpColumnSelectKey);
            stringBuilder.Append(", '', ");
            stringBuilder.Append(maintenanceInputProperty.LookUpColumnDisplay);
            stringBuilder.Append(", ");
            stringBuilder.Append(maintenanceInputProperty.LookUpColumnDescription);
            // Each validity column carries its own leading comma from CheckColumnName, so an unset
            // column leaves no stray comma in the list.
            stringBuilder.Append(CheckColumnName(maintenanceInputProperty.LookUpColumnValidFrom));
            stringBuilder.Append(CheckColumnName(maintenanceInputProperty.LookUpColumnValidTo));
            stringBuilder.Append(" from ");
            stringBuilder.Append(maintenanceInputProperty.LookUpTableName);
            // The hint is added only when the table text lacks the exact string with(nolock). A
            // table text that already holds it is used as written, so the hint is not doubled.
            if (maintenanceInputProperty.LookUpTableName.IndexOf("with(nolock)") < 0)
            {
                stringBuilder.Append(" with(nolock) ");
            }

            // Implement WHERE clause
            stringBuilder.Append(WhereSQL(lookUpSearchType, maintenanceInputProperty, filterLink, criteria));

            // Implement ORDER BY clause
            stringBuilder.Append(OrderSQL(lookUpSearchType, maintenanceInputProperty));

            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString());
        }

        /// <summary>
        /// Defines the WHERE clause configuration.
        /// </summary>
        private static string WhereSQL(eLookUpSearchClause lookUpSearchType, cMaintenanceInputProperty maintenanceInputProperty, string filterLink, string criteria)
        {
            int whereClauseCount;
            StringBuilder stringBuilder;

            // Only whether the count is zero matters: the first condition opens with where and
            // every later one with and, so any subset of the conditions forms a valid clause.
            // Example: with only filterLink 5, a ValidFrom column and a DisplayLike search on ab,
            // the result is where FilterLink = (5 through FormatVarchar) and ValidFrom <=
            // getdate() and (display column) like (ab through FormatVarcharLike).
            whereClauseCount = 0;
            stringBuilder = new StringBuilder();

            // 2014-05-15 Look-up selection additionally required to include LookUpID filtering, for use by QR25171
            if ((!cCommonMethods.IsNumber(maintenanceInputProperty.LookUpID) && maintenanceInputProperty.LookUpID.Length > 0) || (cCommonMethods.IsNumber(maintenanceInputProperty.LookUpID) && cCommonMethods.ParseLong(maintenanceInputProperty.LookUpID) > 0))
            {
                // The LookUpID filter applies when LookUpID is non-numeric text, or a number above
                // zero. An empty, zero or negative value skips it, and the value is written
                // through FormatVarchar.
                whereClauseCount++;
                stringBuilder.Append(" where ");
                stringBuilder.Append(" LookUpID = ");
                stringBuilder.Append(cCommonMethods.FormatVarchar(maintenanceInputProperty.LookUpID));
            }

            // Add clause if available
            if (maintenanceInputProperty.LookUpClause.Length > 0)
            {
                if (whereClauseCount == 0)
                {
                    stringBuilder.Append(" where ");
                }
                else
                {
                    stringBuilder.Append(" and ");
                }
                // LookUpClause is inserted as raw SQL, so it has to be a full condition by itself.
                stringBuilder.Append(maintenanceInputProperty.LookUpClause);
                whereClauseCount++;
            }

            // Add Filter Link
            if (filterLink.Length > 0)
            {
                if (whereClauseCount == 0)
                {
                    stringBuilder.Append(" where ");
                }
                else
                {
                    stringBuilder.Append(" and ");
                }

                // An empty filterLink adds nothing; otherwise FilterLink is compared with the
                // value formatted by FormatVarchar.
                stringBuilder.Append(" FilterLink = ");
                stringBuilder.Append(cCommonMethods.FormatVarchar(filterLink));

                whereClauseCount++;
            }

            if (maintenanceInputProperty.LookUpColumnValidFrom.Length > 0)
            {
                if (whereClauseCount == 0)
                {
                    stringBuilder.Append(" where ");
                }
                else
                {
                    stringBuilder.Append(" and ");
                }
                // Validity limits compare the raw column names with the server's current time, so
                // only currently valid rows are listed. Each limit stands alone, so a table with
                // only a start column is still filtered on it.
                stringBuilder.Append(maintenanceInputProperty.LookUpColumnValidFrom);
                stringBuilder.Append(" <= getdate() ");

                whereClauseCount++;
            }

            if (maintenanceInputProperty.LookUpColumnValidTo.Length > 0)
            {
                if (whereClauseCount == 0)
                {
                    stringBuilder.Append(" where ");
                }
                else
                {
                    stringBuilder.Append(" and ");
                }
                stringBuilder.Append(maintenanceInputProperty.LookUpColumnValidTo);
                stringBuilder.Append(" >= getdate() ");

                whereClauseCount++;
            }

            // Select a specified selectkey
            if (lookUpSearchType == eLookUpSearchClause.Record)
            {
                if (whereClauseCount == 0)
                {
                    stringBuilder.Append(" where ");
                }
                else
                {
                    stringBuilder.Append(" and ");
                }

                // A record search matches the select key exactly, and OrderSQL gives it no sort.
                stringBuilder.Append(maintenanceInputProperty.LookUpColumnSelectKey);
                stringBuilder.Append(" = ");
                stringBuilder.Append(cCommonMethods.FormatVarchar(criteria));

                whereClauseCount++;
            }
            // Select match on display column
            else if (lookUpSearchType == eLookUpSearchClause.DisplayLike)
            {
                if (whereClauseCount == 0)
                {
                    stringBuilder.Append(" where ");
                }
                else
                {
                    stringBuilder.Append(" and ");
                }

                // DisplayLike matches the display column with a pattern from FormatVarcharLike,
                // and OrderSQL then sorts by that same column.
                stringBuilder.Append(maintenanceInputProperty.LookUpColumnDisplay);
                stringBuilder.Append(" like ");
                stringBuilder.Append(cCommonMethods.FormatVarcharLike(criteria));

                whereClauseCount++;
            }
            // Select match on description column
            else if (lookUpSearchType == eLookUpSearchClause.DescriptionLike)
            {
                if (whereClauseCount == 0)
                {
                    stringBuilder.Append(" where ");
                }
                else
                {
                    stringBuilder.Append(" and ");
                }

                // DescriptionLike works the same way on the description column, and results are
                // sorted by it.
                stringBuilder.Append(maintenanceInputProperty.LookUpColumnDescription);
                stringBuilder.Append(" like ");
                stringBuilder.Append(cCommonMethods.FormatVarcharLike(criteria));

                whereClauseCount++;
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Defines the ORDER BY clause configuration.
        /// </summary>
        private static string OrderSQL(eLookUpSearchClause lookUpSearchType, cMaintenanceInputProperty maintenanceInputProperty)
        {
            StringBuilder stringBuilder;

            // None and Record searches get no ordering at all.
            if (lookUpSearchType == eLookUpSearchClause.None || lookUpSearchType == eLookUpSearchClause.Record)
            {
                return "";
            }

            stringBuilder = new StringBuilder();
            stringBuilder.Append(" order by ");

            // A like search is sorted by the column it searched.
            if (lookUpSearchType == eLookUpSearchClause.DisplayLike)
            {
                stringBuilder.Append(maintenanceInputProperty.LookUpColumnDisplay);
            }
            else if (lookUpSearchType == eLookUpSearchClause.DescriptionLike)
            {
                stringBuilder.Append(maintenanceInputProperty.LookUpColumnDescription);
            }

            return stringBuilder.ToString();
        }

        private static string CheckColumnName(string columnName)
        {
            StringBuilder stringBuilder;

            // A null or empty column name yields an empty string, so the select list simply leaves
            // that column out.
            if (columnName == null || columnName.Length == 0)
            {
                return ("");
            }

            stringBuilder = new StringBuilder();
            stringBuilder.Append(", ");
            // Only names equal to ValidFrom or ValidTo, in any letter case, are converted to
            // ten-character text with SQL Server style 111, and they keep their own name as the
            // alias. Any other name is added as written; for example, EffectiveDate gives ",
            // EffectiveDate".
            if (columnName.ToUpper() == "VALIDFROM" || columnName.ToUpper() == "VALIDTO")
            {
                stringBuilder.Append(" convert(varchar(10), ");
                stringBuilder.Append(columnName);
                stringBuilder.Append(", 111) as ");
                stringBuilder.Append(columnName);
            }
            else
            {
                stringBuilder.Append(columnName);
            }

            return stringBuilder.ToString();
        }
    }
}
