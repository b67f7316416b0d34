/*
 * Holds one ENGN_Edit row as a map from column name to text, along with its id, its edit state and
 * whether any value has changed since the last load or save. New takes a fresh id and Fill loads
 * an existing row. Both begin with Clear, which removes the edit lock held for the previous
 * non-zero id. Callers set values through the indexer and may take the lock with
 * SetEditRecordLock. Save replaces the stored row by deleting it and inserting it again.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Collections.Generic;
using System.Data;

namespace LORLANIX.WinRecs.EditEngineControls
{
    public class cEEngineEdit
    {
        /// <summary>
        /// Maps a column or field name to its text value; a key that is absent reads as an empty
        /// string through the indexer.
        /// </summary>
        private Dictionary<string, string> dictionary;

        internal cEEngineEdit(ICoreController coreController, eModuleID moduleID)
        {
            // Keys ignore case: the column names that fill it come back in the database's case.
            dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            this.CoreController = coreController;
            this.ModuleID = moduleID;

            this.RecordID = 0;
            this.IsUpdateValue = false;
            this.RecordState = eRecordState.Idle;
        }

        #region Properties
        private ICoreController CoreController { get; set; }
        private eModuleID ModuleID { get; set; }

        public long RecordID { get; private set; }
        public bool IsUpdateValue { get; private set; }
        public eRecordState RecordState { get; private set; }

        /// <summary>
        /// The setter first adds a missing key with "", so only a real change marks the record
        /// dirty. On an empty map, this["EditName"] = "" leaves IsUpdateValue false, while
        /// this["EditName"] = "A" stores "A" and sets it true.
        /// </summary>
        public string this[string key]
        {
            get
            {
                if (dictionary.ContainsKey(key))
                    return dictionary[key];
                else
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
        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Resets the structure to the initial record state.
        /// </summary>
        public void Clear()
        {
            // The lock is removed while RecordID still holds the old id; resetting the id first
            // would leave the lock in place.
            if (RecordID != 0)
            {
                DeleteEditRecordLock();
            }

            dictionary.Clear();

            RecordID = 0;
            RecordState = eRecordState.Idle;
            IsUpdateValue = false;
       }

        /// <summary>
        /// Resets the structure as a new record.
        /// </summary>
        public void New()
        {
            Clear();

            // The new id comes from the data-access lookup key sequence; no lock is taken and
            // nothing is written until Save.
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            RecordState = eRecordState.New;
        }

        /// <summary>
        /// Fills the structure with the record with the passed record id..
        /// </summary>
        /// <param name="recordID">The record identifier.</param>
        public void Fill(long recordID)
        {
            Clear();

            // This must be set before FillTable because GetDataSet filters by RecordID.
            RecordID = recordID;

            FillTable();

            // FillTable writes through the indexer, which flags every loaded value as a change;
            // clearing the flag here makes a freshly loaded record count as unchanged.
            IsUpdateValue = false;
            RecordState = eRecordState.Edit;
        }

        /// <summary>
        /// Sets an Edit table record lock
        /// </summary>
        public void SetEditRecordLock()
        {
            // Locks the record under the current user with the Edit rule type; New and Fill do not
            // take this lock, so the caller decides when.
            cRecordLockUDE.Insert(CoreController.CoreControlDetail.User, eEngineRuleType.Edit, RecordID, eRecordState.Edit);
        }
        /// <summary>
        /// Removes the Edit table record lock
        /// </summary>
        public void DeleteEditRecordLock()
        {
            if (RecordID != 0)
            {
                cRecordLockUDE.Delete(CoreController.CoreControlDetail.User, eEngineRuleType.Edit, RecordID);
            }
        }

        /// <summary>
        /// Saves the data on Form.
        /// </summary>
        public void Save()
        {
            ICommands commands = new cCommands();

            // The delete is included before the insert and both run in one ExecuteStatements call,
            // so the insert takes the place of whatever row had this id.
            commands.Include(DeleteTable());
            commands.Include(SaveTable());

            cDataAccess.GetInstance().ExecuteStatements(commands);

            // RecordState is left as it was, so a record created by New still reports New after
            // saving.
            IsUpdateValue = false;
        }

        /// <summary>
        /// Checks the access.
        /// </summary>
        /// <param name="accessCheck">The passed access check.</param>
        public bool CheckAccess(eAccessCheck accessCheck)
        {
            return true;
        }

        /// <summary>
        /// Closes the structure.
        /// </summary>
        public void Close()
        {
            // Behaves the same as Clear, including removal of the edit lock.
            Clear();
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Fills the structure with the database table record.
        /// </summary>
        private void FillTable()
        {
            dictionary.Clear();

            using (DataSet dataSet = GetDataSet())
            {
                // Reads only the first table and its first row, so the query must return a row; it
                // returns none when the stored RuleID or EditType is 0.
                DataTable dataTable = dataSet.Tables[0];

                foreach (DataColumn dc in dataTable.Columns)
                {
                    string columnName = dc.ColumnName;
                    // Every column is stored as text, including RecordID and IsDelete. ValidFrom
                    // and ValidTo arrive already as yyyy-mm-dd because the query converts them
                    // with style 23.
                    this[columnName] = dataTable.Rows[0][columnName].ToString();
                }
            }
        }

        /// <summary>
        /// Gets the Edit record dataset.
        /// </summary>
        private DataSet GetDataSet()
        {
            string sCommand =
            @"
select RecordID, RegionID, HospitalID, ModuleID, EditName, EditType, MessageText, RuleType, RuleID
, ValidFrom = convert(varchar(10), ValidFrom, 23)
, ValidTo = convert(varchar(10), ValidTo, 23)
, IsDelete
from ENGN_Edit with(nolock) 
where RecordID = @RecordID
and RuleID <> 0 
and EditType <> 0 
order by EditName; ";
            ICommand command = new cCommand(eCommandType.TextAdHocQuery, sCommand);
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, RecordID));

            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        /// <summary>
        /// Gets the Table record delete ICommand
        /// </summary>
        private ICommand DeleteTable()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("delete ENGN_Edit where RecordID = ");
            stringBuilder.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString());
        }


        /// <summary>
        /// Gets the Table record insert ICommand
        /// </summary>
        private ICommand SaveTable()
        {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("insert into ENGN_Edit (RecordID,RegionID,HospitalID,ModuleID,EditName,EditType,MessageText,RuleType,RuleID,ValidFrom,ValidTo,IsDelete) values (");
            stringBuilder.Append(RecordID);
            // RegionID and HospitalID are written as 0, and IsDelete as 0 at the end, whatever the
            // loaded row held.
            stringBuilder.Append(",0,0,"); //RegionID,HospitalID,
            // ModuleID comes from the constructor argument, not from the map.
            stringBuilder.Append(cGetConvertModuleID.Execute(ModuleID));
            stringBuilder.Append(",");
            // Text values pass through FormatVarchar and numeric ones through ParseInteger; a key
            // that was never set reads as "" from the indexer.
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["EditName"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseInteger(this["EditType"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["MessageText"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseInteger(this["RuleType"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseInteger(this["RuleID"]));
            stringBuilder.Append(",");
            // Dates go through FormatDate and then FormatVarchar, in the same column order as the
            // insert list.
            stringBuilder.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDate(this["ValidFrom"])));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDate(this["ValidTo"])));
            stringBuilder.Append(",0)"); //IsDelete,

            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString());
        }
        #endregion Private Methods
    }
}
