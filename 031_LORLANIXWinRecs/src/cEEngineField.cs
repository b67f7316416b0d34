/*
 * Edits one ENGN_FieldCondition row together with its list of ENGN_FieldValues value/description
 * pairs, which are kept in Rules. Column values live in a string dictionary reached through the
 * indexer. Fill loads both tables for a RecordID, New draws a fresh RecordID, and Save rewrites
 * both tables as deletes followed by inserts in one batch. Every New, Fill and ReBuild starts with
 * Clear, which releases the field lock of the record that was open, and taking a lock needs an
 * explicit SetFieldRecordLock. IsUpdateValue tracks indexer changes only, so edits to Rules do not
 * raise it.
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
    public class cEEngineField
    {
        /// <summary>
        /// Column values by column name, all held as strings.
        /// </summary>
        private Dictionary<String, String> dictionary;

        internal cEEngineField(ICoreController coreController, eModuleID moduleID)
        {
            dictionary = new Dictionary<string, string>();
            CoreController = coreController;
            ModuleID = moduleID;
            RecordID = 0;
            IsUpdateValue = false;
            Rules = new cEEngineValues();
            RecordState = eRecordState.Idle;
        }

        private ICoreController CoreController { get; set; }
        private eModuleID ModuleID { get; set; }

        public Int64 RecordID { get; private set; }
        public Boolean IsUpdateValue { get; private set; }
        public eRecordState RecordState { get; set; }
        public cEEngineValues Rules { get; private set; }

        /// <summary>
        /// Unlike the edit record, this indexer keeps blank and "0" values in every state. Missing
        /// keys read as "".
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
                // Only a changed value marks the record dirty. Writing "" to a new key adds the
                // key but leaves the flag unset, because "" equals the placeholder just added.
                if (dictionary[key] != value)
                {
                    dictionary[key] = value;
                    IsUpdateValue = true;
                }
            }
        }

        /// <summary>
        /// The lock is released while RecordID still holds the current id. Rules is emptied too, so
        /// a cleared object saves no values.
        /// </summary>
        public void Clear()
        {
            if (RecordID != 0)
            { DeleteFieldRecordLock(); }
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

        /// <summary>
        /// Reloads from the database through Fill and drops unsaved edits. Because Fill starts with
        /// Clear, the field lock for this RecordID is released and has to be taken again.
        /// </summary>
        public void ReBuild()
        {
            Fill(RecordID);
        }

        public void New()
        {
            Clear();
            // The new id is held only in memory until Save inserts rows with it.
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            RecordState = eRecordState.New;
        }

        public void Fill(Int64 recordID)
        {
            Clear();
            RecordID = recordID;
            // The column pass marks the record dirty through the indexer, so IsUpdateValue is
            // reset after both loads.
            FillTable();
            FillTableRules();
            RecordState = eRecordState.Existing;
            IsUpdateValue = false;
        }

        public void SetFieldRecordLock()
        {
            // Recorded with state Existing whatever RecordState holds.
            cRecordLockEdit.Insert(CoreController.CoreControlDetail.User, eEngineRuleType.Field, RecordID, eRecordState.Existing);
        }

        public void DeleteFieldRecordLock()
        {
            if (RecordID != 0)
            {
                cRecordLockEdit.Delete(CoreController.CoreControlDetail.User, eEngineRuleType.Field, RecordID);
            }
        }

        public void Save()
        {
            ICommands commands = new cCommands();
            // Both deletes come before the inserts so that a save replaces the stored condition
            // and its whole value list; for example, three stored values and two in Rules leave
            // two rows. All statements go to ExecuteStatements together, and RecordState stays as
            // it was.
            commands.Include(DeleteTable());
            commands.Include(DeleteTableValues());
            commands.Include(SaveTable());
            SaveValuesList(commands);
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
                // With no matching row the dictionary stays empty and every column reads as "".
                if (dataSet.Tables[0].Rows.Count > 0)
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
            DataSet dataSet = GetDataSetValues();
            using (dataSet)
            {
                // Each row becomes one cEEngineValue built from FieldValue and FieldDescription.
                // With no ORDER BY, the list keeps whatever order the database returns.
                if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
                {
                    for (Int32 loop = 0; loop < dataSet.Tables[0].Rows.Count; loop++)
                    {
                        Rules.Include(new cEEngineValue(dataSet.Tables[0].Rows[loop]["FieldValue"].ToString(), dataSet.Tables[0].Rows[loop]["FieldDescription"].ToString()));
                    }
                }
            }
        }

        private DataSet GetDataSet()
        {
            StringBuilder sb = new StringBuilder();
            // The select * column names become the dictionary keys, including RecordID itself.
            sb.Append("select * from ENGN_FieldCondition with(nolock)  where RecordID = ");
            sb.Append(RecordID.ToString());
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private DataSet GetDataSetValues()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from ENGN_FieldValues with(nolock)  where RecordID = ");
            sb.Append(RecordID.ToString());
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private ICommand DeleteTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete ENGN_FieldCondition where RecordID = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand DeleteTableValues()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete ENGN_FieldValues where RecordID = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// The insert names sixteen columns in the order of the values appended below. RegionID,
        /// HospitalID and IsDelete are fixed at 0, and ModuleID comes from the constructor. Field1,
        /// Field2 and the Between bounds are quoted text, while the occurrence, operator and
        /// compare settings go through ParseInteger.
        /// </summary>
        private ICommand SaveTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into ENGN_FieldCondition (RecordID,RegionID,HospitalID,ModuleID,EditName,Field1,OccType1,Occurrence1,OperatorType,CompareType,Field2,OccType2,Occurrence2,BetweenFrom,BetweenTo,IsDelete) values (");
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
            sb.Append(cCommonMethods.FormatVarchar(this["Field1"]).ToString());
            sb.Append(",");
            sb.Append(cCommonMethods.ParseInteger(this["OccType1"]).ToString());
            sb.Append(",");
            sb.Append(cCommonMethods.ParseInteger(this["Occurrence1"]).ToString());
            sb.Append(",");
            sb.Append(cCommonMethods.ParseInteger(this["OperatorType"]).ToString());
            sb.Append(",");
            sb.Append(cCommonMethods.ParseInteger(this["CompareType"]).ToString());
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["Field2"]).ToString());
            sb.Append(",");
            sb.Append(cCommonMethods.ParseInteger(this["OccType2"]).ToString());
            sb.Append(",");
            sb.Append(cCommonMethods.ParseInteger(this["Occurrence2"]).ToString());
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["BetweenFrom"]));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["BetweenTo"]));
            sb.Append(",");
            sb.Append("0"); // IsDelete
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private void SaveValuesList(ICommands commands)
        {
            // An empty Rules list adds no value inserts, so after Save the record has no stored
            // values.
            if (Rules == null || Rules.Count == 0) { return; }
            foreach (cEEngineValue valueRule in Rules)
            {
                commands.Include(SaveTableValues(valueRule));
            }
        }

        private ICommand SaveTableValues(cEEngineValue rule)
        {
            // A null rule, or one whose value is blank after trimming, builds no insert, so such
            // entries are not stored.
            if (rule == null || rule.RuleValue.Trim().Length == 0) { return null; }

            StringBuilder sb = new StringBuilder();

            // Each value row carries only the parent RecordID, the value and its description.
            sb.Append("insert into ENGN_FieldValues (RecordID, FieldValue, FieldDescription) values (");
            sb.Append(RecordID);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(rule.RuleValue));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(rule.RuleDescription));
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

    }
}
