/*
 * Loads, edits and saves one field condition record and its child field values, and tracks whether
 * anything has changed since the last load or save. The FieldValues collection follows the record
 * throughout. New gives it the new key and Fill loads it for the same key. Save adds its commands
 * to the same list, and the snapshot sync and change check both include it. Clear releases any
 * edit lock on the previous record before resetting every value; Fill takes no lock, so a caller
 * that needs one calls SetEditRecordLock itself.
 */
using System;
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Holds one condition at a time; call New or Fill before editing, and Close afterwards so any
    /// lock is released.
    /// </summary>
    public class cEMTFieldData
    {
        /// <summary>
        /// FieldValues must exist before Clear, because Clear empties it through ClearList.
        /// RecordID is still 0 here, so no lock delete is attempted.
        /// </summary>
        internal cEMTFieldData(ICoreController coreController)
        {
            CoreController = coreController;
            ModuleID = eModuleID.None;
            FieldValues = new cEMTFieldValues();

            Clear();
        }

        #region Private and internal Properties

        private ICoreController CoreController { get; set; }

        private eModuleID ModuleID { get; set; }

        #endregion

        #region Public Properties

        public eRecordState RecordState { get; private set; }

        public long RecordID { get; private set; }

        public string ConditionName { get; set; }

        public string Field1 { get; set; }

        public eEMTOccurrenceType OccurrenceType1 { get; set; }

        public eEMTOperatorTypeF OperatorType { get; set; }

        public eEMTCompareType CompareType { get; set; }

        public string Field2 { get; set; }

        public eEMTOccurrenceType OccurrenceType2 { get; set; }

        public string BetweenFrom { get; set; }

        public string BetweenTo { get; set; }

        public string NoteValue { get; set; }


        //original values

        public string ConditionNameOriginal { get; private set; }

        public string Field1Original { get; private set; }

        public eEMTOccurrenceType OccurrenceType1Original { get; private set; }

        public eEMTOperatorTypeF OperatorTypeOriginal { get; private set; }

        public eEMTCompareType CompareTypeOriginal { get; private set; }

        public string Field2Original { get; private set; }

        public eEMTOccurrenceType OccurrenceType2Original { get; private set; }

        public string BetweenFromOriginal { get; private set; }

        public string BetweenToOriginal { get; private set; }

        public string NoteValueOriginal { get; private set; }

        /// <summary>
        /// Child values of the condition; this class drives their change check, snapshot, load and
        /// save.
        /// </summary>
        public cEMTFieldValues FieldValues { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Resets all values and the snapshot. The lock release runs first while RecordID still
        /// holds the old key; after RecordID becomes 0 the release would be skipped. ClearBetween,
        /// ClearField2 and ClearList are the same resets that can also be called on their own.
        /// </summary>
        public void Clear()
        {
            DeleteEditRecordLock();

            RecordState = eRecordState.Idle;
            RecordID = 0;
            ModuleID = eModuleID.None;
            ConditionName = "";
            Field1 = "";
            OccurrenceType1 = eEMTOccurrenceType.None;
            OperatorType = eEMTOperatorTypeF.None;
            CompareType = eEMTCompareType.None;
            ClearBetween();
            ClearField2();
            ClearList();
            NoteValue = "";

            //original values
            ConditionNameOriginal = "";
            Field1Original = "";
            OccurrenceType1Original = eEMTOccurrenceType.None;
            OperatorTypeOriginal = eEMTOperatorTypeF.None;
            CompareTypeOriginal = eEMTCompareType.None;
            Field2Original = "";
            OccurrenceType2Original = eEMTOccurrenceType.None;
            BetweenFromOriginal = "";
            BetweenToOriginal = "";
            NoteValueOriginal = "";
        }

        public void ClearBetween()
        {
            BetweenFrom = "";
            BetweenTo = "";
        }

        public void ClearNoteValue()
        {
            NoteValue = "";
        }

        /// <summary>
        /// Clears the first field together with its occurrence type; Clear sets these directly
        /// instead of calling this.
        /// </summary>
        public void ClearField1()
        {
            Field1 = "";
            OccurrenceType1 = eEMTOccurrenceType.None;
        }
        public void ClearField2()
        {
            Field2 = "";
            OccurrenceType2 = eEMTOccurrenceType.None;
        }

        public void ClearList()
        {
            FieldValues.Clear();
        }

        /// <summary>
        /// Returns true for an unsaved new record, when FieldValues reports its own change, or when
        /// any value differs from its snapshot. Every string here, including BetweenFrom and
        /// BetweenTo, is compared as raw text with no date formatting.
        /// </summary>
        public bool IsUpdateValue()
        {
            if (RecordState == eRecordState.New ||
                FieldValues.IsUpdateValue() ||
                ConditionNameOriginal != ConditionName ||
                Field1Original != Field1 ||
                OccurrenceType1Original != OccurrenceType1 ||
                OperatorTypeOriginal != OperatorType ||
                CompareTypeOriginal != CompareType ||
                Field2Original != Field2 ||
                OccurrenceType2Original != OccurrenceType2 ||
                BetweenFromOriginal != BetweenFrom ||
                BetweenToOriginal != BetweenTo ||
                NoteValueOriginal != NoteValue
               )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Starts a blank condition under a new key from GetNextLookUpKey and passes that key to
        /// FieldValues.New, which ties the child values to it. Nothing is written until Save.
        /// </summary>
        public void New(eModuleID moduleID)
        {
            Clear();
            ModuleID = moduleID;
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();

            FieldValues.New(RecordID);
            RecordState = eRecordState.New;
        }

        /// <summary>
        /// For a key above zero, loads the condition and its field values, sets the state to Edit
        /// and returns true. For 0 or below, returns false and leaves the object cleared and Idle,
        /// though RecordID keeps the given value. No lock is taken here.
        /// </summary>
        public bool Fill(long recordID)
        {
            Clear();
            RecordID = recordID;

            if (recordID > 0)
            {
                FillTable();
                FieldValues.Fill(recordID);
                RecordState = eRecordState.Edit;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Registers a Field-type edit lock for the current user; this is skipped when RecordID is
        /// 0 or below.
        /// </summary>
        public void SetEditRecordLock()
        {
            if (RecordID > 0)
            {
                cRecordLockEMT.Insert(CoreController.CoreControlDetail.User, eEngineRuleType.Field, RecordID,
                    eRecordState.Edit);
            }
        }

        /// <summary>
        /// Removes the current user's Field-type lock. Clear calls this, so Close, New and Fill
        /// drop any lock on the previous record.
        /// </summary>
        public void DeleteEditRecordLock()
        {
            if (RecordID > 0)
            {
                cRecordLockEMT.Delete(CoreController.CoreControlDetail.User, eEngineRuleType.Field, RecordID);
            }
        }


        /// <summary>
        /// Deletes and re-inserts the main row, appends the whole command list from
        /// FieldValues.Save through Import, and ends with the audit row, all run by one
        /// ExecuteStatements call. Afterwards the snapshot, including that of FieldValues, is
        /// refreshed and the state becomes Edit, so IsUpdateValue reports no change until something
        /// is edited.
        /// </summary>
        public void Save()
        {
            ICommands commands = new cCommands();

            commands.Include(DeleteTable());
            commands.Include(SaveTable());
            commands.Import(FieldValues.Save());
            commands.Include(SaveAudit());

            cDataAccess.GetInstance().ExecuteStatements(commands);
            SyncOriginalValues();
            RecordState = eRecordState.Edit;
        }
        public bool CheckAccess(eAccessCheck accessCheck)
        {
            return true;
        }

        public void Close()
        {
            Clear();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Reads the first row by position, so these indexes must follow the select list in
        /// GetDataSet; the stored EditName column becomes ConditionName. With no row, the values
        /// and snapshot stay as Clear left them.
        /// </summary>
        private void FillTable()
        {
            using (DataSet dataSet = GetDataSet())
            {
                DataTable dataTable = dataSet.Tables[0];

                if (dataTable.Rows.Count > 0 && dataTable.Columns.Count > 0)
                {
                    RecordID = cCommonMethods.ParseLong(dataTable.Rows[0][0].ToString());
                    ModuleID = (eModuleID)cCommonMethods.ParseEnum(typeof(eModuleID), dataTable.Rows[0][1].ToString());
                    ConditionName = dataTable.Rows[0][2].ToString();
                    Field1 = dataTable.Rows[0][3].ToString();
                    OccurrenceType1 = (eEMTOccurrenceType)cCommonMethods.ParseEnum(typeof(eEMTOccurrenceType), dataTable.Rows[0][4].ToString());
                    OperatorType = (eEMTOperatorTypeF)cCommonMethods.ParseEnum(typeof(eEMTOperatorTypeF), dataTable.Rows[0][5].ToString());
                    CompareType = (eEMTCompareType)cCommonMethods.ParseEnum(typeof(eEMTCompareType), dataTable.Rows[0][6].ToString());
                    Field2 = dataTable.Rows[0][7].ToString();
                    OccurrenceType2 = (eEMTOccurrenceType)cCommonMethods.ParseEnum(typeof(eEMTOccurrenceType), dataTable.Rows[0][8].ToString());
                    BetweenFrom = dataTable.Rows[0][9].ToString();
                    BetweenTo = dataTable.Rows[0][10].ToString();
                    NoteValue = dataTable.Rows[0][11].ToString();

                    SyncOriginalValues();
                }
            }
        }

        /// <summary>
        /// Copies the current values into the Original properties and has FieldValues do the same
        /// for its entries.
        /// </summary>
        private void SyncOriginalValues()
        {
            ConditionNameOriginal = ConditionName;
            Field1Original = Field1;
            OccurrenceType1Original = OccurrenceType1;
            OperatorTypeOriginal = OperatorType;
            CompareTypeOriginal = CompareType;
            Field2Original = Field2;
            OccurrenceType2Original = OccurrenceType2;
            BetweenFromOriginal = BetweenFrom;
            BetweenToOriginal = BetweenTo;
            NoteValueOriginal = NoteValue;
            FieldValues.SyncOriginalValues();
        }

        /// <summary>
        /// Fetches the condition row for RecordID, with columns in the order FillTable reads them.
        /// </summary>
        private DataSet GetDataSet()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append
                (
                    " select RecordID, ModuleID, EditName, Field1, OccType1, OperatorType, CompareType, Field2, OccType2, BetweenFrom, BetweenTo, NoteValue "
                );
            sql.Append
                (
                    " from ENGN_FieldCondition with(nolock) "
                );
            sql.Append
                (
                    " where RecordID = @RecordID "
                );


            ICommand command = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, RecordID));

            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        #endregion

        #region Save Methods
        private ICommand DeleteTable()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("delete ENGN_FieldCondition where RecordID = ");
            sql.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        /// <summary>
        /// Builds the insert with values in the listed column order. RegionID, HospitalID and
        /// IsDelete are written as 0, and enums as their integer codes. Every text value, including
        /// the range bounds, goes through FormatVarchar without any date formatting.
        /// </summary>
        private ICommand SaveTable()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("insert into ENGN_FieldCondition (RecordID, RegionID, HospitalID, ModuleID, EditName, Field1, OccType1, OperatorType, CompareType, Field2, OccType2, BetweenFrom, BetweenTo, NoteValue, IsDelete) values (");            
            sql.Append(RecordID);
            sql.Append(",0,0,");
            sql.Append((int)ModuleID);
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(ConditionName));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(Field1));
            sql.Append(",");
            sql.Append((int)OccurrenceType1);
            sql.Append(",");
            sql.Append((int)OperatorType);
            sql.Append(",");
            sql.Append((int)CompareType);
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(Field2));
            sql.Append(",");
            sql.Append((int)OccurrenceType2);
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(BetweenFrom));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(BetweenTo));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(NoteValue));
            sql.Append(",0)");

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }
        /// <summary>
        /// Audit row for the save, built like the edit record's one but with the Field engine type:
        /// a new GUID key, the module, record and user, a success flag of 1 and the server time
        /// from GetDate().
        /// </summary>
        private ICommand SaveAudit()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into [dbo].[AUD_EMTOperation] ([AuditID],[EngineRuleType],[AppID],[RecordID],[UserID],[Successful],[Operation],[OperationTime]) values (");
            sql.Append("'");
            sql.Append(Guid.NewGuid());
            sql.Append("', ");
            sql.Append((int)eEngineRuleType.Field);
            sql.Append(", ");
            sql.Append((int)ModuleID);
            sql.Append(", ");
            sql.Append(RecordID);
            sql.Append(", ");
            sql.Append(CoreController.CoreControlDetail.User.UserID);
            sql.Append(", 1, ");
            sql.Append((int)eOperation.Save);
            sql.Append(", GetDate()) ");

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }
        #endregion
    }
}
