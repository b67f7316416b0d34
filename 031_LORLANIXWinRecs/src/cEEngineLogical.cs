/*
 * Edits one ENGN_LogicalCondition row and the list of rules it combines, which point at field
 * conditions or at other logical conditions. Column values live in a string dictionary behind the
 * indexer, and Rules holds cEEngineRule entries. Fill loads both, New draws a fresh RecordID, and
 * Save deletes the condition and its ENGN_LogicalRules rows and reinserts them in one batch. New,
 * Fill and Clear release the logic lock of the record that was open, while SetLogicalRecordLock
 * must be called explicitly to take one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public class cEEngineLogical
    {
        private Dictionary<String, String> dictionary;

        internal cEEngineLogical(ICoreController coreController, eModuleID moduleID)
        {
            dictionary = new Dictionary<string, string>();
            CoreController = coreController;
            ModuleID = moduleID;
            RecordID = 0;
            IsUpdateValue = false;
            Rules = new cEEngineRules();
            Fields = null;
            RecordState = eRecordState.Idle;
        }

        private ICoreController CoreController { get; set; }
        private eModuleID ModuleID { get; set; }

        public Int64 RecordID { get; private set; }
        public Boolean IsUpdateValue { get; private set; }
        public eRecordState RecordState { get; set; }
        public cEEngineRules Rules { get; private set; }
        public IFields Fields { get; private set; }

        /// <summary>
        /// Missing keys read as "". A changed value raises IsUpdateValue, and blank values are
        /// stored as given in any state.
        /// </summary>
        public String this[String key]
        {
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

        /// <summary>
        /// The lock is released while RecordID still holds the old id, and then Rules and the
        /// dictionary are emptied.
        /// </summary>
        public void Clear()
        {
            if (RecordID != 0)
            { DeleteLogicalRecordLock(); }
            dictionary.Clear();
            Rules.Clear();
            RecordID = 0;
            RecordState = eRecordState.Idle;
            IsUpdateValue = false;
        }

        public void Close()
        {
            Clear();
        }

        public void New()
        {
            Clear();
            // The id is held only in memory until Save inserts rows carrying it.
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            RecordState = eRecordState.New;
        }

        public void Fill(Int64 recordID)
        {
            Clear();
            RecordID = recordID;
            // FillTable writes through the indexer and so raises IsUpdateValue. The flag is reset
            // once both loads end.
            FillTable();
            FillTableRules();
            RecordState = eRecordState.Existing;
            IsUpdateValue = false;
        }

        public void SetLogicalRecordLock()
        {
            // Recorded with state Existing whatever RecordState holds.
            cRecordLockEdit.Insert(CoreController.CoreControlDetail.User, eEngineRuleType.Logic, RecordID, eRecordState.Existing);
        }

        public void DeleteLogicalRecordLock()
        {
            if (RecordID != 0)
            {
                cRecordLockEdit.Delete(CoreController.CoreControlDetail.User, eEngineRuleType.Logic, RecordID);
            }
        }

        public void Save()
        {
            ICommands commands = new cCommands();
            // Deletes run before inserts so that the condition row and the full rule list are
            // replaced, and rules removed from Rules disappear from ENGN_LogicalRules on save.
            // IsUpdateValue covers only indexer edits, and RecordState is left unchanged.
            commands.Include(DeleteTable());
            commands.Include(DeleteTableRules());
            commands.Include(SaveTable());
            SaveRulesList(commands);
            cDataAccess.GetInstance().ExecuteStatements(commands);
            IsUpdateValue = false;
        }

        public Boolean CheckAccess(eAccessCheck accessCheck)
        {
            return true;
        }

        private void FillTable()
        {
            dictionary.Clear();
            DataSet dataSet = GetDataSet();
            using (dataSet)
            {
                // An empty result leaves the dictionary empty, so every column reads as "".
                if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    for (Int32 loop = 0; loop < dataSet.Tables[0].Columns.Count; loop++)
                    {
                        this[dataSet.Tables[0].Columns[loop].ColumnName] = dataSet.Tables[0].Rows[0][dataSet.Tables[0].Columns[loop].ColumnName].ToString();
                    }
                }
            }
        }

        private void FillTableRules()
        {
            Rules.Clear();
            DataSet dataSet = GetDataSetRules();
            using (dataSet)
            {
                if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    for (Int32 loop = 0; loop < dataSet.Tables[0].Rows.Count; loop++)
                    {
                        // Unparseable RuleType text becomes eEngineRuleType.None. RuleID is parsed
                        // as a long into the rule key, and EditName and MultipleIndex come from
                        // the joined condition.
                        eEngineRuleType ruleType = cCommonMethods.ParseEnum<eEngineRuleType>(dataSet.Tables[0].Rows[loop]["RuleType"].ToString(), eEngineRuleType.None);
                        Int64 ruleKey = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[loop]["RuleID"].ToString());
                        Rules.Include(new cEEngineRule(ruleType, ruleKey, dataSet.Tables[0].Rows[loop]["EditName"].ToString(),
                            dataSet.Tables[0].Rows[loop]["MultipleIndex"].ToString()));
                    }
                }
            }
        }

        private DataSet GetDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from ENGN_LogicalCondition  with(nolock) where RecordID = ");
            sb.Append(RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private DataSet GetDataSetRules()
        {
            StringBuilder sb = new StringBuilder();

            // First branch: rules with RuleType 1, joined to ENGN_FieldCondition on RuleID. It
            // takes that condition's EditName and a constant MultipleIndex of -1.
            sb.Append(" select r.RecordID, r.RuleType, r.RuleID, c.EditName, -1 as MultipleIndex, c.Field1, c.Field2 from ENGN_LogicalRules r with(nolock) ");
            sb.Append(" inner join ENGN_FieldCondition c  with(nolock) on r.RuleID = c.RecordID");
            sb.Append($" where r.RuleType = 1 and r.RecordID = {RecordID}");
            // UNION also drops duplicate rows, so the same rule stored twice loads once.
            sb.Append(" union ");
            // Second branch: rules with RuleType 2, joined to ENGN_LogicalCondition, taking its
            // EditName and MultipleIndex. Field1 and Field2 are null so the columns line up with
            // the first branch. Because both are inner joins, a rule whose target row is missing,
            // or whose type is neither 1 nor 2, is not loaded.
            sb.Append(" select r.RecordID, r.RuleType, r.RuleID, c.EditName, c.MultipleIndex, null as Field1, null as Field2 from ENGN_LogicalRules r  with(nolock) ");
            sb.Append("inner join ENGN_LogicalCondition c with(nolock)  on r.RuleID = c.RecordID");
            sb.Append($" where r.RuleType = 2 and r.RecordID = {RecordID}");
            
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private ICommand DeleteTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete ENGN_LogicalCondition where RecordID = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand DeleteTableRules()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete ENGN_LogicalRules where RecordID = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// RegionID, HospitalID and IsDelete are fixed at 0, and ModuleID comes from the
        /// constructor. MultipleIndex is read from the dictionary and parsed as a long.
        /// </summary>
        private ICommand SaveTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into ENGN_LogicalCondition (RecordID,RegionID,HospitalID,ModuleID,EditName,OperatorType,IsDelete,MultipleIndex) values (");
            sb.Append(RecordID);
            sb.Append(",");
            sb.Append(0); // RegionID
            sb.Append(",");
            sb.Append(0); // HospitalID
            sb.Append(",");
            sb.Append((Int32)ModuleID); // ModuleID
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["EditName"]));
            sb.Append(",");
            sb.Append(cCommonMethods.ParseInteger(this["OperatorType"]).ToString());
            sb.Append(",");
            sb.Append("0"); // IsDelete
            sb.Append(",");
            sb.Append(cCommonMethods.ParseLong(this["MultipleIndex"])); // MultipleIndex
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private void SaveRulesList(ICommands commands)
        {
            // With an empty Rules list, no rule rows remain after the save.
            if (Rules == null || Rules.Count == 0) { return; }
            foreach (cEEngineRule rule in Rules)
            {
                commands.Include(SaveTableRules(rule));
            }
        }

        private ICommand SaveTableRules(cEEngineRule rule)
        {
            // Only rules with a nonzero RuleType and a positive RuleKey build an insert. For
            // example, a rule with key 0 builds none, and since the delete has already run, it is
            // gone after the save.
            if (rule == null || (Int32)rule.RuleType == 0 || rule.RuleKey <= 0) { return null; }

            StringBuilder sb = new StringBuilder();

            sb.Append("insert into ENGN_LogicalRules (RecordID, RuleType, RuleID) values (");
            sb.Append(RecordID);
            sb.Append(",");
            sb.Append((Int32)rule.RuleType);
            sb.Append(",");
            sb.Append(rule.RuleKey);
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

    }
}
