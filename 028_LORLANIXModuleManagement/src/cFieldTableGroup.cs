/*
 * Turns the fields that share one database table into the commands that save them for a module's
 * current record. cFieldTableGroups creates one instance per table name and passes fields in
 * through Include. Commands then emits a delete of the record's rows in that table when the record
 * is not new, followed by one parameterized insert per occurrence unless the occurrence check
 * finds nothing to insert. The record key name and value are read from the module when the
 * commands are built. The first field in the group decides how many occurrences are inserted and
 * whether the empty-occurrence check applies.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Text;
using System.Collections.Generic;
using System.Collections;

using System.Data;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;


namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// SQL Giver affecting fields in the same TableName
    /// </summary>
    internal class cFieldTableGroup : IFieldTableGroup, IEnumerable<IField>
    {
        /// <summary>
        /// Fields of this table keyed by FieldKey; Dictionary.Add throws on a duplicate key, so a
        /// field can be included only once.
        /// </summary>
        private Dictionary<string, IField> fieldObjects;

        internal cFieldTableGroup(IFields fields, string tableName)
        {
            fieldObjects = new Dictionary<string, IField>();
            // The owning field collection is kept so CheckOccurrenceIsEmpty can reach a field's
            // group by GroupID.
            Fields = fields;
            TableName = tableName;
        }

        private IFields Fields { get; set; }
        private string TableName { get; set; }

        internal void Include(IField field)
        {
            // Fields whose TableName is blank or whitespace are skipped. cFieldTableGroups applies
            // the same test before creating a group, so a group built there always holds at least
            // the field that created it, which the ElementAt(0) calls below rely on.
            if (field.FieldDetail.TableName.Trim().Length > 0)
                fieldObjects.Add(field.FieldDetail.FieldKey, field);
        }

        #region Delete Command

        private ICommand DeleteCommand(IModule module)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("delete ");
            sql.Append(TableName);
            sql.Append(" where ");
            sql.Append(module.ModuleDataAccess.RecordKeyName);
            sql.Append(" = @recordID ");

            ICommand command = new cCommand(eCommandType.TextStatement, sql.ToString(), "");
            command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));
            return command;
        }
        #endregion Delete Command

        #region Insert Command

        // if there are more than 1 fieldelements in the occurrence 
        // a single field can occupy multiple tables.
        private ICommands InsertCommands(IModule module)
        {
            ICommands commands = new cCommands();
            // The occurrence count comes from the first field only; if it has 3 elements,
            // InsertSQL runs for occurrences 1, 2 and 3, and each call reads element [occurrence]
            // from every field in the group.
            IField field = fieldObjects.ElementAt(0).Value;
            for (int j = 1; j <= field.FieldElements.Count; j++)
            {
                commands.Include(InsertSQL(module, j));
            }
            return commands;
        }

        private ICommand InsertSQL(IModule module, int occurrence)
        {
            ICommand command = new cCommand(eCommandType.TextStatement, "", "");

            StringBuilder sqlCommandText = new StringBuilder();
            StringBuilder insertColumns = new StringBuilder("( ");
            StringBuilder insertValues = new StringBuilder(" values ( ");

            sqlCommandText.Append("insert into ");
            sqlCommandText.Append(TableName);

            insertColumns.Append(module.ModuleDataAccess.RecordKeyName);
            insertColumns.Append(", ");

            insertValues.Append("@");
            insertValues.Append(TableName);
            insertValues.Append("_");
            insertValues.Append(module.ModuleDataAccess.RecordKeyName);
            insertValues.Append(", ");

            command.Parameters.Include(new cParameter("@" + TableName + "_" + module.ModuleDataAccess.RecordKeyName,
                ParameterDirection.Input, DbType.Int64, 0, module.ModuleDataAccess.RecordKey));

            // Fields with an empty ColumnName contribute neither a column nor a parameter.
            foreach (KeyValuePair<string, IField> mapping in fieldObjects)
            {
                //Check for fixed columns
                if (mapping.Value.FieldDetail.ColumnName.Length > 0)
                {
                    insertColumns.Append(mapping.Value.FieldDetail.ColumnName);
                    insertColumns.Append(", ");

                    insertValues.Append("@");
                    insertValues.Append(TableName);
                    insertValues.Append("_");
                    insertValues.Append(mapping.Value.FieldDetail.ColumnName);
                    insertValues.Append(", ");

                    // The name built in InsertParameter must match the placeholder appended just
                    // above, since both are "@" + TableName + "_" + ColumnName.
                    command.Parameters.Include(InsertParameter(mapping.Value.FieldElements[occurrence]));

                }
            }
            // end of column loop

            // stop wanting comma on end
            if (cCommonMethods.Right(insertColumns.ToString(), 2) == ", ")
                insertColumns.Remove(insertColumns.Length - 2, 2);
            // The key is always appended with a trailing ", ", so both trims always run; with no
            // mapped columns the statement holds only the key.
            if (cCommonMethods.Right(insertValues.ToString(), 2) == ", ")
                insertValues.Remove(insertValues.Length - 2, 2);

            insertColumns.Append(")");
            insertValues.Append(")");

            sqlCommandText.Append(insertColumns.ToString());
            sqlCommandText.Append(insertValues.ToString());

            command.CommandText = sqlCommandText.ToString();
            return command;
        }

        /// <summary>
        /// The size is FieldSize + 2, so a 50-character field gets a parameter of size 52. The
        /// value is formatted by cCommonMethods.FormatParameterValue.
        /// </summary>
        private IParameter InsertParameter(IFieldElement fieldElement)
        {
            return new cParameter(
                "@" + TableName + "_" + fieldElement.FieldDetail.ColumnName,
                 ParameterDirection.Input,
                GetParameterDataType(fieldElement.FieldDetail),
                fieldElement.FieldDetail.FieldSize + 2,
                cCommonMethods.FormatParameterValue(fieldElement));
        }

        private DbType GetParameterDataType(IFieldDetail field)
        {
            // Tests run in order and the first match wins. Any Date or Time main type maps to
            // String. So does a Text, VarChar or ChartText field type whatever the main type, and
            // Number with StandardList. Number/StandardList therefore becomes String, not the
            // Int32 of the later Number rule.
            if ((field.MainDataType == eMainDataType.Number &&
                (field.FieldDataType == eFieldDataType.Text ||
                field.FieldDataType == eFieldDataType.StandardList)) ||
                (field.MainDataType == eMainDataType.Date || field.MainDataType == eMainDataType.Date ||
                field.MainDataType == eMainDataType.Time || field.FieldDataType == eFieldDataType.Text ||
                field.FieldDataType == eFieldDataType.VarChar || field.FieldDataType == eFieldDataType.ChartText))
                return DbType.String;

            // Reached only by combinations the string rule did not catch; Number with
            // DecimalTextLeft becomes Double.
            if (field.MainDataType == eMainDataType.Number && field.FieldDataType == eFieldDataType.DecimalTextLeft)
                return DbType.Double;

            // Remaining Number and LookUp combinations become Int32, e.g. LookUp with a field type
            // not listed above.
            if (field.MainDataType == eMainDataType.Number || field.MainDataType == eMainDataType.LookUp)
                return DbType.Int32;

            // Any other combination pauses an attached debugger, then falls back to DbType.Object.
            if (System.Diagnostics.Debugger.IsAttached)
                System.Diagnostics.Debugger.Break();
            return DbType.Object;
        }
        #endregion InsertCommand

        /// <summary>
        /// It will not create SQL if any of the SQLGivers have the empty occurrence
        /// an example is radio_buttons that contain more than 1 occurence
        /// </summary>
        private bool CheckOccurrenceIsEmpty()
        {
            // cannot insert fieldElements if Occurrence is empty and if it is in a multipleIndex Group
            // this condition would then indicate that the SCU_BaseField record does not have a fieldname_index = 0 group
            IField field = fieldObjects.ElementAt(0).Value;
            // Inserts go ahead when the first field has no multiple index or has more than one
            // element. Only a single-element field in a multiple-index group is checked, and then
            // only occurrence 1.
            if (field.FieldDetail.MultipleIndex == 0 || field.FieldElements.Count > 1)
                return false;

            // The answer comes from the field's group in the owning collection, looked up by
            // GroupID.
            return Fields.GetFieldGroup(field.FieldDetail.GroupID).OccurrenceIsEmpty(1);
        }


        #region IFieldTableGroup Members

        public IField this[string key]
        {
            get
            {
                if (fieldObjects.ContainsKey(key))
                    return fieldObjects[key];
                else
                    return null;
            }
        }

        /**
         * Check all tables affected by the instance of the field are Needing to re-insert
         */
        public bool CheckInsert(IModule module, XElement audit)
        {
            // Returns true when any element of any field is flagged as updated. Each flagged
            // element is re-initialized on the way, so a repeat call without new edits returns
            // false. Elements are cast to cFieldElement in the loop and must be of that type.
            bool result = false;
            foreach (var mapping in fieldObjects)
            {
                foreach (cFieldElement element in mapping.Value.FieldElements)
                {
                    if (element.IsUpdated)
                    {
                        result = true;
                        element.ReInitialize();
                    }
                }
            }
            return result;
        }


        public ICommands Commands(IModule module)
        {
            // The delete goes first so that a modified record's old rows are gone before its
            // current values are inserted; new records skip the delete. The insert step does not
            // look at the record state.
            ICommands commands = new cCommands();

            // always do delete if recordstate is modified or deleted
            if (module.ModuleElement.RecordElement.RecordState != eRecordState.New)
                commands.Include(DeleteCommand(module));

            // only do insert if occurrence is not empty
            if (!CheckOccurrenceIsEmpty())
                commands.Import(InsertCommands(module));

            return commands;
        }
        #endregion

        #region IEnumerable<cFieldTable>
        /// <summary>
        /// Yields the grouped fields in dictionary enumeration order.
        /// </summary>
        public IEnumerator<IField> GetEnumerator()
        {
            foreach (KeyValuePair<string, IField> node in fieldObjects)
            {
                yield return node.Value;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
