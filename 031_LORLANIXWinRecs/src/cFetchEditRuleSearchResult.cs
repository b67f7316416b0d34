using LORLANIX.ClassInterfaces;
using System.Text;
using System.Data;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Selects maintenance edit rule search results based on any/all given requirements.
    /// </summary>
    internal static class cFetchEditRuleSearchResult
    {
        /// <summary>
        /// Searches edit rules using given parameters.
        /// </summary>
        /// <param name="moduleID">Supplies the module from which rules are required.</param>
        /// <param name="recordID">Supplies the RecordID for exclusion from the search results.</param>
        /// <param name="lookUpSearchType">Supplies the type of search to be performed.</param>
        /// <param name="criteria">Supplies optional criteria to be used in the search.</param>
        /// <returns>A DataSet object containing the result data.</returns>
        public static DataSet Execute(eModuleID moduleID, long recordID, eLookUpSearchClause lookUpSearchType, string criteria, string multipleIndex)
        {
            // No module means no rules can match, so null is returned without querying; callers
            // must handle a null DataSet.
            if (moduleID == eModuleID.None)
            {
                return null;
            }

            return cDataAccess.GetInstance().RetrieveStatement(Command(moduleID, recordID, lookUpSearchType, criteria, multipleIndex));
        }

        /// <summary>
        /// Defines the command configuration.
        /// </summary>
        private static ICommand Command(eModuleID moduleID, long recordID, eLookUpSearchClause lookUpSearchType, string criteria, string multipleIndex)
        {
            StringBuilder stringBuilder;

            stringBuilder = new StringBuilder();
            
            // Field condition
            stringBuilder.Append(" select RecordID, 1 as EngnType, 'FLD' as 'Condition Type', EditName as 'Name' from ENGN_FieldCondition c with(nolock) ");
            // 2017-10-19 CR for QR45544 - if multiple index of a selected data field in Fields Configuration form has a value, any existing rules are to be filtered by the value.
            //             in addition the filtering is to include rules which are not assigned with a multiple index, such as those rules created in previous MED versions.
            //             the use of two left joins are to cater for this.
            //             below in WhereSQLField(), if multiple index is empty the whole left join (f1/f2) is omitted.
            if (cCommonMethods.ParseInteger(multipleIndex) > 0)
            {
                stringBuilder.Append(" left join (select FieldId = 'FK' + convert(varchar, u.FieldID), u.AppId, f.MultipleIndex from FLD_UsersFields u with(nolock) ");
                stringBuilder.Append($" left join FLD_Fields f with(nolock) on u.FieldID = f.FieldID where u.UserID = 1 and u.appID = {(int)moduleID}) f1 on c.Field1 = f1.FieldID and c.ModuleID = f1.AppID ");
                stringBuilder.Append(" left join (select FieldId = 'FK' + convert(varchar, u.FieldID), u.AppId, f.MultipleIndex from FLD_UsersFields u with(nolock) ");
                stringBuilder.Append($" left join FLD_Fields f with(nolock) on u.FieldID = f.FieldID where u.UserID = 1 and u.appID = {(int)moduleID}) f2 on c.Field2 = f2.FieldID and c.ModuleID = f2.AppID ");
            }
            // The joins above and the extra filters from WhereSQLField share the same
            // multipleIndex test, so the f1/f2 aliases exist exactly when they are referenced.
            stringBuilder.Append(WhereSQLField(moduleID, recordID, lookUpSearchType, criteria, multipleIndex));

            // With union, duplicate rows are removed. The EngnType column (1 = field, 2 = logical)
            // keeps the same RecordID from both tables apart.
            stringBuilder.Append(" union ");

            // Logical condition
            stringBuilder.Append(" select RecordID, 2 as EngnType, 'LOG' as 'Condition Type', EditName as 'Name' from ENGN_LogicalCondition with(nolock) ");
            stringBuilder.Append(WhereSQLLogical(moduleID, recordID, lookUpSearchType, criteria, multipleIndex));

            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString());
        }

        /// <summary>
        /// Defines the where clause configuration.
        /// </summary>
        private static string WhereSQL(eModuleID moduleID, long recordID, eLookUpSearchClause lookUpSearchType, string criteria)
        {
            StringBuilder stringBuilder;

            stringBuilder = new StringBuilder();
            
            // This clause is shared by both halves of the union, so every column it names must
            // exist in both condition tables. RecordID is always excluded so that a rule being
            // edited is never returned as its own match.
            stringBuilder.Append($" where isnull(IsDelete, 0) <> 1 and ModuleID = {(int)moduleID} and RecordID <> {recordID} ");

            // Select a specified condition
            if (lookUpSearchType == eLookUpSearchClause.Record)
            {
                stringBuilder.Append(" and RecordID = ");
                // ParseLong turns the criteria into a number before it goes into the SQL text;
                // text that is not numeric yields whatever ParseLong returns for it.
                stringBuilder.Append(cCommonMethods.ParseLong(criteria));
            }
            else if (lookUpSearchType == eLookUpSearchClause.DisplayLike ||
                     lookUpSearchType == eLookUpSearchClause.DescriptionLike) // Select match on EditName
            {
                stringBuilder.Append(" and EditName like ");
                stringBuilder.Append(cCommonMethods.FormatVarcharLike(criteria));
            }

            return stringBuilder.ToString();
        }

        private static string WhereSQLField(eModuleID moduleID, long recordID, eLookUpSearchClause lookUpSearchType, string criteria, string multipleIndex)
        {
            StringBuilder stringBuilder;

            stringBuilder = new StringBuilder();

            stringBuilder.Append(WhereSQL(moduleID, recordID, lookUpSearchType, criteria));

            // 2017-10-19 CR for QR45544 - if multiple index of a selected data field in Fields Configuration form has a value, any existing rules are to be filtered by the value.
            //             in addition the filtering is to include rules which are not assigned with a multiple index, such as those rules created in previous MED versions.
            if (cCommonMethods.ParseInteger(multipleIndex) > 0)
            {
                // For example, with multipleIndex "2" the query keeps only rules whose f1 index is
                // 2 and whose f2 index is 2 or null.
                stringBuilder.Append($" and f1.MultipleIndex = {cCommonMethods.ParseInteger(multipleIndex)}");
                stringBuilder.Append($" and isnull(f2.MultipleIndex, {cCommonMethods.ParseInteger(multipleIndex)}) = {cCommonMethods.ParseInteger(multipleIndex)}");
            }

            return stringBuilder.ToString();
        }

        private static string WhereSQLLogical(eModuleID moduleID, long recordID, eLookUpSearchClause lookUpSearchType, string criteria, string multipleIndex)
        {
            StringBuilder stringBuilder;

            stringBuilder = new StringBuilder();
            
            // 2017-10-19 CR for QR45544
            stringBuilder.Append(WhereSQL(moduleID, recordID, lookUpSearchType, criteria));
            if (cCommonMethods.ParseInteger(multipleIndex) > 0)
            {
                // Logical conditions carry MultipleIndex on their own table, so no join is needed
                // here. A value of 0 or unparsable text adds no filter.
                stringBuilder.Append($" and MultipleIndex = {cCommonMethods.ParseInteger(multipleIndex)}");
            }

            return stringBuilder.ToString();
        }
    }
}
