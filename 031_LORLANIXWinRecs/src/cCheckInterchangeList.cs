/*
 * Detects whether an interchange value is already in use, first in the in-memory "InterchangeIn"
 * grid of the first maintenance multiple list, then in the database. AlreadyExistsList walks the
 * grid's occurrences and skips the one being edited. AlreadyExistsDatabase builds a count query
 * through CountCommand and reports whether any other record already holds the value. The layout
 * attributes passed in supply the table and column names written into that query. Optional
 * hospital and region link ids narrow the check to records that share one of those links or the
 * default link 0.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cCheckInterchangeList
    {
        //Change Start 03760
        public static bool AlreadyExistsList(IMaintenanceElements maintenanceElements, string value, int occurrence)
        {
            // A blank value or missing elements is reported as "not a duplicate", so callers go on
            // to accept the value.
            if (value.Trim().Length == 0 || maintenanceElements == null)
                return false;

            // Occurrences are 1-based and the loop includes Occurrences itself. Only list index 0
            // is consulted.
            for (int i = 1; i <= maintenanceElements.MaintenanceMultipleList[0].Occurrences; i++) //list of Interchanges for this list
            {
                //dont compare with same occurrence here
                //if occurrence is zero it means we are setting a new occurrence
                if (occurrence == 0 || ((occurrence > 0) && (i != occurrence)))
                {
                    // Comparison is C# string equality, which is ordinal and case-sensitive. For
                    // example, editing occurrence 2 of three entries compares against occurrences
                    // 1 and 3 only, while occurrence 0 (a new entry) compares against all three.
                    if(value == maintenanceElements.MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System])
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns false without a query when there is no layout or the value is empty. The value
        /// is not trimmed here, so a value of spaces still reaches the database.
        /// </summary>
        public static bool AlreadyExistsDatabase(long recordID, cMaintenanceWorkAreaTypeAttributes lookUpLayout,
                                                 string value,
                                                 System.Collections.Generic.IEnumerable<long> hospitalLinks = null,
                                                 System.Collections.Generic.IEnumerable<long> regionLinks = null)
        {
            if (lookUpLayout == null || value.Length == 0)
                return false;

            IDataAccess objRetrieve = cDataAccess.GetInstance();
            ICommand command = CountCommand(recordID, lookUpLayout, value, hospitalLinks, regionLinks);
            // count(*) comes back as an int, so the unboxing cast matches. Any count above zero
            // means another record already has the value.
            int count = (int)objRetrieve.ExecuteScalar(command);
            return count > 0;
        }

        private static ICommand CountCommand(long recordID, cMaintenanceWorkAreaTypeAttributes lookUpLayout, string value, System.Collections.Generic.IEnumerable<long> hospitalLinks = null, System.Collections.Generic.IEnumerable<long> regionLinks = null)
        {
            // QCR #78899 use modern key name when appropriate
            string lookupTable = lookUpLayout["LookUpTableName"] ?? "";
            // Lookup tables whose names start with INST_, HOSP_ or REGN_ (case-insensitive) use
            // HospitalID/RegionID as the link column name. All others use HospitalLink/RegionLink.
            bool modern = lookupTable.StartsWith("INST_", StringComparison.OrdinalIgnoreCase) ||
                          lookupTable.StartsWith("HOSP_", StringComparison.OrdinalIgnoreCase) ||
                          lookupTable.StartsWith("REGN_", StringComparison.OrdinalIgnoreCase);

            StringBuilder sql = new StringBuilder();
            sql.AppendLine("select count(*)");
            sql.AppendLine(" from " + lookUpLayout["InterchangeTableName"] + " i with(nolock)");
            // The "RecordID <>" condition excludes the record being saved, so its own existing
            // value is not counted as a duplicate.
            sql.Append(" where i.RecordID <> ");
            sql.Append(recordID);
            sql.AppendLine(" and i." + lookUpLayout["InterchangeColumn"] + " = @value");
            // look up id
            if (cCommonMethods.ParseLong(lookUpLayout["7"]) > 0)
            {
                // When the layout's "7" attribute parses to a positive number, the matching
                // lookup-table row must also carry that LookUpID.
                sql.AppendLine(" and exists (");
                sql.AppendLine("    select * ");
                sql.AppendLine("    from " + lookupTable + " l with(nolock)");
                sql.AppendLine("    where l.RecordID = i.RecordID");
                sql.AppendLine("    and LookUpID = " + cCommonMethods.ParseLong(lookUpLayout["7"]) + ")");
            }
            // hospital links
            if (hospitalLinks != null && hospitalLinks.Count() > 0)
            {
                // For example, hospitalLinks {5, 9} produces "in (0, 5, 9)", so records linked to
                // the default 0 also count as clashes.
                sql.AppendLine(" and exists (");
                sql.AppendLine("    select * ");
                sql.AppendLine("    from " + lookUpLayout["HospitalTableName"] + " l with(nolock) ");
                sql.AppendLine("    where l.RecordID = i.RecordID");
                // Always filter on default value
                sql.AppendLine("    and l." + (modern ? "HospitalID" : "HospitalLink") + " in (0, " + string.Join(", ", hospitalLinks) + "))");
            }
            // region links
            if (regionLinks != null && regionLinks.Count() > 0)
            {
                // Same pattern as the hospital filter, applied to the layout's region table and
                // the region link ids.
                sql.AppendLine(" and exists (");
                sql.AppendLine("    select * ");
                sql.AppendLine("    from " + lookUpLayout["RegionTableName"] + " l with(nolock) ");
                sql.AppendLine("    where l.RecordID = i.RecordID");
                // Always filter on default value
                sql.AppendLine("    and l." + (modern ? "RegionID" : "RegionLink") + " in (0, " + string.Join(", ", regionLinks) + "))");
            }
            ICommand command = new cCommand(eCommandType.TextStatement, sql.ToString());
            // Only the compared value is sent as a parameter. The table names, column names and
            // ids are part of the statement text.
            command.Parameters.Include(new cParameter("@value", DbType.AnsiString, 0, value));
            return command;
        }
    }
}
//Change End 03760
