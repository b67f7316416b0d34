/*
 * Gathers column/value pairs for one table and occurrence and renders them as a literal SQL
 * delete, update or insert statement. cFieldUpdates creates and reuses these objects per table and
 * occurrence. Callers add pairs through SetSaveString, then call GetSaveSQL with the record key.
 * Values are written into the statement verbatim, so each must already be a valid SQL literal,
 * such as a quoted string.
 */
using System.Collections.Generic;
using System.Text;


namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// This update method is used for tables
    /// that have multi-element occurrences. the 
    /// column names and values are stored and quickly 
    /// acessed from this area.
    /// </summary>
    internal class cFieldUpdate
    {
        /// <summary>
        /// The two lists are parallel: index j of columnValues belongs to index j of columnNames.
        /// Both stay null until SetSaveString runs.
        /// </summary>
        List<string> columnNames;           //the list of column names
        List<string> columnValues;          //the list of values

        /// <summary>
        /// Element-based entries start with UpdateType None and take MultipleIndex from the field,
        /// which later decides whether an update is limited to one occurrence.
        /// </summary>
        internal cFieldUpdate(cField field, cFieldElement fieldElement)
        {
            UpdateType = eFieldUpdateType.None;
            TableName = field.FieldDetail.TableName;
            MultipleIndex = field.FieldDetail.MultipleIndex;
            OccurrenceNumber = fieldElement.OccurrenceNumber;
        }

        /// <summary>
        /// Delete entries leave MultipleIndex at 0 and add no columns.
        /// </summary>
        internal cFieldUpdate(string tableName, int occurrenceNumber)
        {
            UpdateType = eFieldUpdateType.Delete;
            TableName = tableName;
            OccurrenceNumber = occurrenceNumber;
        }

        public eFieldUpdateType UpdateType { get; private set; }

        public string TableName { get; private set; }

        public int MultipleIndex { get; private set; }

        public int OccurrenceNumber { get; private set; }

        public void SetSaveString(string columnName, string columnValue)
        {
            if (columnNames == null)
                columnNames = new List<string>();
            if (columnValues == null)
                columnValues = new List<string>();

            AddColumn(columnName, columnValue);
        }

        /// <summary>
        /// The statement kind follows the argument, not the stored UpdateType. Any value other than
        /// Delete or Update, including None, produces an insert. Update and insert read the column
        /// lists, so SetSaveString must have been called at least once first.
        /// </summary>
        public string GetSaveSQL(eFieldUpdateType updateType, string recordKeyName, long recordKey)
        {
            switch (updateType)
            {
                case eFieldUpdateType.Delete:
                    return GetDeleteSQL(recordKeyName, recordKey);

                case eFieldUpdateType.Update:
                    return GetUpdateSQL(recordKeyName, recordKey);

                default:
                    return GetInsertSQL(recordKeyName, recordKey);
            }
        }


        private void AddColumn(string columnName, string columnValue)
        {
            // The first value given for a column wins; later calls with the same column name are
            // ignored.
            if(!columnNames.Contains(columnName))
            {
                columnNames.Add(columnName);
                columnValues.Add(columnValue);
            }
        }

        private string GetDeleteSQL(string recordKeyName, long recordKey)
        {
            // An empty key name yields an empty string instead of a statement.
            if (recordKeyName.Length == 0)
                return "";

            // For table T, key RecordID = 42 and occurrence 3 this gives "delete T where RecordID
            // = 42 and (Occurrence = 3 or Occurrence is null) ", so rows with no occurrence are
            // removed as well.
            StringBuilder sql = new StringBuilder();
            sql.Append("delete ");
            sql.Append(TableName);
            sql.Append(" where ");
            sql.Append(recordKeyName);
            sql.Append(" = ");
            sql.Append(recordKey.ToString());
            sql.Append(" and (Occurrence = ");
            sql.Append(OccurrenceNumber);
            sql.Append(" or Occurrence is null) ");
            return sql.ToString();
        }


        /// <summary>
        /// Columns A = 1 and B = 'x' with RecordID = 42 give "update T set A = 1 , B = 'x' where
        /// RecordID = 42". " and Occurrence = 3" is appended only when MultipleIndex is above 0.
        /// </summary>
        private string GetUpdateSQL(string recordKeyName, long recordKey)
        {
            if (recordKeyName.Length == 0)
                return "";

            StringBuilder sql = new StringBuilder();
            sql.Append("update ");
            sql.Append(TableName);
            sql.Append(" set ");

            for (int j = 0; j < columnNames.Count; j++)
            {
                sql.Append(columnNames[j].ToString());
                sql.Append(" = ");
                sql.Append(columnValues[j].ToString());
                if (j < columnNames.Count - 1)
                    sql.Append(" , ");
            }

            if (recordKeyName.Length > 0)
            {
                sql.Append(" where ");
                sql.Append(recordKeyName);
                sql.Append(" = ");
                sql.Append(recordKey.ToString());
            }

            if (MultipleIndex > 0)
            {
                sql.Append(" and Occurrence = ");
                sql.Append(OccurrenceNumber);
            }
            return sql.ToString();
        }

        /// <summary>
        /// Unlike delete and update, an empty key name still produces a statement, just without the
        /// key column. RecordID = 42 with A = 1 and B = 'x' gives "insert into T( RecordID, A, B)
        /// values ( 42, 1, 'x')"; no occurrence column is written here.
        /// </summary>
        private string GetInsertSQL(string recordKeyName, long recordKey)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into ");
            sql.Append(TableName);

            StringBuilder columns = new StringBuilder("( ");
            StringBuilder values = new StringBuilder(" values ( ");

            if (recordKeyName.Length > 0)
            {
                columns.Append(recordKeyName);
                columns.Append(", ");

                values.Append(recordKey.ToString());
                values.Append(", ");
            }

            for (int j = 0; j < columnNames.Count; j++)
            {
                columns.Append(columnNames[j].ToString());
                values.Append(columnValues[j].ToString());
                if (j < columnNames.Count - 1)
                {
                    columns.Append(", ");
                    values.Append(", ");
                }
            }

            columns.Append(")");
            values.Append(")");

            sql.Append(columns.ToString());
            sql.Append(values.ToString());

            return sql.ToString();
        }

    }
}
