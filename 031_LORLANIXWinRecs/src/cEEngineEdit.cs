/*
 * Holds one ENGN_Edit row as strings keyed by column name and writes it back as a delete followed
 * by an insert for the same RecordID. New or Fill must run first to set RecordID and RecordState,
 * and each begins with Clear, which releases the edit lock of whatever record was open. A lock is
 * taken only by an explicit SetEditRecordLock call. IsUpdateValue reports whether the indexer
 * changed a value since the last Fill, Clear or Save.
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
    public class cEEngineEdit
    {
        private Dictionary<String, String> dictionary;

        internal cEEngineEdit(ICoreController coreController, eModuleID moduleID)
        {
            dictionary = new Dictionary<string, string>();
            CoreController = coreController;
            ModuleID = moduleID;
            RecordID = 0;
            IsUpdateValue = false;
            RecordState = eRecordState.Idle;
        }

        private ICoreController CoreController { get; set; }
        private eModuleID ModuleID { get; set; }
        public Int64 RecordID { get; private set; }
        public Boolean IsUpdateValue { get; private set; }
        public eRecordState RecordState { get; private set; }

        /// <summary>
        /// Missing keys read as an empty string rather than throwing, so SaveTable can ask for
        /// columns that were never set.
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
                // Only while the record is New, a blank, "0" or "____/__/__" value removes the key
                // instead of storing it. For example, setting EditType to "0" after "3" drops the
                // entry, so the getter returns "" and IsUpdateValue becomes true. Removing a key
                // that was never present changes nothing.
                if (RecordState == eRecordState.New)
                {
                    if (value.Trim().Length == 0 || value == "0" || value == "____/__/__")
                    {
                        if (dictionary.Remove(key))
                        {
                            IsUpdateValue = true;
                        }
                        return;
                    }
                }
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
        /// The lock is released before RecordID is zeroed, because the release call needs the old
        /// id.
        /// </summary>
        public void Clear()
        {
            if (RecordID != 0)
            { DeleteEditRecordLock(); }
            dictionary.Clear();
            RecordID = 0;
            RecordState = eRecordState.Idle;
            IsUpdateValue = false;
        }

        public void New()
        {
            Clear();
            // The new RecordID comes from GetNextLookUpKey and reaches the table only when Save
            // runs.
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            RecordState = eRecordState.New;
        }

        public void Fill(Int64 recordID)
        {
            Clear();
            RecordID = recordID;
            // FillTable writes through the indexer while RecordState is still Idle, so no
            // New-state pruning happens and every column is stored. That same pass raises
            // IsUpdateValue, which the next line resets.
            FillTable();
            IsUpdateValue = false;
            RecordState = eRecordState.Existing;
        }

        public void SetEditRecordLock()
        {
            // The lock is recorded with state Existing whatever RecordState holds, and Fill does
            // not call this, so the caller takes the lock after loading.
            cRecordLockEdit.Insert(CoreController.CoreControlDetail.User, eEngineRuleType.Edit, RecordID, eRecordState.Existing);
        }

        public void DeleteEditRecordLock()
        {
            if (RecordID != 0)
            {
                cRecordLockEdit.Delete(CoreController.CoreControlDetail.User, eEngineRuleType.Edit, RecordID);
            }
        }

        public void Save()
        {
            ICommands commands = new cCommands();
            // The delete goes first so that saving an existing record replaces its row instead of
            // adding a second one, and both statements run in one ExecuteStatements call.
            // RecordState is not changed, so a saved New record stays New.
            commands.Include(DeleteTable());
            commands.Include(SaveTable());
            cDataAccess.GetInstance().ExecuteStatements(commands);
            IsUpdateValue = false;
        }

        public Boolean CheckAccess(eAccessCheck accessCheck)
        {
            return true;
        }

        public void Close()
        {
            Clear();
        }

        private void FillTable()
        {
            dictionary.Clear();
            // Reads the first returned row directly, so Fill relies on the query finding the
            // record.
            using (DataSet dataSet = GetDataSet())
            {
                DataTable dataTable = dataSet.Tables[0];
                for (Int32 loop = 0; loop < dataTable.Columns.Count; loop++)
                {
                    String columnName = dataTable.Columns[loop].ColumnName;
                    this[columnName] = dataTable.Rows[0][columnName].ToString();
                }
            }
        }

        private DataSet GetDataSet()
        {
            // Dates come back as yyyy-mm-dd text through convert style 23. Rows whose RuleID or
            // EditType is 0 are filtered out.
            cCommand command = new cCommand(eCommandType.TextStatement, @"
select RecordID, RegionID, HospitalID, ModuleID, EditName, EditType, MessageText, RuleType, RuleID
, ValidFrom = convert(varchar(10), ValidFrom, 23)
, ValidTo = convert(varchar(10), ValidTo, 23)
, IsDelete
from ENGN_Edit with(nolock) 
where RecordID = @RecordID
and RuleID <> 0 
and EditType <> 0 
order by EditName; ", "");
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, RecordID));
            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        private ICommand DeleteTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete ENGN_Edit where RecordID = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand SaveTable()
        {
            StringBuilder sb = new StringBuilder();
            // The column list must stay in the order of the values appended below. RegionID,
            // HospitalID and IsDelete are fixed at 0, and ModuleID comes from the constructor.
            sb.Append("insert into ENGN_Edit (RecordID,RegionID,HospitalID,ModuleID,EditName,EditType,MessageText,RuleType,RuleID,ValidFrom,ValidTo,IsDelete) values (");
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
            sb.Append(cCommonMethods.ParseInteger(this["EditType"]).ToString());
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["MessageText"]));
            sb.Append(",");
            sb.Append(cCommonMethods.ParseInteger(this["RuleType"]).ToString());
            sb.Append(",");
            sb.Append(cCommonMethods.ParseInteger(this["RuleID"]).ToString());
            sb.Append(",");
            // The date columns pass through FormatDate before quoting, unlike the other text
            // columns.
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDate(this["ValidFrom"])));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDate(this["ValidTo"])));
            sb.Append(",");
            sb.Append("0"); // IsDelete
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

    }
}
