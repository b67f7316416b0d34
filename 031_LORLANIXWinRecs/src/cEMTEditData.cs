/*
 * Loads, edits and saves one edit rule record along with its selected region and hospital links,
 * and tracks whether anything has changed since the last load or save. New assigns a fresh key.
 * Fill reads the stored row and its link rows, then takes a record lock. Both start with Clear,
 * which releases any lock held for the previous record. IsUpdateValue compares the editable
 * properties with their Original snapshot, and SyncOriginalValues refreshes that snapshot after a
 * load or a save. Save rebuilds the record by queuing deletes, inserts for the row and every
 * selected link, and an audit row, then runs them as one command list.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Holds the editing state of one record at a time; call New or Fill before changing
    /// properties, and Close when done so the edit lock is released.
    /// </summary>
    public class cEMTEditData
    {
        /// <summary>
        /// The link collections must exist before Clear runs, because Clear resets them. RecordID
        /// is still 0 here, so the lock release inside Clear does nothing.
        /// </summary>
        internal cEMTEditData(ICoreController coreController)
        {
            CoreController = coreController;
            ModuleID = eModuleID.None;

            RegionalLinks = new cMaintenanceProfileLinks(true);
            RegionalLinks.Build(eMaintenanceProfileLink.Region);
            HospitalLinks = new cMaintenanceProfileLinks(true);
            HospitalLinks.Build(eMaintenanceProfileLink.Hospital);

            Clear();
        }

        #region Private and internal Properties

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Module of the record, set by New or read from the stored row, and written into both the
        /// record insert and the audit row.
        /// </summary>
        private eModuleID ModuleID { get; set; }

        #endregion

        #region Public Properties

        /// <summary>
        /// Idle after Clear, New after New, and Edit after Fill or a completed Save.
        /// </summary>
        public eRecordState RecordState { get; private set; }

        public cMaintenanceProfileLinks RegionalLinks { get; private set; }
        public cMaintenanceProfileLinks HospitalLinks { get; private set; }

        /// <summary>
        /// Key of the record; only values above zero lead to lock inserts or deletes.
        /// </summary>
        public long RecordID { get; private set; }

        public string EditName { get; set; }

        public eEMTEditType EditType { get; set; }

        public string MessageText { get; set; }

        public eEMTRuleType RuleType { get; set; }

        public long RuleID { get; set; }

        public string ValidFrom { get; set; }

        public string ValidTo { get; set; }

        //original values
        public string EditNameOriginal { get; private set; }

        /// <summary>
        /// The Original values are only written by Clear and SyncOriginalValues, so they hold the
        /// values as of the last load, save or reset.
        /// </summary>
        public eEMTEditType EditTypeOriginal { get; private set; }

        public string MessageTextOriginal { get; private set; }

        public eEMTRuleType RuleTypeOriginal { get; private set; }

        public long RuleIDOriginal { get; private set; }

        public string ValidFromOriginal { get; private set; }

        public string ValidToOriginal { get; private set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Resets every property to its empty value. The lock is released first, while RecordID
        /// still holds the old key; once RecordID is 0 the release would be skipped and the lock
        /// would remain.
        /// </summary>
        public void Clear()
        {
            DeleteEditRecordLock();

            RecordState = eRecordState.Idle;
            RegionalLinks.ReSet();
            HospitalLinks.ReSet();

            RecordID = 0;
            ModuleID = eModuleID.None;

            EditName = "";
            EditType = eEMTEditType.None;
            MessageText = "";
            RuleType = eEMTRuleType.None;
            RuleID = 0;
            ValidFrom = "";
            ValidTo = "";

            EditNameOriginal = "";
            EditTypeOriginal = eEMTEditType.None;
            MessageTextOriginal = "";
            RuleTypeOriginal = eEMTRuleType.None;
            RuleIDOriginal = 0;
            ValidFromOriginal = "";
            ValidToOriginal = "";
        }

        /// <summary>
        /// Returns true for any unsaved new record, or when any editable value differs from its
        /// snapshot. Both date pairs pass through FormatDateDataType before comparing, so two date
        /// texts that it turns into the same value do not count as a change.
        /// </summary>
        public bool IsUpdateValue()
        {
            if (RecordState == eRecordState.New ||
                EditNameOriginal != EditName ||
                EditTypeOriginal != EditType ||
                MessageTextOriginal != MessageText ||
                RuleTypeOriginal != RuleType ||
                RuleIDOriginal != RuleID ||
                cCommonMethods.FormatDateDataType(ValidFromOriginal) != cCommonMethods.FormatDateDataType(ValidFrom) ||
                cCommonMethods.FormatDateDataType(ValidToOriginal) != cCommonMethods.FormatDateDataType(ValidTo) 
               )
                return true;

            return false;
        }

        /// <summary>
        /// Starts a blank record under a new key from GetNextLookUpKey. Nothing is written and no
        /// lock is taken until Save, and the New state makes IsUpdateValue report a change even if
        /// nothing is typed.
        /// </summary>
        public void New(eModuleID moduleID)
        {
            Clear();
            ModuleID = moduleID;
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();

            RecordState = eRecordState.New;
        }

        /// <summary>
        /// Loads the record with the given key and locks it for editing. The true result and the
        /// Edit state do not depend on a row being found: with no row the properties stay at their
        /// cleared values, and the lock is still taken for the given key when it is above zero.
        /// </summary>
        public bool Fill(long recordID)
        {
            Clear();

            RecordID = recordID;
            FillTable();

            RecordState = eRecordState.Edit;
            SetEditRecordLock();
            return true;
        }

        /// <summary>
        /// Registers an edit lock for the current user on this record; the guard stops a cleared
        /// object from writing a lock for key 0 or below.
        /// </summary>
        public void SetEditRecordLock()
        {
            if (RecordID > 0)
            {
                cRecordLockEMT.Insert(CoreController.CoreControlDetail.User, eEngineRuleType.Edit, RecordID,
                    eRecordState.Edit);
            }
        }

        /// <summary>
        /// Removes the current user's edit lock on this record; Clear calls this, so Close, New and
        /// Fill all release the previous lock.
        /// </summary>
        public void DeleteEditRecordLock()
        {
            if (RecordID > 0)
            {
                cRecordLockEMT.Delete(CoreController.CoreControlDetail.User, eEngineRuleType.Edit, RecordID);
            }
        }


        /// <summary>
        /// Replaces the stored record rather than updating it. The deletes for the main row and
        /// both link tables come first, so the inserts that follow start from no rows; for a new
        /// record the deletes match nothing. Only links with IsSelected set are written. After
        /// ExecuteStatements returns, the snapshot is refreshed and the state becomes Edit, so
        /// IsUpdateValue reports no change until a value is edited again.
        /// </summary>
        public void Save()
        {
            ICommands commands = new cCommands();

            commands.Include(DeleteTable());
            commands.Include(DeleteRegionTable());
            commands.Include(DeleteHospitalTable());
            commands.Include(SaveTable());

            SaveRegionLinks(commands);
            SaveHospitalLinks(commands);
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
        /// Reads the first returned row by column position, so these indexes must follow the select
        /// list in GetDataSet. When no row comes back nothing is set, and the link selections and
        /// the snapshot stay as Clear left them.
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
                    EditName = dataTable.Rows[0][2].ToString();
                    EditType = (eEMTEditType)cCommonMethods.ParseEnum(typeof(eEMTEditType), dataTable.Rows[0][3].ToString());
                    MessageText = dataTable.Rows[0][4].ToString();
                    RuleType = (eEMTRuleType)cCommonMethods.ParseEnum(typeof(eEMTRuleType), dataTable.Rows[0][5].ToString());
                    RuleID = cCommonMethods.ParseInteger(dataTable.Rows[0][6].ToString());
                    ValidFrom = dataTable.Rows[0][7].ToString();
                    ValidTo = dataTable.Rows[0][8].ToString();

                    BuildRegionLinks();
                    BuildHospitalLinks();
                    SyncOriginalValues();
                }
            }
        }

        /// <summary>
        /// Marks as selected the region that the RegionalLinks indexer returns for the value in the
        /// second column of each stored link row. Clear has reset the collection beforehand, so
        /// only stored links end up selected.
        /// </summary>
        private void BuildRegionLinks()
        {
            using DataSet dataSet = GetRegionDataSet();
            if (dataSet == null) return;

            for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
            {
                RegionalLinks[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][1].ToString())].IsSelected = true;
            }
        }

        /// <summary>
        /// Same pass as BuildRegionLinks, applied to the hospital link rows and HospitalLinks.
        /// </summary>
        private void BuildHospitalLinks()
        {
            using DataSet dataSet = GetHospitalDataSet();
            if (dataSet == null) return;

            for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
            {
                HospitalLinks[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][1].ToString())].IsSelected = true;
            }
        }

        /// <summary>
        /// Copies the current values into the Original properties, so IsUpdateValue returns false
        /// until a value is edited or the state is New.
        /// </summary>
        private void SyncOriginalValues()
        {
            EditNameOriginal = EditName;
            EditTypeOriginal = EditType;
            MessageTextOriginal = MessageText;
            RuleTypeOriginal = RuleType;
            RuleIDOriginal = RuleID;
            ValidFromOriginal = ValidFrom;
            ValidToOriginal = ValidTo;
        }

        /// <summary>
        /// Fetches the main row for RecordID. Convert style 23 returns each date as ten characters
        /// in yyyy-mm-dd form, which is the text ValidFrom and ValidTo hold while editing. Rows
        /// with RuleID or EditType equal to 0 are filtered out, so such a record loads as empty.
        /// </summary>
        private DataSet GetDataSet()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append
                (
                    " select RecordID, ModuleID, EditName, EditType, MessageText, RuleType, RuleID, ValidFrom = convert(varchar(10), ValidFrom, 23), ValidTo = convert(varchar(10), ValidTo, 23) "
                );
            sql.Append
                (
                    " from ENGN_Edit with(nolock) "
                );
            sql.Append
                (
                    " where RecordID = @RecordID "
                );
            sql.Append
                (
                    " and RuleID <> 0 "
                );
            sql.Append
                (
                    " and EditType <> 0 "
                );
            sql.Append
                (
                    " order by EditName "
                );

            ICommand command = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, RecordID));

            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        /// <summary>
        /// Returns every region link row stored for RecordID; BuildRegionLinks reads only the
        /// second column of each.
        /// </summary>
        private DataSet GetRegionDataSet()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select * from ENGN_Edit_RegionLink  with(nolock) where RecordID = @RecordID");
            ICommand command = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, RecordID));
            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        private DataSet GetHospitalDataSet()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select * from ENGN_Edit_HospitalLink  with(nolock) where RecordID = @RecordID");
            ICommand command = new cCommand(eCommandType.ParameterizedQuery, sql.ToString(), "");
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, RecordID));
            return cDataAccess.GetInstance().RetrieveStatement(command);
        }
        #endregion

        #region Save Methods
        /// <summary>
        /// Deletes the main row by key. RecordID is a number, so it is appended straight into the
        /// statement text.
        /// </summary>
        private ICommand DeleteTable()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("delete ENGN_Edit where RecordID = ");
            sql.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        private ICommand DeleteRegionTable()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("delete ENGN_Edit_RegionLink where [RecordID] = ");
            sql.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        private ICommand DeleteHospitalTable()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("delete ENGN_Edit_HospitalLink where [RecordID] = ");
            sql.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        /// <summary>
        /// Builds the insert for the main row with values in the order of the column list.
        /// RegionID, HospitalID and IsDelete are written as 0, and region and hospital choices are
        /// saved as link rows instead. Text goes through FormatVarchar, and both dates first pass
        /// through FormatDate.
        /// </summary>
        private ICommand SaveTable()
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("insert into ENGN_Edit (RecordID,RegionID,HospitalID,ModuleID,EditName,EditType,MessageText,RuleType,RuleID,ValidFrom,ValidTo,IsDelete) values (");
            sql.Append(RecordID);
            sql.Append(",0,0,");
            sql.Append((int)ModuleID);
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(EditName));
            sql.Append(",");
            sql.Append((int)EditType);
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(MessageText));
            sql.Append(",");
            sql.Append((int)RuleType);
            sql.Append(",");
            sql.Append(cCommonMethods.ParseInteger((double)RuleID));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDate(ValidFrom)));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDate(ValidTo)));
            sql.Append(",0)");

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        /// <summary>
        /// Queues one insert per selected region. Save deleted the old link rows earlier, so any
        /// region that has been deselected has no row after saving.
        /// </summary>
        private void SaveRegionLinks(ICommands commands)
        {
            foreach (cMaintenanceProfileLink regionalLink in RegionalLinks)
            {
                if (regionalLink.IsSelected)
                {
                    commands.Include(SaveRegionLink(regionalLink.RecordID));
                }
            }
        }

        /// <summary>
        /// Insert that pairs this record's key with one region key.
        /// </summary>
        private ICommand SaveRegionLink(long linkID)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("insert into ENGN_Edit_RegionLink ([RecordID],[RegionLink]) values (");
            sql.Append(RecordID);
            sql.Append(",");
            sql.Append(linkID);
            sql.Append(")");

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        private void SaveHospitalLinks(ICommands commands)
        {
            foreach (cMaintenanceProfileLink hospitalLink in HospitalLinks)
            {
                if (hospitalLink.IsSelected)
                {
                    commands.Include(SaveHospitalLink(hospitalLink.RecordID));
                }
            }
        }
        private ICommand SaveHospitalLink(long linkID)
        {
            StringBuilder sql = new StringBuilder();

            sql.Append("insert into ENGN_Edit_HospitalLink ([RecordID],[HospitalLink]) values (");
            sql.Append(RecordID);
            sql.Append(",");
            sql.Append(linkID);
            sql.Append(")");

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        /// <summary>
        /// Builds the audit row for the save: a new GUID as the quoted audit key, the Edit engine
        /// type, the module, record and user, a success flag of 1 and the server time from
        /// GetDate(). It is in the same command list, so it is written in the same
        /// ExecuteStatements call as the data.
        /// </summary>
        private ICommand SaveAudit()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into [dbo].[AUD_EMTOperation] ([AuditID],[EngineRuleType],[AppID],[RecordID],[UserID],[Successful],[Operation],[OperationTime]) values (");
            sql.Append("'");
            sql.Append(Guid.NewGuid());
            sql.Append("', ");
            sql.Append((int)eEngineRuleType.Edit);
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
