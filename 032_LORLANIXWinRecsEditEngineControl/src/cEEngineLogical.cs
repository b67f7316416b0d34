namespace LORLANIX.WinRecs.EditEngineControls
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;
    using LORLANIX.DataAccess;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;

    /// <summary>
    /// Edits Engine Module rule logical class.
    /// </summary>
    public class cEEngineLogical
    {
        #region Members ...

        /// <summary>
        /// Column values of the one loaded logical condition row, keyed by column name and accessed
        /// through the indexer.
        /// </summary>
        private Dictionary<string, string> dictionary;

        #endregion

        #region Constructor ...

        ///<summary>
        /// Create an edit engine logical rule for a module.
        ///</summary>
        ///<param name="coreController">Core controller.</param>
        ///<param name="moduleID">Module ID.</param>
        internal cEEngineLogical(ICoreController coreController, eModuleID moduleID)
        {
            // Keys ignore case: the column names that fill it (select *) come back in the database's case.
            this.dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            this.CoreController = coreController;
            this.ModuleID = moduleID;

            this.RecordID = 0;
            this.IsUpdateValue = false;

            this.Rules = new cEEngineRules();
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
        /// Rules for this edit Engine Logical.
        /// </summary>
        public cEEngineRules Rules { get; private set; }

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
            // A key that was never set reads as an empty string, so SaveTable can read every
            // column before any Fill.
            get
            {
                if (dictionary.ContainsKey(key))
                {
                    return dictionary[key];
                }

                return "";
            }
            // A new key starts as an empty string, so only a real change of value sets
            // IsUpdateValue.
            set
            {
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
            // The lock is released while RecordID still holds its key, because the reset below
            // would lose it.
            if (RecordID != 0)
            {
                DeleteLogicalRecordLock();
            }

            this.dictionary.Clear();
            this.Rules.Clear();

            this.RecordID = 0;
            this.RecordState = eRecordState.Idle;
            this.IsUpdateValue = false;
        }

        /// <summary>
        /// Reload the module setup for the current record ID.
        /// </summary>
        public void ReBuild()
        {
            // RecordID is passed by value before Fill calls Clear, so the reload uses the current
            // key even though Clear resets RecordID to 0. Clear also releases this record's lock,
            // so take it again with SetLogicalRecordLock if editing goes on.
            Fill(RecordID);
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

            // The key is drawn here, but nothing is stored until Save.
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            RecordState = eRecordState.New;
        }

        /// <summary>
        /// Fill the module setup with a record ID.
        /// </summary>
        /// <param name="recordID">Record ID for get the module setup data.</param>
        public void Fill(long recordID)
        {
            // Clear releases the lock of the previous record, and Fill takes no new one.
            Clear();

            RecordID = recordID;

            this.FillTable();
            this.FillTableRules();

            // A loaded logical rule is left in state None, not Edited. The flag is reset because
            // FillTable marked every loaded column as changed.
            RecordState = eRecordState.Idle;
            IsUpdateValue = false;
        }

        /// <summary>
        /// Set the logical record lock for this record id.
        /// </summary>
        public void SetLogicalRecordLock()
        {
            // The lock is keyed by user, rule type Logic and RecordID, so RecordID must be set
            // first.
            cRecordLockUDE.Insert(CoreController.CoreControlDetail.User, eEngineRuleType.Logic, RecordID, eRecordState.Edit);
        }

        /// <summary>
        /// Delete the logical record lock for this record id.
        /// </summary>
        public void DeleteLogicalRecordLock()
        {
            if (RecordID != 0)
            {
                cRecordLockUDE.Delete(CoreController.CoreControlDetail.User, eEngineRuleType.Logic, RecordID);
            }
        }

        /// <summary>
        /// Save the module setup.
        /// </summary>
        public void Save()
        {
            // The condition row and all its rule links are deleted and then written again in one
            // batch. The deletes must stay ahead of the inserts.
            ICommands commands = new cCommands();
            commands.Include(this.DeleteTable());
            commands.Include(this.DeleteTableRules());
            commands.Include(this.SaveTable());
            this.SaveRulesList(commands);

            cDataAccess.GetInstance().ExecuteStatements(commands);

            IsUpdateValue = false;
            // After a save the record goes back to state None.
            RecordState = eRecordState.Idle;
        }

        public bool CheckAccess(eAccessCheck accessCheck)
        {
            return true;
        }

        public bool CheckMultipleIndex(long multipleIndex)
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
                if ((dataSet != null) && (dataSet.Tables[0].Rows.Count > 0))
                {
                    for (int j = 0; j < dataSet.Tables[0].Columns.Count; j++)
                    {
                        this[dataSet.Tables[0].Columns[j].ColumnName] = dataSet.Tables[0].Rows[0][dataSet.Tables[0].Columns[j].ColumnName].ToString();
                    }
                }
            }
        }

        private void FillTableRules()
        {
            this.Rules.Clear();

            using (DataSet dataSet = this.GetDataSetRules())
            {
                if ((dataSet != null) && (dataSet.Tables[0].Rows.Count > 0))
                {
                    for (int j = 0; j < dataSet.Tables[0].Rows.Count; j++)
                    {
                        // RuleType text that is not recognised falls back to None, the default
                        // passed here. SaveTableRules skips such rules, so they are dropped on the
                        // next Save.
                        eEngineRuleType eRuleType = cCommonMethods.ParseEnum<eEngineRuleType>(dataSet.Tables[0].Rows[j]["RuleType"].ToString(), eEngineRuleType.None);
                        // This is the key of the linked condition. A key of 0 or below is also
                        // dropped on save.
                        long keyID = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[j]["RuleID"].ToString());

                        this.Rules.Include(new cEEngineRule(eRuleType, keyID, dataSet.Tables[0].Rows[j]["EditName"].ToString(), dataSet.Tables[0].Rows[j]["MultipleIndex"].ToString()));
                    }
                }
            }
        }

        private DataSet GetDataSet()
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("select * from ENGN_LogicalCondition with (nolock) where RecordID = ");
            commandText.Append(RecordID);

            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, commandText.ToString(), ""));
        }

        private DataSet GetDataSetRules()
        {
            cGetConvertModuleID.Execute(ModuleID);

            StringBuilder commandText = new StringBuilder();

            // The union lines up two joins with the same columns. Links of type 1 point to field
            // conditions, which have no MultipleIndex and get -1. Links of type 2 point to logical
            // conditions, which have no Field1 or Field2 and get null. The inner join leaves out
            // any link whose condition row no longer exists, so the next Save removes that link.
            // UNION also drops duplicate rows.
            commandText.Append(" select r.RecordID, r.RuleType, r.RuleID, c.EditName, -1 as MultipleIndex, c.Field1, c.Field2 from ENGN_LogicalRules r with (nolock) inner join ENGN_FieldCondition c with (nolock) on r.RuleID = c.RecordID");
            commandText.Append(string.Format(" where r.RuleType = 1 and r.RecordID = {0}", RecordID));
            commandText.Append(" union ");
            commandText.Append(" select r.RecordID, r.RuleType, r.RuleID, c.EditName, c.MultipleIndex, null as Field1, null as Field2 from ENGN_LogicalRules r with (nolock) inner join ENGN_LogicalCondition c with (nolock) on r.RuleID = c.RecordID");
            commandText.Append(string.Format(" where r.RuleType = 2 and r.RecordID = {0}", RecordID));

            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, commandText.ToString(), ""));
        }

        private ICommand DeleteTable()
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("delete ENGN_LogicalCondition where RecordID = ");
            commandText.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, commandText.ToString(), "");
        }

        private ICommand DeleteTableRules()
        {
            StringBuilder commandText = new StringBuilder();
            commandText.Append("delete ENGN_LogicalRules where RecordID = ");
            commandText.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, commandText.ToString(), "");
        }

        private ICommand SaveTable()
        {
            StringBuilder commandText = new StringBuilder();
            // The column list and the values appended below must stay in the same order. RegionID,
            // HospitalID and IsDelete are always 0.
            commandText.Append("insert into ENGN_LogicalCondition (RecordID,RegionID,HospitalID,ModuleID,EditName,OperatorType,IsDelete,MultipleIndex) values (");
            commandText.Append(RecordID);
            commandText.Append(",0,0,");
            commandText.Append(cGetConvertModuleID.Execute(ModuleID));
            commandText.Append(",");
            commandText.Append(cCommonMethods.FormatVarchar(this["EditName"]));
            commandText.Append(",");
            commandText.Append(cCommonMethods.ParseInteger(this["OperatorType"]));
            commandText.Append(",0,");
            commandText.Append(cCommonMethods.ParseLong(this["MultipleIndex"]));
            commandText.Append(")");

            return new cCommand(eCommandType.TextStatement, commandText.ToString(), "");
        }

        private void SaveRulesList(ICommands commands)
        {
            // With an empty list no links are inserted, while the delete in Save still removes the
            // stored ones.
            if ((Rules == null) || (Rules.Count == 0))
            {
                return;
            }

            foreach (var rule in Rules)
            {
                commands.Include(this.SaveTableRules(rule));
            }
        }

        private ICommand SaveTableRules(cEEngineRule rule)
        {
            // Rules with type None or a key of 0 or below produce no insert.
            if ((rule == null) || (rule.RuleType == eEngineRuleType.None) || (rule.RuleKey <= 0))
            {
                return null;
            }

            StringBuilder commandText = new StringBuilder();
            commandText.Append("insert into ENGN_LogicalRules (RecordID, RuleType, RuleID) values (");
            commandText.Append(RecordID);
            commandText.Append(",");
            // The type is stored as its integer value. GetDataSetRules loads only 1 and 2, so any
            // other value written here is not read back.
            commandText.Append((int)rule.RuleType);
            commandText.Append(",");
            commandText.Append(rule.RuleKey);
            commandText.Append(")");

            return new cCommand(eCommandType.TextStatement, commandText.ToString(), "");
        }

        #endregion
    }
}
