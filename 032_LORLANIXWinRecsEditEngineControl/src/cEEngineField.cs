/*
 * Keeps one field-condition edit rule of a module in memory: a case-insensitive map of the
 * condition row's columns, plus an ordered list of value and description pairs. Fill loads both
 * for a record ID from ENGN_FieldCondition and ENGN_FieldValues. Save deletes both sets for that
 * ID, re-inserts them, and passes all the statements together to ExecuteStatements. The indexer
 * sets IsUpdateValue whenever a stored value changes, and Fill and Save reset it. Clear runs first
 * in New and Fill and releases the lock on the current ID, so switching records drops the previous
 * lock; taking a lock is left to SetFieldRecordLock.
 */
namespace LORLANIX.WinRecs.EditEngineControls
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    /// <summary>
    /// Edits Engine Module rule field class.
    /// </summary>
    public class cEEngineField
    {
        #region Members ...

        /// <summary>
        /// Maps column name to text value for the current condition row; FillTable writes it and
        /// SaveTable reads it, both through the indexer.
        /// </summary>
        private Dictionary<string, string> dictionary;

        #endregion

        #region Constructor ...

        ///<summary>
        /// Create an edit engine field rule for a module.
        ///</summary>
        ///<param name="coreController">Core controller.</param>
        ///<param name="moduleID">Module ID.</param>
        internal cEEngineField(ICoreController coreController, eModuleID moduleID)
        {
            // Keys ignore case: the column names that fill it (select *) come back in the database's case.
            this.dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            this.CoreController = coreController;
            this.ModuleID = moduleID;

            this.RecordID = 0;
            this.IsUpdateValue = false;

            this.Rules = new cEEngineValues();
            this.Fields = null;
            this.RecordState = eRecordState.Idle;
        }

        #endregion

        #region Accessors ...

        /// <summary>
        /// Store on the module setup the CoreController, getter available only.
        /// </summary>
        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Store on the module setup the Module ID, getter available only.
        /// </summary>
        private eModuleID ModuleID { get; set; }

        /// <summary>
        /// Store on the module setup the RecordID, getter available publicly.
        /// </summary>
        public long RecordID { get; private set; }

        /// <summary>
        /// Is an update value, getter available publicly.
        /// </summary>
        public bool IsUpdateValue { get; private set; }

        /// <summary>
        /// Field Record State, define on application the workflow.
        /// </summary>
        public eRecordState RecordState { get; set; }

        /// <summary>
        /// Rules for this edit Engine Field.
        /// </summary>
        public cEEngineValues Rules { get; private set; }

        /// <summary>
        /// List of fields, getter availabe publicly.
        /// </summary>
        public cFields Fields { get; private set; }

        #endregion

        #region Indexers ...

        /// <summary>
        /// Indexer for get/set the module setup parameters.
        /// </summary>
        /// <param name="key">Parameter key.</param>
        /// <returns></returns>
        public string this[string key]
        {
            // A missing key reads as an empty string rather than throwing, so SaveTable can build
            // its insert for a record started with New, whose map is still empty.
            get
            {
                if (dictionary.ContainsKey(key))
                {
                    return dictionary[key];
                }

                return "";
            }
            set
            {
                // Example: on an empty map, this["Field1"] = "AGE" first adds "Field1" with "",
                // then finds that "" differs from "AGE", stores the value and sets IsUpdateValue;
                // assigning "" to a new key adds it without setting the flag.
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, "");
                }

                if (dictionary[key] != value)
                {
                    dictionary[key] = value;
                    IsUpdateValue = true;
                }
            }
        }

        #endregion

        #region Methods ...

        /// <summary>
        /// Reset the module setup properties.
        /// </summary>
        public void Clear()
        {
            // The lock must be released before RecordID is reset below, because
            // DeleteFieldRecordLock finds the lock by RecordID; an ID of 0 means there is no
            // record and no lock.
            if (RecordID != 0)
            {
                DeleteFieldRecordLock();
            }

            this.dictionary.Clear();
            this.Rules.Clear();

            this.RecordID = 0;
            this.RecordState = eRecordState.Idle;
            this.IsUpdateValue = false;
        }

        /// <summary>
        /// Alias for module setup class Clear().
        /// </summary>
        public void Close()
        {
            Clear();
        }

        /// <summary>
        /// Clear the module setup and set the new mode for add a new record.
        /// </summary>
        public void New()
        {
            Clear();

            // Clear has already released any lock on the previous record; the new ID comes from
            // the shared data-access key source, and no lock is taken for it here.
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            RecordState = eRecordState.New;
        }

        /// <summary>
        /// Fill the module setup with a record ID.
        /// </summary>
        /// <param name="recordID">Record ID for get the module setup data.</param>
        public void Fill(long recordID)
        {
            Clear();

            // RecordID must be set before the two loads, because both queries select by it.
            RecordID = recordID;

            this.FillTable();
            this.FillTableRules();

            // The state becomes Edit even when the ID has no condition row, in which case the map
            // stays empty.
            RecordState = eRecordState.Edit;
            // This reset is needed because FillTable writes through the indexer, which sets the
            // flag for each non-empty column it loads.
            IsUpdateValue = false;
        }

        /// <summary>
        /// Set the field record lock for this record id.
        /// </summary>
        public void SetFieldRecordLock()
        {
            // Uses the current RecordID, so call it after New or Fill has set one.
            cRecordLockUDE.Insert(CoreController.CoreControlDetail.User, eEngineRuleType.Field, RecordID, eRecordState.Edit);
        }

        /// <summary>
        /// Delete the field record lock for this record id.
        /// </summary>
        public void DeleteFieldRecordLock()
        {
            if (RecordID != 0)
            {
                cRecordLockUDE.Delete(CoreController.CoreControlDetail.User, eEngineRuleType.Field, RecordID);
            }
        }

        /// <summary>
        /// Save the module setup.
        /// </summary>
        public void Save()
        {
            // The deletes are queued before the insert, so saving the same RecordID again replaces
            // its rows instead of adding a second copy.
            ICommands commands = new cCommands();
            commands.Include(this.DeleteTable());
            commands.Include(this.DeleteTableValues());
            commands.Include(this.SaveTable());
            // Appends one insert per value to the same command list, after the condition insert.
            this.SaveValuesList(commands);

            cDataAccess.GetInstance().ExecuteStatements(commands);

            // The flag is cleared only after ExecuteStatements returns; if that call throws, the
            // flag stays set. A save does not change RecordState.
            IsUpdateValue = false;
        }

        public bool CheckAccess(eAccessCheck accessCheck)
        {
            return true;
        }

        #endregion

        #region Privates ...

        private void FillTable()
        {
            this.dictionary.Clear();

            using (DataSet dataSet = this.GetDataSet())
            {
                // Only the first row is read; if there are no rows, the map stays empty.
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    for (int j = 0; j < dataSet.Tables[0].Columns.Count; j++)
                    {
                        // Each column of that row is copied as text under its column name; a
                        // database NULL becomes "" through DBNull.ToString.
                        this[dataSet.Tables[0].Columns[j].ColumnName] = dataSet.Tables[0].Rows[0][dataSet.Tables[0].Columns[j].ColumnName].ToString();
                    }
                }
            }
        }

        private void FillTableRules()
        {
            this.Rules.Clear();

            using (DataSet dataSet = this.GetDataSetValues())
            {
                // A null DataSet or an empty table leaves Rules empty.
                if ((dataSet != null) && (dataSet.Tables[0].Rows.Count > 0))
                {
                    for (int j = 0; j < dataSet.Tables[0].Rows.Count; j++)
                    {
                        // Each row becomes one value, in the order the query returns them; the row
                        // must have FieldValue and FieldDescription columns.
                        this.Rules.Include(new cEEngineValue(dataSet.Tables[0].Rows[j]["FieldValue"].ToString(),
                                                             dataSet.Tables[0].Rows[j]["FieldDescription"].ToString()));
                    }
                }
            }
        }

        private DataSet GetDataSet()
        {
            StringBuilder commandText = new StringBuilder();
            // with (nolock) is the SQL Server hint that reads without taking shared locks;
            // RecordID is a long and is appended as its digits.
            commandText.Append("select * from ENGN_FieldCondition with (nolock) where RecordID = ");
            commandText.Append(RecordID);

            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, commandText.ToString(), ""));
        }

        private DataSet GetDataSetValues()
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("select * from ENGN_FieldValues with (nolock) where RecordID = ");
            commandText.Append(RecordID);

            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, commandText.ToString(), ""));
        }

        private ICommand DeleteTable()
        {
            StringBuilder commandText = new StringBuilder();
            // Only builds the statement; Save runs it along with the others.
            commandText.Append("delete ENGN_FieldCondition where RecordID = ");
            commandText.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, commandText.ToString(), "");
        }

        private ICommand DeleteTableValues()
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("delete ENGN_FieldValues where RecordID = ");
            commandText.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, commandText.ToString(), "");
        }

        private ICommand SaveTable()
        {
            StringBuilder commandText = new StringBuilder();
            // The values below must follow this column list in order. RegionID, HospitalID and
            // IsDelete are written as 0. Text columns go through FormatVarchar and numeric ones
            // through ParseInteger.
            commandText.Append("insert into ENGN_FieldCondition (RecordID,RegionID,HospitalID,ModuleID,EditName,Field1,OccType1,Occurrence1,OperatorType,CompareType,Field2,OccType2,Occurrence2,BetweenFrom,BetweenTo,IsDelete) values (");
            commandText.Append(RecordID);
            commandText.Append(",0,0,");
            // cGetConvertModuleID converts the enum into the text placed in the ModuleID column.
            commandText.Append(cGetConvertModuleID.Execute(ModuleID));
            commandText.Append(",");
            commandText.Append(cCommonMethods.FormatVarchar(this["EditName"]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.FormatVarchar(this["Field1"]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.ParseInteger(this["OccType1"]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.ParseInteger(this["Occurrence1"]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.ParseInteger(this["OperatorType"]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.ParseInteger(this["CompareType"]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.FormatVarchar(this["Field2"]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.ParseInteger(this["OccType2"]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.ParseInteger(this["Occurrence2"]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.FormatVarchar(this["BetweenFrom"]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.FormatVarchar(this["BetweenTo"]));
            commandText.Append(",0)");

            return new cCommand(eCommandType.TextStatement, commandText.ToString(), "");
        }

        private void SaveValuesList(ICommands commands)
        {
            // With no values, only the two deletes and the condition insert are sent, so any
            // stored values for this RecordID are removed.
            if ((Rules == null) || (Rules.Count == 0))
            {
                return;
            }

            foreach (var rule in Rules)
            {
                commands.Include(this.SaveTableValues(rule));
            }
        }

        private ICommand SaveTableValues(cEEngineValue rule)
        {
            // Example: a value of "  " trims to length 0, so no insert is built and null is
            // returned in its place.
            if ((rule == null) || (rule.RuleValue.Trim().Length == 0))
            {
                return null;
            }

            StringBuilder commandText = new StringBuilder();
            commandText.Append("insert into ENGN_FieldValues (RecordID, FieldValue, FieldDescription) values (");
            commandText.Append(RecordID);
            commandText.Append(",");
            commandText.Append(cCommonMethods.FormatVarchar(rule.RuleValue));
            commandText.Append(",");
            commandText.Append(cCommonMethods.FormatVarchar(rule.RuleDescription));
            commandText.Append(")");

            return new cCommand(eCommandType.TextStatement, commandText.ToString(), "");
        }

        #endregion
    }
}
