/*
 * Builds the text of a SQL WHERE clause for a record search and registers a matching parameter on
 * the supplied command for each placeholder it writes. Query walks the search fields, and
 * BuildFieldQuery sends each filtering field to a clause builder chosen by data type. Query then
 * appends fixed filters for module type, extra criteria, deleted rows, profiles, region and
 * hospital links, chart prefix and sensitivity level. Each fragment built here ends with " and ",
 * and Query trims the last one. The clause text and the command are filled together, so the
 * returned string only runs against the same command.
 */
using System;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.Utility
{
    // *****************************************
    //  This class is the Query of a record search
    // *****************************************
    // Parameters are used where possible to aid performance
    internal class cWhereBuilder
    {
        /// <summary>
        /// Stores the caller's control detail and search elements with no checks. Query later reads
        /// the user's profile and links from the first and every search setting from the second.
        /// </summary>
        internal cWhereBuilder(ICoreControlDetail coreControlDetail, cRecordSearchElements recordSearchElements)
        {
            CoreControlDetail = coreControlDetail;
            RecordSearchElements = recordSearchElements;
        }

        /// <summary>
        /// Supplies the current user: chart prefix, region and hospital profile links, and the
        /// detail handed to the sensitivity filter.
        /// </summary>
        private ICoreControlDetail CoreControlDetail { get; set; }

        /// <summary>
        /// Holds the search fields, extra criteria, module type and the string settings read
        /// through the eRecordSearchElement indexer, such as the base table, key, delete flag and
        /// interchange names.
        /// </summary>
        private cRecordSearchElements RecordSearchElements { get; set; }

        /// <summary>
        /// Fragments are appended in a fixed order: field criteria, module type, extra criteria,
        /// deleted-row filter, profile filter, links, chart prefix, then sensitivity. Unless
        /// ViewDeleteFlagRecord parses as true, rows of the base table whose delete flag is neither
        /// 0 nor null are excluded. Parameters are added to command as a side effect, so a second
        /// call on the same command adds the same names again through Include.
        /// </summary>
        public string Query(ICommand command)
        {
            // The builder starts with the keyword so fragments can be appended directly. If
            // nothing is appended the result is just " where ", because its last four characters
            // are not "and ".
            StringBuilder where = new StringBuilder(" where ");

            foreach (cSearchField searchField in RecordSearchElements.SearchFields)
            {
                // Sort-only fields shape ordering, not filtering, so they add no condition. Every
                // other field goes through BuildFieldQuery, which may still return empty text.
                if (searchField.ShowInResults != eShowInResults.SortOnly)
                {
                    where.Append(BuildFieldQuery(command, searchField));
                }
            }

            // add module type
            if (RecordSearchElements[eRecordSearchElement.ModuleTypeName].Length > 0)
            {
                where.Append(RecordSearchElements[eRecordSearchElement.ModuleTypeName]);
                where.Append(" = @moduleType and ");
                // The column name comes from the ModuleTypeName setting and is written into the
                // text as is. The value is the ModuleType enum cast to int and bound as
                // @moduleType, so this filter is only added when that setting is non-empty.
                command.Parameters.Include(new cParameter("@moduleType", System.Data.DbType.Int32, 0, (int)RecordSearchElements.ModuleType));
            }

            // add extra search criteria
            if (RecordSearchElements.ExtraSearchCriteria != null)
            {
                // Each extra table's Criteria is copied into the text verbatim. Its parameters are
                // added to the same command so that the placeholders inside that text resolve.
                foreach (IModuleExtraSearchTable extraSearchTable in RecordSearchElements.ExtraSearchCriteria)
                {
                    // Entries with empty criteria are skipped whole, including any parameters they
                    // carry.
                    if (extraSearchTable.Criteria.Length > 0)
                    {
                        where.Append(extraSearchTable.Criteria);
                        where.Append(" and ");

                        // check if there are any extra parameters
                        if (extraSearchTable.Parameters != null)
                        {
                            // set command parameters (as they are required for the criteria in the record select do they need to bubble up)
                            foreach (IParameter searchParam in extraSearchTable.Parameters)
                            {
                                // Each parameter object is passed to the command unchanged, so its
                                // name must match a placeholder in the criteria text just
                                // appended.
                                command.Parameters.Include(searchParam);
                            }
                        }
                    }                       
                }
            }

            // don't view deleted records unless specifically requested to
            if (!cCommonMethods.ParseBoolean(RecordSearchElements[eRecordSearchElement.ViewDeleteFlagRecord]))
            {
                where.Append(" (");
                where.Append(RecordSearchElements[eRecordSearchElement.BaseSearchTable]);
                where.Append(".");
                where.Append(RecordSearchElements[eRecordSearchElement.DeleteFlagName]);
                where.Append(" = 0 or ");
                where.Append(RecordSearchElements[eRecordSearchElement.BaseSearchTable]);
                where.Append(".");
                where.Append(RecordSearchElements[eRecordSearchElement.DeleteFlagName]);
                where.Append(" is null) and ");           
            }

            // don't view profiles on CPI/VH tables
            if (RecordSearchElements[eRecordSearchElement.BaseSearchTable] == "VH_Record")
            {
                where.Append(" (VH_Record.IsProfile = 0 or VH_Record.IsProfile is null) and ");
            }
            
            // add the region/hospital links to the command
            string linkQuery = cGetLinksSQL.Execute(RecordSearchElements[eRecordSearchElement.BaseSearchTable], command, CoreControlDetail.User.UserRegionProfileLinks, CoreControlDetail.User.UserHospitalProfileLinks);

            // cGetLinksSQL.Execute gets the base table, the command and the user's region and
            // hospital profile links, and returns condition text. When that text is empty, no
            // condition and no extra " and " are added.
            if (linkQuery.Length > 0)
            {
                where.Append(linkQuery);
                where.Append(" and ");
            }

            // the clinicians profile might have chart prefix(es)
            where.Append(BuildChartPrefixQuery(command));

            // cater for no sensitivity level in procedures
            if (RecordSearchElements.ModuleType != eModuleType.LOC)
            {
                where.Append(cSensitiveLevel.BuildWhere(command, CoreControlDetail, RecordSearchElements));
            }

            // Each fragment built in this class ends in " and ", so dropping the last four
            // characters removes the final dangling connector. For example " where A.x = @p and "
            // becomes " where A.x = @p ".
            if (cCommonMethods.Right(where.ToString(), 4) == "and ")
            {
                where.Remove(where.Length - 4, 4);
            }

            // The returned text must be run with this same command, which now holds every
            // parameter named in it.
            return where.ToString();
        }

        private string BuildSensitiveLevelQuery(ICommand command)
        {
            // get sensitive level in main data access script
            // keep this as when interchange is used the message needs to be deleted if the sensitive level is too high
            if (cCommonMethods.ParseBoolean(RecordSearchElements[eRecordSearchElement.InterchangeSearch]))
            {
                return "";
            }

            StringBuilder where = new StringBuilder();

            return where.ToString();
        }

        /// <summary>
        /// Limits results to charts whose number starts with the user's chart prefix, either
        /// directly or with an X, Y or Z in front. It returns empty text when the user has no
        /// prefix or the base table is neither CPI_Record nor VH_Record.
        /// </summary>
        private string BuildChartPrefixQuery(ICommand command)
        {
            // An empty prefix means no restriction, so no text or parameters are produced.
            if (CoreControlDetail.User.UserProfile.ChartPrefix.Length == 0)
            {
                return "";
            }

            StringBuilder where = new StringBuilder();

            // The base table decides how the chart number is reached. For any other table the
            // default branch returns before parameters are added.
            switch (RecordSearchElements[eRecordSearchElement.BaseSearchTable].ToString())
            {
                // The chart number is on the searched table itself, so the four like tests apply
                // to CPI_Record directly.
                case "CPI_Record":
                    where.Append(" (CPI_Record.ChartNumber like @prefix ");
                    where.Append(" or CPI_Record.ChartNumber like @prefixX ");
                    where.Append(" or CPI_Record.ChartNumber like @prefixY ");
                    where.Append(" or CPI_Record.ChartNumber like @prefixZ) and ");
                    break;
                // VH_Record has no chart number here, so its PatientID is matched against
                // RecordIDs of CPI_Record rows whose chart number fits the prefix.
                case "VH_Record":
                    where.Append(" VH_Record.PatientID in (select RecordID from CPI_Record where ChartNumber like @prefix ");
                    where.Append(" or ChartNumber like @prefixX ");
                    where.Append(" or ChartNumber like @prefixY ");
                    where.Append(" or ChartNumber like @prefixZ) and ");
                    break;
                default:
                    // Returning here skips the parameter additions below, so unused prefix
                    // parameters are never added.
                    return "";
            }            

            // Each pattern is the prefix with a trailing wildcard. For prefix "AB" the four values
            // are "AB%", "XAB%", "YAB%" and "ZAB%", each bound as a string of size 50.
            command.Parameters.Include(new cParameter("@prefix", System.Data.DbType.String, 50, CoreControlDetail.User.UserProfile.ChartPrefix + "%"));
            command.Parameters.Include(new cParameter("@prefixX", System.Data.DbType.String, 50, "X" + CoreControlDetail.User.UserProfile.ChartPrefix + "%"));
            command.Parameters.Include(new cParameter("@prefixY", System.Data.DbType.String, 50, "Y" + CoreControlDetail.User.UserProfile.ChartPrefix + "%"));
            command.Parameters.Include(new cParameter("@prefixZ", System.Data.DbType.String, 50, "Z" + CoreControlDetail.User.UserProfile.ChartPrefix + "%"));

            return where.ToString();
        }

        private string BuildFieldQuery(ICommand command, cSearchField searchField)
        {
            // construct a field name for a parameter
            string fieldName = "@" + searchField.Field.FieldDetail.TableName + "_" + searchField.Field.FieldDetail.ColumnName;

            // add none result field - used when determining sensitive level
            if (searchField.ShowInResults == eShowInResults.YesSelect)
            {
                return "";
            }

            // A field with no table or no column cannot be written as a qualified column, so it
            // adds nothing.
            if (searchField.Field.FieldDetail.TableName.Length == 0 || searchField.Field.FieldDetail.ColumnName.Length == 0)
            {
                return "";
            }

            // the record id has to be against the correct table
            if (searchField.Field.FieldDetail.ColumnName == RecordSearchElements[eRecordSearchElement.RecordKeyName])
            {
                // When the column is the record key, it is qualified with the base search table
                // rather than the field's own table. It is always compared as an integer, so
                // non-numeric criteria fall back to a match on 0.
                StringBuilder clause = new StringBuilder();
                clause.Append(RecordSearchElements[eRecordSearchElement.BaseSearchTable]);
                clause.Append(".");
                clause.Append(searchField.Field.FieldDetail.ColumnName);
                clause.Append(GetNumericCriteria(command, fieldName, searchField));
                clause.Append(" and ");
                return clause.ToString();
            }
            
            // The main data type picks the clause builder. Any value not listed throws an
            // ArgumentException, which ends the whole Query call.
            switch (searchField.Field.FieldDetail.MainDataType)
            {
                case eMainDataType.Number:
                    return BuildNumericClause(command, fieldName, searchField);
                case eMainDataType.String:
                    return BuildStringClause(command, fieldName, searchField);
                case eMainDataType.Date:
                    return BuildDateClause(command, fieldName, searchField);
                case eMainDataType.Time:
                    return BuildTimeClause(command, fieldName, searchField);
                // Look-up fields normally filter on a joined look-up table, but postal codes are
                // compared as plain strings on their own column.
                case eMainDataType.LookUp:
                    // postal codes are just string fields
                    if (searchField.Field.FieldDetail.FieldDataType == eFieldDataType.PostalCode)
                    {
                        return BuildPostalCodeClause(command, fieldName, searchField);
                    }

                    return BuildLookUpClause(command, fieldName, searchField);
                default:
                    throw new ArgumentException("Search field data type not valid.");
            }
        }

        /// <summary>
        /// A number field whose storage type is VarChar is searched as text. Otherwise Decimal
        /// fields are bound as Double and the rest as Int64.
        /// </summary>
        private string BuildNumericClause(ICommand command, string paramName, cSearchField searchField)
        {
            if (searchField.Field.FieldDetail.FieldDataType == eFieldDataType.VarChar)
            {
                return BuildStringClause(command, paramName, searchField);
            }

            StringBuilder clause = new StringBuilder();

            clause.Append(GetNumericFieldNameClause(searchField));

            // Only Decimal uses the double path. Other numeric storage types use the integer path,
            // so a value like "2.5" fails IsNumber there and falls back to a match on 0.
            if (searchField.Field.FieldDetail.FieldDataType == eFieldDataType.Decimal)
            {
                clause.Append(GetDoubleCriteria(command, paramName, searchField));
            }
            else
            {
                clause.Append(GetNumericCriteria(command, paramName, searchField));
            }

            clause.Append(" and ");
            
            return clause.ToString();
        }

        /// <summary>
        /// Writes the qualified column followed by the date criteria. Dates are bound as strings,
        /// so the comparison depends on how the database converts them against the column.
        /// </summary>
        private string BuildDateClause(ICommand command, string paramName, cSearchField searchField)
        {
            StringBuilder clause = new StringBuilder();

            clause.Append(GetDateFieldNameClause(searchField));
            clause.Append(GetDateCriteria(command, paramName, searchField));
            clause.Append(" and ");
            
            return clause.ToString();
        }

        /// <summary>
        /// Compares the raw column, qualified with its table, against the time criteria. Times are
        /// bound as strings.
        /// </summary>
        private string BuildTimeClause(ICommand command, string paramName, cSearchField searchField)
        {
            StringBuilder clause = new StringBuilder();

            clause.Append(GetStringFieldNameClause(searchField));
            clause.Append(GetTimeCriteria(command, paramName, searchField));
            clause.Append(" and ");
            
            return clause.ToString();
        }

        /// <summary>
        /// Writes the qualified column followed by a prefix like, an exact match or a between,
        /// chosen in GetVarCharCriteria.
        /// </summary>
        private string BuildStringClause(ICommand command, string paramName, cSearchField searchField)
        {
            StringBuilder clause = new StringBuilder();

            clause.Append(GetStringFieldNameClause(searchField));
            clause.Append(GetVarCharCriteria(command, paramName, searchField));
            clause.Append(" and ");
            
            return clause.ToString();
        }
        
        /// <summary>
        /// Builds the same clause as BuildStringClause, on the field's own table and column.
        /// </summary>
        private string BuildPostalCodeClause(ICommand command, string paramName, cSearchField searchField)
        {
            StringBuilder clause = new StringBuilder();

            clause.Append(GetStringFieldNameClause(searchField));
            clause.Append(GetVarCharCriteria(command, paramName, searchField));
            clause.Append(" and ");
            
            return clause.ToString();
        }

        /// <summary>
        /// Builds the look-up condition from the look-up layout. Interchange searches compare one
        /// interchange column; other searches compare the user code column, and often the
        /// description as well. Either branch may then add a LookUpID match. The table alias is
        /// always a table name with the column name directly after it.
        /// </summary>
        private string BuildLookUpClause(ICommand command, string paramName, cSearchField searchField)
        {
            StringBuilder clause = new StringBuilder();

            # region LOOK UP FIELD - INTERCHANGE

            // InterchangeSearch is a string setting parsed as a boolean, which selects the branch
            // that searches the interchange column.
            if (cCommonMethods.ParseBoolean(RecordSearchElements[eRecordSearchElement.InterchangeSearch]))
            {
                // if the look up table is different to the interchange table then use the interchange table otherwise use the look up table
                if (searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName != searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.InterchangeTableName)
                {
                    // append the interchangetable name
                    clause.Append(searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.InterchangeTableName);

                    // rebuild the param name to be for the interchange table
                    paramName = "@" + searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.InterchangeTableName;
                }
                else
                {
                    // append the lookuptable name
                    clause.Append(searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName);

                    // rebuild the param name to be for the look up table
                    paramName = "@" + searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName;
                }
                

                // add in the field name Look up naming convention is tablename + fieldname + LookupID
                paramName = paramName + searchField.Field.FieldDetail.ColumnName + "_" + searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.InterchangeColumn;

                // The condition reads alias.InterchangeColumn, where the alias is the table name
                // chosen above followed by the field's column name.
                clause.Append(searchField.Field.FieldDetail.ColumnName);
                clause.Append(".");
                clause.Append(searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.InterchangeColumn);

                // A null criteria matches rows whose interchange value is null.
                if (searchField.Criteria == null)
                {
                    clause.Append(" is null ");
                }
                else if (searchField.Criteria == String.Empty)
                {
                    // An empty criteria is bound as "" and compared with =, which matches only
                    // rows holding an empty string. This differs from the null case above.
                    clause.Append(" = ");
                    clause.Append(paramName);
                    command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, ""));
                }
                else
                {
                    clause.Append(GetVarCharCriteria(command, paramName, searchField));
                }
            }

            # endregion            

            # region LOOK UP FIELD - NON INTERCHANGE
            else
            {
                // Naming convention is tablename + fieldname + LookupID
                string userCodeParamName = "@" + searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName + searchField.Field.FieldDetail.ColumnName + "_" + searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserCodeColumn;
                clause.Append(" (");
                clause.Append(searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName);
                clause.Append(searchField.Field.FieldDetail.ColumnName);
                clause.Append(".");
                clause.Append(searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserCodeColumn);

                // Both null and empty criteria bind "" to the user code parameter, so only rows
                // with an empty code match.
                if (searchField.Criteria == null || searchField.Criteria == String.Empty)
                {
                    clause.Append(" = ");
                    clause.Append(userCodeParamName);
                    command.Parameters.Include(new cParameter(userCodeParamName, System.Data.DbType.String, 50, ""));
                }
                else
                {
                    // The user code uses the usual text rules: a prefix like by default, = when
                    // ExactMatch is set, or a between.
                    clause.Append(GetVarCharCriteria(command, userCodeParamName, searchField));

                    // also do description for non specific field types
                    if (
                            searchField.Field.FieldDetail.FieldDataType != eFieldDataType.VarChar
                            && searchField.Field.FieldDetail.FieldDataType != eFieldDataType.UserProfile
                            && searchField.Field.FieldDetail.FieldDataType != eFieldDataType.InstitutionProfile
                        )
                    {
                        // The description test reuses the same criteria on the
                        // UserDescriptionColumn. For VarChar, UserProfile and InstitutionProfile
                        // fields only the user code is tested.
                        string userDescriptionParamName = "@" + searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName + searchField.Field.FieldDetail.ColumnName + "_" + searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserDescriptionColumn;
                        clause.Append(" or ");
                        clause.Append(searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName);
                        clause.Append(searchField.Field.FieldDetail.ColumnName);
                        clause.Append(".");
                        clause.Append(searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserDescriptionColumn);

                        // The table name is compared in upper case, so PRVDR_LOOKUP matches in any
                        // letter case.
                        if (searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName.ToUpper() == "PRVDR_LOOKUP")
                        {
                            // For this table the description parameter is sized to at least 50 and
                            // up to the field size, rather than the fixed 50 used by
                            // GetVarCharCriteria.
                            clause.Append(GetVarCharCriteriaLike(command, userDescriptionParamName, searchField));
                        }
                        else
                        {
                            clause.Append(GetVarCharCriteria(command, userDescriptionParamName, searchField));
                        }
                    }                    
                }

                clause.Append(")");
            }
            #endregion

            // The look-up group now ends in " and ", so the LookUpID condition below, or Query's
            // final trim, can follow it.
            clause.Append(" and ");

            // add lookupid in for none interchange lookups
            if (searchField.Field.FieldDetail.LookUpID > 0)
            {
                // Added after either branch whenever LookUpID is positive. It limits the joined
                // look-up rows to that LookUpID, through a parameter named after the look-up alias
                // plus "_LookUpID".
                string lookUpIDParamName = "@" + searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName + searchField.Field.FieldDetail.ColumnName + "_LookUpID";
                clause.Append(searchField.Field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName);
                clause.Append(searchField.Field.FieldDetail.ColumnName);
                clause.Append(".LookUpID = ");
                clause.Append(lookUpIDParamName);
                clause.Append(" and ");
                command.Parameters.Include(new cParameter(lookUpIDParamName, System.Data.DbType.String, 50, searchField.Field.FieldDetail.LookUpID));
            }
            
            return clause.ToString();
        }

        /// <summary>
        /// Returns "table.column " with a trailing space, so an operator can follow directly.
        /// </summary>
        private string GetStringFieldNameClause(cSearchField searchField)
        {
            StringBuilder clause = new StringBuilder();
            
            clause.Append(searchField.Field.FieldDetail.TableName);
            clause.Append(".");
            clause.Append(searchField.Field.FieldDetail.ColumnName);
            clause.Append(" ");

            return clause.ToString();
        }

        /// <summary>
        /// Builds the same "table.column " text as GetStringFieldNameClause, for numeric fields.
        /// </summary>
        private string GetNumericFieldNameClause(cSearchField searchField)
        {
            StringBuilder clause = new StringBuilder();

            clause.Append(searchField.Field.FieldDetail.TableName);
            clause.Append(".");
            clause.Append(searchField.Field.FieldDetail.ColumnName);
            clause.Append(" ");

            return clause.ToString();
        }

        /// <summary>
        /// Builds the same "table.column " text as GetStringFieldNameClause, for date fields.
        /// </summary>
        private string GetDateFieldNameClause(cSearchField searchField)
        {
            StringBuilder clause = new StringBuilder();

            clause.Append(searchField.Field.FieldDetail.TableName);
            clause.Append(".");
            clause.Append(searchField.Field.FieldDetail.ColumnName);
            clause.Append(" ");

            return clause.ToString();
        }

        private string GetTimeFieldNameClause(cSearchField searchField)
        {
            StringBuilder clause = new StringBuilder();

            clause.Append("(case isdate(");
            clause.Append(searchField.Field.FieldDetail.TableName);
            clause.Append(".");
            clause.Append(searchField.Field.FieldDetail.ColumnName);
            clause.Append(") ");

            clause.Append("when 1 then convert(varchar(5), convert(datetime, ");
            clause.Append(searchField.Field.FieldDetail.TableName);
            clause.Append(".");
            clause.Append(searchField.Field.FieldDetail.ColumnName);
            clause.Append("), 14)");

            clause.Append("when 0 then null end) ");

            return clause.ToString();
        }

        /// <summary>
        /// Returns the operator and placeholder for an integer comparison and adds the Int64
        /// parameter. Between searches go to GetNumericBetweenCriteria first.
        /// </summary>
        private string GetNumericCriteria(ICommand command, string paramName, cSearchField searchField)
        {
            if (searchField.BetweenSearch) { return GetNumericBetweenCriteria(command, paramName, searchField); }

            // Non-numeric criteria, including empty criteria, do not drop the condition. They bind
            // "0", so only rows equal to 0 match.
            if (!cCommonMethods.IsNumber(searchField.Criteria))
            {
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.Int64, 0, "0"));
                return " = " + paramName;
            }

            StringBuilder clause = new StringBuilder();

            // Without ExactMatch the search is open-ended: criteria 10 matches every value of 10
            // or more.
            if (searchField.ExactMatch)
                clause.Append("=");
            else
                clause.Append(">=");

            clause.Append(paramName);
            command.Parameters.Include(new cParameter(paramName, System.Data.DbType.Int64, 0, searchField.Criteria));

            return clause.ToString();
        }

        private string GetDoubleCriteria(ICommand command, string paramName, cSearchField searchField)
        {
            if (searchField.BetweenSearch) { return GetDoubleBetweenCriteria(command, paramName, searchField); }

            if (!cCommonMethods.IsDecimal(searchField.Criteria))
            {
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.Double, 0, "0"));
                return " = " + paramName;
            }

            StringBuilder clause = new StringBuilder();

            if (searchField.ExactMatch)
                clause.Append("=");
            else
                clause.Append(">=");

            clause.Append(paramName);
            command.Parameters.Include(new cParameter(paramName, System.Data.DbType.Double, 0, searchField.Criteria));

            return clause.ToString();
        }

        private string GetNumericBetweenCriteria(ICommand command, string paramName, cSearchField searchField)
        {
            // both need to be a number to allow between
            if (!cCommonMethods.IsNumber(searchField.Criteria) || !cCommonMethods.IsNumber(searchField.Criteria2))
            {
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.Int64, 0, "0"));
                return " = " + paramName;
            }

            StringBuilder clause = new StringBuilder();

            // For parameter name "@T_C" this writes " between @T_C1 and @T_C2 ", and the two
            // parameters below use those suffixed names.
            clause.Append(" between ");
            clause.Append(paramName);
            clause.Append("1 and ");
            clause.Append(paramName);
            clause.Append("2 ");

            command.Parameters.Include(new cParameter(paramName + "1", System.Data.DbType.Int64, 0, searchField.Criteria));
            command.Parameters.Include(new cParameter(paramName + "2", System.Data.DbType.Int64, 0, searchField.Criteria2));

            return clause.ToString();
        }

        /// <summary>
        /// Same rules as the integer between, with IsDecimal checks and Double parameters. Its
        /// failure fallback also matches only 0.
        /// </summary>
        private string GetDoubleBetweenCriteria(ICommand command, string paramName, cSearchField searchField)
        {
            // both need to be a Number to allow between
            if (!cCommonMethods.IsDecimal(searchField.Criteria) || !cCommonMethods.IsDecimal(searchField.Criteria2))
            {
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.Double, 0, "0"));
                return " = " + paramName;
            }

            StringBuilder clause = new StringBuilder();

            clause.Append(" between ");
            clause.Append(paramName);
            clause.Append("1 and ");
            clause.Append(paramName);
            clause.Append("2 ");

            command.Parameters.Include(new cParameter(paramName + "1", System.Data.DbType.Double, 0, searchField.Criteria));
            command.Parameters.Include(new cParameter(paramName + "2", System.Data.DbType.Double, 0, searchField.Criteria2));

            return clause.ToString();
        }

        /// <summary>
        /// Valid dates use = or &gt;= against a string parameter. Invalid or partial dates go to
        /// GetInvalidDateCriteria, which can still turn them into a range.
        /// </summary>
        private string GetDateCriteria(ICommand command, string paramName, cSearchField searchField)
        {
            if (searchField.BetweenSearch) { return GetDateBetweenCriteria(command, paramName, searchField); }
            if (!cCommonMethods.IsDate(searchField.Criteria))
            {
                return GetInvalidDateCriteria(command, paramName, searchField);
            }

            StringBuilder clause = new StringBuilder();

            if (searchField.ExactMatch)
                clause.Append("=");
            else
                clause.Append(">=");

            clause.Append(paramName);
            // The criteria text is bound unchanged as a string of size 50, so the database
            // converts it to a date.
            command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, searchField.Criteria));
            
            return clause.ToString();
        }

        private string GetDateBetweenCriteria(ICommand command, string paramName, cSearchField searchField)
        {
            // both need to be a date to allow between
            if (!cCommonMethods.IsDate(searchField.Criteria) || !cCommonMethods.IsDate(searchField.Criteria2))
            {
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, ""));
                return " = " + paramName;
            }
            
            StringBuilder clause = new StringBuilder();
            
            clause.Append(" between ");
            clause.Append(paramName);
            clause.Append("1 and ");
            clause.Append(paramName);
            clause.Append("2 ");
            
            command.Parameters.Include(new cParameter(paramName + "1", System.Data.DbType.String, 50, searchField.Criteria));
            command.Parameters.Include(new cParameter(paramName + "2", System.Data.DbType.String, 50, searchField.Criteria2));

            return clause.ToString();
        }
        
        /// <summary>
        /// Same shape as GetDateCriteria, using IsTime. Invalid single times go to
        /// GetInvalidTimeCriteria.
        /// </summary>
        private string GetTimeCriteria(ICommand command, string paramName, cSearchField searchField)
        {
            if (searchField.BetweenSearch) { return GetTimeBetweenCriteria(command, paramName, searchField); }
            // Anything that fails IsTime, including empty criteria, is handled by
            // GetInvalidTimeCriteria.
            if (!cCommonMethods.IsTime(searchField.Criteria))
            {
                return GetInvalidTimeCriteria(command, paramName, searchField);
            }

            StringBuilder clause = new StringBuilder();

            if (searchField.ExactMatch)
                clause.Append("=");
            else
                clause.Append(">=");

            clause.Append(paramName);
            command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, searchField.Criteria));
            
            return clause.ToString();
        }

        private string GetTimeBetweenCriteria(ICommand command, string paramName, cSearchField searchField)
        {
            // both need to be a time to allow between
            if (!cCommonMethods.IsTime(searchField.Criteria) || !cCommonMethods.IsTime(searchField.Criteria2))
            {
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, ""));
                return " = " + paramName;
            }

            StringBuilder clause = new StringBuilder();
           
            clause.Append(" between ");
            clause.Append(paramName);
            clause.Append("1 and ");
            clause.Append(paramName);
            clause.Append("2 ");
            
            command.Parameters.Include(new cParameter(paramName + "1", System.Data.DbType.String, 50, searchField.Criteria));
            command.Parameters.Include(new cParameter(paramName + "2", System.Data.DbType.String, 50, searchField.Criteria2));

            return clause.ToString();
        }

        /// <summary>
        /// Text comparison with a fixed parameter size of 50. Null or empty criteria bind "" and
        /// match only empty strings, never null columns.
        /// </summary>
        private string GetVarCharCriteria(ICommand command, string paramName, cSearchField searchField)
        {
            if (searchField.BetweenSearch) { return GetVarCharBetweenCriteria(command, paramName, searchField); }
            // Null and empty criteria are treated the same here.
            if (searchField.Criteria == null || searchField.Criteria == String.Empty)
            {
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, ""));
                return " = " + paramName;
            }

            StringBuilder clause = new StringBuilder();

            if (searchField.ExactMatch)
            {
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, searchField.Criteria));
                clause.Append(" = ");                
            }
            else
            {
                // A non-exact search is a prefix match: criteria "Smi" is bound as "Smi%" and
                // compared with like, so "Smith" matches. Wildcard characters typed into the
                // criteria keep their like meaning.
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, searchField.Criteria + "%"));
                clause.Append(" like ");                
            }

            clause.Append(paramName);

            return clause.ToString();
        }

        /// <summary>
        /// Same rules as GetVarCharCriteria, but the parameter size grows with the field.
        /// </summary>
        private string GetVarCharCriteriaLike(ICommand command, string paramName, cSearchField searchField)
        {
            if (searchField.BetweenSearch) { return GetVarCharBetweenCriteria(command, paramName, searchField); }
            if (searchField.Criteria == null || searchField.Criteria == String.Empty)
            {
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, ""));
                return " = " + paramName;
            }

            StringBuilder clause = new StringBuilder();

            // The size is at least 50. A FieldSize of 120 gives 120, and a FieldSize of 30 stays
            // 50, so long descriptions are not cut short.
            int fieldSize = 50;

            if (searchField.Field.FieldDetail.FieldSize > 50)
            {
                fieldSize = searchField.Field.FieldDetail.FieldSize;
            }

            if (searchField.ExactMatch)
            {
                clause.Append(" = ");
                clause.Append(paramName);
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, fieldSize, searchField.Criteria));
            }
            else
            {
                clause.Append(" like ");
                clause.Append(paramName);
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, fieldSize, searchField.Criteria + "%"));
            }

            return clause.ToString();
        }

        private string GetVarCharBetweenCriteria(ICommand command, string paramName, cSearchField searchField)
        {
            // both need to be Strings to allow between
            if (searchField.Criteria == null || searchField.Criteria == String.Empty || searchField.Criteria2 == null || searchField.Criteria2 == String.Empty)
            {
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, ""));
                return " = " + paramName;
            }

            StringBuilder clause = new StringBuilder();

            clause.Append(" between ");
            clause.Append(paramName);
            clause.Append("1 and ");
            clause.Append(paramName);
            clause.Append("2 ");

            // Unlike the other text paths, the bounds are sized to the field's FieldSize instead
            // of 50.
            command.Parameters.Include(new cParameter(paramName + "1", System.Data.DbType.String, searchField.Field.FieldDetail.FieldSize, searchField.Criteria));
            command.Parameters.Include(new cParameter(paramName + "2", System.Data.DbType.String, searchField.Field.FieldDetail.FieldSize, searchField.Criteria2));

            return clause.ToString();
        }

        /// <summary>
        /// Turns a date that fails IsDate into a usable condition. A year with month "00" becomes a
        /// whole-year range, and a day "00" becomes a whole-month range. Any other shape returns "
        /// = ''" written into the text with no parameter added.
        /// </summary>
        private string GetInvalidDateCriteria(ICommand command, string paramName, cSearchField searchField)
        {
            StringBuilder clause = new StringBuilder();

            //  9999/09/01 is used as an empty date
            if (searchField.Criteria == "9999/09/01")
            {
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, searchField.Criteria));
                return " = " + paramName;   
            }

            // Missing criteria bind "" and match only an empty value.
            if (searchField.Criteria == null || searchField.Criteria.Length == 0)
            {
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, ""));
                return " = " + paramName;
            }

            // make sure the following date is not valid
            // YYYY/00/00 (search between 01/01 and 12/31)
            // YYYY/mm/00 (search between 01 and end of month)
            if (searchField.Criteria.Length >= 7 && searchField.Criteria.Substring(5, 2) == "00")
            {
                // The first five characters, such as "2015/", are kept. "2015/00/00" becomes the
                // range "2015/01/01" to "2015/12/31", and any day part is ignored. The Length >= 7
                // check keeps Substring(5, 2) in range.
                string newCriteria = searchField.Criteria.Substring(0, 5) + "01/01";
                string newCriteria2 = searchField.Criteria.Substring(0, 5) + "12/31";

                // Only the start is checked, since the end shares the same year text. A bad year
                // such as "abcd/00/00" falls back to an empty-string match.
                if (!cCommonMethods.IsDate(newCriteria))
                {
                    // if still no valid date then just return doesnt match everything
                    command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, ""));
                    return " = " + paramName;
                }
                else
                {
                    clause.Append(" between ");
                    clause.Append(paramName);
                    clause.Append("1 and ");
                    clause.Append(paramName);
                    clause.Append("2 ");

                    command.Parameters.Include(new cParameter(paramName + "1", System.Data.DbType.String, 50, newCriteria));
                    command.Parameters.Include(new cParameter(paramName + "2", System.Data.DbType.String, 50, newCriteria2));
                }
            }
            else if (searchField.Criteria.Length >= 10 && searchField.Criteria.Substring(8, 2) == "00")
            {
                // Reached only when the month is not "00", so only the day is "00". For
                // "2015/02/00" the start becomes "2015/02/01", and the Length >= 10 check keeps
                // Substring(8, 2) in range.
                string newCriteria = searchField.Criteria.Substring(0, 8) + "01";

                DateTime end;
                string newCriteria2;

                // The end is the day before the first of the next month: 2015/02/01 plus one month
                // is 2015/03/01, minus one day is 2015/02/28. This handles 28, 29, 30 and 31 day
                // months and leap years.
                DateTime start = cCommonMethods.ParseDateTime(newCriteria);
                start = start.AddMonths(1);

                end = start.AddDays(-1);

                // The end date is formatted as "yyyy/MM/dd" and passed through FormatDateSystem
                // with the same pattern before it is bound.
                newCriteria2 = cCommonMethods.FormatDateSystem("yyyy/MM/dd", end.ToString("yyyy/MM/dd"), false);

                if (!cCommonMethods.IsDate(newCriteria))
                {
                    // if still no valid date then just return doesnt match everything
                    command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, ""));
                    return " = " + paramName;
                }
                else
                {
                    clause.Append(" between ");
                    clause.Append(paramName);
                    clause.Append("1 and ");
                    clause.Append(paramName);
                    clause.Append("2 ");

                    command.Parameters.Include(new cParameter(paramName + "1", System.Data.DbType.String, 50, newCriteria));
                    command.Parameters.Include(new cParameter(paramName + "2", System.Data.DbType.String, 50, newCriteria2));
                }
            }
            else
            {
                // no suitable way to search for invalid so dont allow this condition
                return " = ''";   
            }
                        
            return clause.ToString();
        }

        /// <summary>
        /// Handles a time that fails IsTime. The literal "99:99" is passed through FormatVarchar
        /// and written into the SQL text instead of bound as a parameter. Any other invalid time
        /// binds "" and matches only an empty value.
        /// </summary>
        private string GetInvalidTimeCriteria(ICommand command, string paramName, cSearchField searchField)
        {
            StringBuilder clause = new StringBuilder();

            // The comparison is with this exact string, so other values near it, such as "99:98",
            // take the empty-string branch.
            if (searchField.Criteria == "99:99")
            {
                clause.Append(" = ");
                clause.Append(cCommonMethods.FormatVarchar(searchField.Criteria));
            }
            else
            {
                command.Parameters.Include(new cParameter(paramName, System.Data.DbType.String, 50, ""));
                return " = " + paramName;
            }

            return clause.ToString();
        }
    }
}
