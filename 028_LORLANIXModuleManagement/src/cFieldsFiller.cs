/*
 * Loads a module's field definitions for one user and adds a cField to the field list for each
 * row. The query joins each field's shared definition (FLD_Fields) with the user's settings for it
 * (FLD_UsersFields). It filters by module and user and orders by the user's sort order, so fields
 * are included in that order. Values are read by position, so the ordinal constants must stay in
 * step with the select list built in Command.
 */
using System;
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    static internal class cFieldsFiller
    {
        /// <summary>
        /// These are row ordinals 0 to 35 and follow the order of the select list. Some names
        /// differ from their columns: IS_GROUP (7) reads GroupType, LOOKUP_LIST (16) reads
        /// LookUpListFilter, SKIP_MULT_CHECK (22) reads SkipMultSaveCheck and SORT_COLUMN (34)
        /// reads LookSortColumn. Adding a column in the middle of the query shifts every later
        /// ordinal.
        /// </summary>
        private const int FIELD_ID = 0;
        private const int TABLE_NAME = 1;
        private const int COLUMN_NAME = 2;
        private const int ICODE = 3;
        private const int CIHI_ID = 4;
        private const int CIHI_HEADER = 5;
        private const int MULTIPLE_INDEX = 6;
        private const int IS_GROUP = 7;
        private const int GROUP_IMG_INDEX = 8;
        private const int MAIN_DATATYPE = 9;
        private const int FIELD_DATATYPE = 10;
        private const int FIELD_SIZE = 11;
        private const int DECIMAL_PLACE = 12;
        private const int LOOKUP_LAYOUT = 13;
        private const int LOOKUP_ID = 14;
        private const int LOOKUP_FILTER = 15;
        private const int LOOKUP_LIST = 16;
        private const int FIELD_TRIGGER = 17;
        private const int ACCESS_LEVEL = 18;
        private const int NEED_FOR_USER_DEFINED = 19;
        private const int SUB_APP_ID = 20;
        private const int AUDIT_ELEMENT = 21;
        private const int SKIP_MULT_CHECK = 22;
        private const int GROUP_ID = 23;
        private const int USER_HEADER = 24;
        private const int USER_NOTE = 25;
        private const int FIELD_STATUS = 26;
        private const int FIELD_ENABLED = 27;
        private const int FIELD_VISIBLE = 28;
        private const int DEFAULT_FIELD = 29;
        private const int DEFAULT_VALUE = 30;
        private const int INHERIT_VALUE = 31;
        private const int SEARCH_FIELD = 32;
        private const int RECORD_INFO_FIELD = 33;
        private const int SORT_COLUMN = 34;
        private const int SORT_DIRECTION = 35;

        #region public_methods

        /// <summary>
        /// cFieldLookUpLayoutsFiller.Execute runs before the query, so it precedes any field
        /// construction. Only the first table of the DataSet is read, and the DataSet is disposed
        /// when the method returns. Each row becomes one cField built with the shared services
        /// passed in, and fields are included in row order.
        /// </summary>
        static public void Execute(long userID, ICoreControlDetail coreControlDetail, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess,
            cFields fields, IFieldEvents fieldEvents, IMessages messages, IRuleSetFactory ruleSetFactory)
        {
            cFieldLookUpLayoutsFiller.Execute();

            using DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(userID, moduleElement));

            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
            {
                // Every value goes through ToString first, so a database NULL (DBNull) becomes an
                // empty string before parsing. Text columns such as TableName, UserHeader,
                // DefaultValue and SortColumn are kept as raw strings. The integer, enum and
                // boolean columns go through the cCommonMethods parsers.
                cField field = new cField(fieldEvents, coreControlDetail, moduleElement, moduleDataAccess, fields, messages, ruleSetFactory,
                    cCommonMethods.ParseInteger(dataRow[FIELD_ID].ToString()),
                    dataRow[TABLE_NAME].ToString(),
                    dataRow[COLUMN_NAME].ToString(),
                    dataRow[ICODE].ToString(),
                    dataRow[CIHI_ID].ToString(),
                    dataRow[CIHI_HEADER].ToString(),
                    cCommonMethods.ParseInteger(dataRow[MULTIPLE_INDEX].ToString()),
                    cCommonMethods.ParseEnum(dataRow[IS_GROUP].ToString(), eGroupType.NONE),
                    cCommonMethods.ParseInteger(dataRow[GROUP_IMG_INDEX].ToString()),
                    cCommonMethods.ParseEnum(dataRow[MAIN_DATATYPE].ToString(), eMainDataType.None),
                    cCommonMethods.ParseEnum(dataRow[FIELD_DATATYPE].ToString(), eFieldDataType.None),
                    cCommonMethods.ParseInteger(dataRow[FIELD_SIZE].ToString()),
                    cCommonMethods.ParseInteger(dataRow[DECIMAL_PLACE].ToString()),
                    cCommonMethods.ParseInteger(dataRow[LOOKUP_LAYOUT].ToString()),
                    cCommonMethods.ParseInteger(dataRow[LOOKUP_ID].ToString()),
                    cCommonMethods.ParseInteger(dataRow[LOOKUP_FILTER].ToString()),
                    cCommonMethods.ParseInteger(dataRow[LOOKUP_LIST].ToString()),
                    cCommonMethods.ParseEnum(dataRow[FIELD_TRIGGER].ToString(), eFieldTrigger.None),
                    cCommonMethods.ParseEnum(dataRow[ACCESS_LEVEL].ToString(), eAccessLevel.Grouper),
                    cCommonMethods.ParseEnum(dataRow[NEED_FOR_USER_DEFINED].ToString(), eNeedForUserDefined.NEEDED),
                    cCommonMethods.ParseEnum(dataRow[SUB_APP_ID].ToString(), eModuleID.None),
                    cCommonMethods.ParseInteger(dataRow[AUDIT_ELEMENT].ToString()),
                    cCommonMethods.ParseBoolean(dataRow[SKIP_MULT_CHECK].ToString()),
                    cCommonMethods.ParseInteger(dataRow[GROUP_ID].ToString()),
                    dataRow[USER_HEADER].ToString(),
                    dataRow[USER_NOTE].ToString(),
                    cCommonMethods.ParseEnum(dataRow[FIELD_STATUS].ToString(), eFieldStatus.None),
                    cCommonMethods.ParseEnum(dataRow[FIELD_ENABLED].ToString(), eFieldEnabled.Enable),
                    cCommonMethods.ParseEnum(dataRow[FIELD_VISIBLE].ToString(), eFieldVisible.INVISIBLE),
                    cCommonMethods.ParseInteger(dataRow[DEFAULT_FIELD].ToString()),
                    dataRow[DEFAULT_VALUE].ToString(),
                    cCommonMethods.ParseInteger(dataRow[INHERIT_VALUE].ToString()),
                    cCommonMethods.ParseInteger(dataRow[SEARCH_FIELD].ToString()),
                    cCommonMethods.ParseInteger(dataRow[RECORD_INFO_FIELD].ToString()),
                    dataRow[SORT_COLUMN].ToString(),
                    cCommonMethods.ParseInteger(dataRow[SORT_DIRECTION].ToString()));

                fields.Include(field);
            }
        }

        #endregion

        #region private_methods

        /// <summary>
        /// Builds a parameterised text statement. Each fragment carries its own spaces so the
        /// appended pieces never run together. Columns prefixed f come from the field definition
        /// and columns prefixed u from the user's settings.
        /// </summary>
        static private ICommand Command(long userID, IModuleElement moduleElement)
        {
            StringBuilder query = new StringBuilder();

            query.Append("select ");
            query.Append(" f.FieldID ");
            query.Append(",f.TableName ");
            query.Append(",f.ColumnName ");
            query.Append(",f.iCode ");

            query.Append(",f.CIHI_ID ");
            query.Append(",f.CIHI_Header ");
            query.Append(",f.MultipleIndex ");
            query.Append(",f.GroupType ");
            query.Append(",f.GroupImageIndex ");
            query.Append(",f.MainDataType ");

            query.Append(",f.FieldDataType ");
            query.Append(",f.FieldSize ");
            query.Append(",f.DecimalPlace ");
            query.Append(",f.LookUpLayout ");
            query.Append(",f.LookUpID ");

            query.Append(",f.LookUpFilter ");
            query.Append(",f.LookUpListFilter ");
            query.Append(",f.FieldTrigger ");
            query.Append(",f.AccessLevel ");
            query.Append(",f.NeedForUserDef ");
            query.Append(",f.SubAppID ");

            query.Append(",f.AuditElement ");
            query.Append(",f.SkipMultSaveCheck ");
            query.Append(",u.GroupID ");
            query.Append(",u.UserHeader ");
            query.Append(",u.UserNote ");

            query.Append(",u.FieldStatus ");
            query.Append(",u.FieldEnabled ");
            query.Append(",u.FieldVisible ");
            query.Append(",u.DefaultField ");
            query.Append(",u.DefaultValue ");

            query.Append(",u.InheritValue ");
            query.Append(",u.SearchField ");
            query.Append(",u.RecordInfoField ");
            query.Append(",u.LookSortColumn ");
            query.Append(",u.LookSortDirection ");

            // The SQL Server nolock hints read both tables without taking shared locks, so
            // uncommitted rows can appear. The inner join returns only fields that have a settings
            // row for this module and user, ordered by u.SortOrder.
            query.Append(" from FLD_Fields f with (nolock) inner join FLD_UsersFields u with (nolock) on f.FieldID = u.FieldID ");
            query.Append(" where u.AppID = @appID and u.UserID = @userID order by u.SortOrder ");

            cCommand result = new cCommand(eCommandType.TextStatement, query.ToString(), "");

            // @appID carries the module ID cast to int and sent as text, and @userID carries the
            // user ID. Both parameters are declared as Int32.
            result.Parameters.Include(new cParameter("@appID", DbType.Int32, 0, ((int)moduleElement.ModuleID).ToString()));
            result.Parameters.Include(new cParameter("@userID", DbType.Int32, 0, userID));

            return result;
        }

        #endregion
    }
}
