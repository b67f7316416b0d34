/*
 * Builds and runs the queries behind lookup lists. One returns up to 100 full rows of the lookup
 * table for a record key. The other returns a searchable list whose columns and filters come from
 * the layout attributes. The search SQL starts with the record key and an empty-string column,
 * adds comma-joined region, hospital and interchange code lists built by correlated FOR XML PATH
 * subqueries, then the configured code, description, validation, note and date columns. Filters
 * are appended in a fixed order, with a counter deciding between where and and. searchType 1
 * searches and sorts by code, 2 by description, and any other value adds neither.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    internal static class cFetchLookUpList
    {
        //Change Start 03760
        public static DataSet Execute(ICoreController coreController, cMaintenanceWorkAreaTypeAttributes lookUpLayout, long recordID)
        {
            // Uses the record-key query below, which returns all columns of at most 100 matching
            // rows.
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, SQL(lookUpLayout, recordID)));
        }
    
        public static DataSet Execute(ICoreController coreController,
                                      int searchType,
                                      long lookUpID,
                                      cMaintenanceWorkAreaTypeAttributes lookUpLayout,
                                      string criteria,
                                      string clause,
                                      bool activeValuesOnly,
                                      bool useTopCount)
        {
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement,
                                                               SQL(coreController, searchType, lookUpID, lookUpLayout, criteria, clause, activeValuesOnly, useTopCount)));
        }
        //Change End 03760

        private static string SQL(ICoreController coreController, int searchType, long lookUpID, cMaintenanceWorkAreaTypeAttributes lookUpLayout, string criteria, string clause, bool activeValuesOnly, bool useTopCount)
        {
            // Counts the conditions already written. When it is zero the next condition opens with
            // " where ", otherwise with " and ".
            int i = 0;
            StringBuilder sql = new StringBuilder();

            sql.Append("select ");
            if (useTopCount)
            {
                // With no search type of 1 or 2 there is no order by, so which 100 rows come back
                // is up to the database.
                sql.Append(" top 100 ");
            }
            sql.Append(lookUpLayout["RecordKeyColumn"]);
            // An unnamed empty-string column sits second, right after the record key.
            sql.Append(", ''");

            string regionTableName = lookUpLayout["RegionTableName"];
            // The region code list appears only when the user profile has more than one region and
            // the layout names a region table. substring(...,3,1000) drops the leading ", ", so ",
            // R1, R2" becomes "R1, R2", capped at 1000 characters.
            if ((coreController.CoreControlDetail.Profile.GetRegionCount() > 1) && !string.IsNullOrWhiteSpace(regionTableName))
            {
                sql.Append(", RegionalLink = substring(isnull((select ', ' + isnull(rcl.UserCode, '') as 'text()' from [");
                sql.Append(regionTableName);
                sql.Append("] rc with(nolock) inner join REGN_LookUp rcl with(nolock) on rc.RegionLink = rcl.RecordID ");
                sql.Append(" where rc.RecordID = l.RecordID for xml path('')), ''), 3, 1000) ");
            }

            string hospitalTableName = lookUpLayout["HospitalTableName"];
            // The hospital code list follows the same rules, using the hospital count and
            // HOSP_LookUp user codes.
            if ((coreController.CoreControlDetail.Profile.GetHospitalCount() > 1) && !string.IsNullOrWhiteSpace(hospitalTableName))
            {
                sql.Append(", HospitalLink = substring(isnull((select ', ' + isnull(hcl.UserCode, '') as 'text()' from [");
                sql.Append(hospitalTableName);
                sql.Append("] hc with(nolock) inner join HOSP_LookUp hcl with(nolock) on hc.HospitalLink = hcl.RecordID ");
                sql.Append(" where hc.RecordID = l.RecordID for xml path('')), ''), 3, 1000) ");
            }

            // Each configured column is appended as ", name". Empty names add nothing, and
            // ValidFrom/ValidTo are formatted through the profile date format by CheckColumnName.
            sql.Append(CheckColumnName(coreController, lookUpLayout["UserCodeColumn"]));
            sql.Append(CheckColumnName(coreController, lookUpLayout["UserDescriptionColumn"]));
            sql.Append(CheckColumnName(coreController, lookUpLayout["ValidateCodeColumn"]));
            sql.Append(CheckColumnName(coreController, lookUpLayout["ValidateDescriptionColumn"]));
            sql.Append(CheckColumnName(coreController, lookUpLayout["LookUpNoteColumn"]));
            sql.Append(CheckColumnName(coreController, lookUpLayout["ValidFromColumn"]));
            sql.Append(CheckColumnName(coreController, lookUpLayout["ValidToColumn"]));

            // FULL SDC intervention lookup
            if(string.Equals(lookUpLayout["LookUpTableName"], "ICD_EDInterventionValueSet", StringComparison.OrdinalIgnoreCase))
            {
                // For ICD_EDInterventionValueSet, InterventionType '1' and '2' are turned into
                // display labels and any other value becomes ''. The four extra columns use the
                // overload that never reformats dates.
                sql.Append(", CASE WHEN InterventionType = '1' THEN 'INV - Investigative Technology' WHEN InterventionType = '2' THEN 'THE - Therapeutic' ELSE '' END AS InterventionType ");
                sql.Append(CheckColumnName("ShortDescription"));
                sql.Append(CheckColumnName("SNOMED_CT_CA_conceptID"));
                sql.Append(CheckColumnName("DescriptionID"));
                sql.Append(CheckColumnName("SCTdescription"));
            }

            string interchangeInColumn = lookUpLayout["InterchangeColumn"];
            if (!string.IsNullOrWhiteSpace(interchangeInColumn))
            {
                // Lists the record's interchange values the same way as the region codes, joined
                // with ", " and capped at 1000 characters. When lookUpID > 0, matching LookUpID is
                // also required.
                sql.Append(", InterfaceIn = substring(isnull((select ', ' + isnull(");
                sql.Append(interchangeInColumn);
                sql.Append(", '') as 'text()' ");
                sql.Append("from [");
                sql.Append(lookUpLayout["InterchangeTableName"]);
                sql.Append("] ic  with(nolock) where ");
                if (lookUpID > 0)
                {
                    sql.Append("ic.LookUpID = l.LookUpID and ");
                }
                sql.Append("ic.RecordID = l.RecordID ");
                sql.Append("for xml path('')), ''), 3, 1000)");
            }

            sql.Append(" from ");
            sql.Append(lookUpLayout["LookUpTableName"]);
            sql.Append(" l  with(nolock) ");

            if (lookUpID > 0)
            {
                // The lookup id filter always comes first, so when present it takes the " where ".
                sql.Append(" where LookUpID = ");
                sql.Append(lookUpID);
                ++i;
            }
            // CheckColumnName is used here only as a non-empty test on the column name. For
            // example, ValidTo "ValidTo" with an empty ValidFrom adds just "ValidTo >= GETDATE()".
            if (activeValuesOnly && CheckColumnName(coreController, lookUpLayout["ValidToColumn"]).Length > 0)
            {
                if (i == 0)
                {
                    sql.Append(" where ");
                }
                else
                {
                    sql.Append(" and ");
                }
                sql.Append(lookUpLayout["ValidToColumn"]);
                sql.Append(" >= GETDATE()");
                ++i;
            }
            // Together with the ValidTo test, this keeps only rows whose validity window contains
            // the current time when activeValuesOnly is set.
            if (activeValuesOnly && CheckColumnName(coreController, lookUpLayout["ValidFromColumn"]).Length > 0)
            {
                if (i == 0)
                {
                    sql.Append(" where ");
                }
                else
                {
                    sql.Append(" and ");
                }
                sql.Append(lookUpLayout["ValidFromColumn"]);
                sql.Append(" <= GETDATE()");
                ++i;
            }
            // ExtraCriteria "1" restricts rows to IsDischarge = 1.
            if (lookUpLayout["ExtraCriteria"]  == "1")
            {
                if (i == 0)
                {
                    sql.Append(" where ");
                }
                else
                {
                    sql.Append(" and ");
                }
                sql.Append(" IsDischarge = 1 ");
                ++i;
            }

            // Code search wraps its OR alternatives in parentheses so they stay inside the AND
            // chain. For lookUpID 5 on ICD_Diagnosis10 the text becomes " where LookUpID = 5 and
            // (UserCode like … or ValidateCode like …) order by " followed by the user code
            // column.
            if (searchType == 1) //by code
            {
                // Empty criteria skip the filter but the results are still ordered by code.
                if (criteria.Length > 0)
                {
                    if (i == 0)
                    {
                        sql.Append(" where (");
                    }
                    else
                    {
                        sql.Append(" and (");
                    }
                    sql.Append(lookUpLayout["UserCodeColumn"]);
                    sql.Append(" like ");
                    sql.Append(cCommonMethods.FormatVarcharLike(criteria));
                    //searching only in userCode and ValidateCode just for ICD lookups
                    //This change: QCR #2510:Search the Intervention lookup by the ICDValidate code
                    if (System.String.Equals(lookUpLayout["LookUpTableName"], "ICD_Diagnosis10", StringComparison.OrdinalIgnoreCase) ||
                            (System.String.Equals(lookUpLayout["LookUpTableName"], "ICD_Interventions10", StringComparison.OrdinalIgnoreCase)))
                    {
                        // For the two ICD-10 lookup tables, the validate code column is also
                        // searched with the same pattern.
                        sql.Append(" or ");
                        sql.Append(lookUpLayout["ValidateCodeColumn"]);
                        sql.Append(" like ");
                        sql.Append(cCommonMethods.FormatVarcharLike(criteria));
                    }
                    // search additional intervention columns
                    if (String.Equals(lookUpLayout["LookUpTableName"], "ICD_EDInterventionValueSet", StringComparison.OrdinalIgnoreCase))
                    {
                        // ED intervention lookups also match the short description, concept id,
                        // description id and SCT description columns.
                        sql.Append(" or ");
                        sql.Append("ShortDescription");
                        sql.Append(" like ");
                        sql.Append(cCommonMethods.FormatVarcharLike(criteria));
                        sql.Append(" or ");
                        sql.Append("SNOMED_CT_CA_conceptID");
                        sql.Append(" like ");
                        sql.Append(cCommonMethods.FormatVarcharLike(criteria));
                        sql.Append(" or ");
                        sql.Append("DescriptionID");
                        sql.Append(" like ");
                        sql.Append(cCommonMethods.FormatVarcharLike(criteria));
                        sql.Append(" or ");
                        sql.Append("SCTdescription");
                        sql.Append(" like ");
                        sql.Append(cCommonMethods.FormatVarcharLike(criteria));
                    }
                    sql.Append(")");
                    ++i;
                }
                sql.Append(" order by ");
                sql.Append(lookUpLayout["UserCodeColumn"]);
            }
            else if (searchType == 2) //by description
            {
                // Description search is a single condition, so no parentheses are needed.
                if (criteria.Length > 0)
                {
                    if (i == 0)
                    {
                        sql.Append(" where ");
                    }
                    else
                    {
                        sql.Append(" and ");
                    }
                    sql.Append(lookUpLayout["UserDescriptionColumn"]);
                    sql.Append(" like ");
                    sql.Append(cCommonMethods.FormatVarcharLike(criteria));
                    ++i;
                }
                // Description search always orders by the description column, even with empty
                // criteria.
                sql.Append(" order by ");
                sql.Append(lookUpLayout["UserDescriptionColumn"]);
            }

            return sql.ToString();
        }

        /// <summary>
        /// Returns up to 100 full rows of the lookup table whose record key column equals recordID,
        /// which is appended as a number.
        /// </summary>
        private static string SQL(cMaintenanceWorkAreaTypeAttributes lookUpLayout, long recordID)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select top 100 * from ");
            sql.Append(lookUpLayout["LookUpTableName"]);
            sql.Append("  with(nolock) where ");
            sql.Append(lookUpLayout["RecordKeyColumn"]);
            sql.Append(" = ");
            sql.Append(recordID);
            
            return sql.ToString();
        }

        /// <summary>
        /// Returns "" for a null or empty name, otherwise ", name". Names equal to VALIDFROM or
        /// VALIDTO (case-insensitive) are wrapped in dbo.ConvertToDateString using the SQL format
        /// derived from the profile's DateFormat, and aliased back to the same name so result
        /// column names do not change.
        /// </summary>
        private static string CheckColumnName(ICoreController coreController, string columnName)
        {
            if (columnName == null || columnName.Length == 0)
            {
                return ("");
            }
            StringBuilder sql = new StringBuilder();
            sql.Append(", ");
            if (columnName.ToUpper() == "VALIDFROM" || columnName.ToUpper() == "VALIDTO")
            {
                string dateFormat = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));
                sql.Append($"dbo.ConvertToDateString({columnName}, {dateFormat}) as {columnName}");
            }
            else
            {
                sql.Append(columnName);
            }
            return sql.ToString();
        }

        /// <summary>
        /// Same as the overload above, but without date formatting, for fixed column names that
        /// need no profile.
        /// </summary>
        private static string CheckColumnName(string columnName)
        {
            if (columnName == null || columnName.Length == 0)
            {
                return ("");
            }
            StringBuilder sql = new StringBuilder();
            sql.Append(", ");
            sql.Append(columnName);
            return sql.ToString();
        }
    }
}
