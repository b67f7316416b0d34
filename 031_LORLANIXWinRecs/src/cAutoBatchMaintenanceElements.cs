using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Xceed.SmartUI;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Holds one auto batch export job as string values keyed by column name, and loads and saves
    /// it as a single row of W3_AutoBatchList keyed by RecordID.
    /// </summary>
    public class cAutoBatchMaintenanceElements : IMaintenanceElements
    {
        /// <summary>
        /// Values are kept as strings whatever the column type; numeric columns are parsed only
        /// when the insert statement is built.
        /// </summary>
        private Dictionary<string, string> dictionary;

        internal cAutoBatchMaintenanceElements(ICoreController coreController)
        {
            CoreController = coreController;
            UseMultipleWorkArea = true;
            // Left null here and set by the caller once the kind of maintenance work is chosen.
            MaintenanceWorkType = null; // We will set it when we know what they want.
            MaintenanceMenuNodes = new cAutoBatchMaintenanceMenuNodes(CoreController);
            MaintenanceWorkAreaTypeAttributes = null;
            MaintenanceMultipleList = null; // This may be null if we want to use the WorkArea to determine what multiple list is present.
            MaintenanceValidate = null;
            Caption = "WinRecs Maintenance - Auto Batch Interface ";
            // Raised before the dictionary is created, so a handler attached at this point would
            // see no values; in practice none can be attached yet inside the constructor.
            OnUpdateRecordState(eMaintRecordState.Idle);
            // Keys ignore case: the column names that fill it (select *) come back in the database's case.
            dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public event UpdateMaintenanceStateEventHandler UpdateRecordState;
        public event MaintenanceTerminateEventHandler MaintenanceTerminate;

        public ICoreController CoreController { get; private set; }

        public bool UseMultipleWorkArea { get; private set; }

        public IMaintenanceWorkType MaintenanceWorkType { get; set; }

        public IMaintenanceMenuNodes MaintenanceMenuNodes { get; private set; }

        public cMaintenanceProfileLinks RegionalLinks { get; private set; }

        public cMaintenanceProfileLinks HospitalLinks { get; private set; }

        public cMaintenanceWorkAreaTypeAttributes MaintenanceWorkAreaTypeAttributes { get; set; }

        public cMaintenanceMultipleList MaintenanceMultipleList { get; set; }

        public IMaintenanceValidate MaintenanceValidate { get; private set; }

        public string Caption { get; private set; }

        public string Label
        {
            // Empty string when no description has been loaded or typed, because the indexer never
            // returns null for a missing key.
            get { return this["UserDescription"]; }
        }

        public long RecordID { get; private set; }

        public eMaintRecordState RecordState { get; set; }

        /// <summary>
        /// A missing key reads as an empty string rather than throwing, so callers can ask for any
        /// column name. Setting a key adds it first, so the dictionary only ever holds keys that
        /// were read from the database or set by a caller.
        /// </summary>
        public string this[string key]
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
                }
            }
        }

        #region Operation Methods
        /// <summary>
        /// This method should be built up based on the AllowedWorkAreaTypes by the class implementation.
        /// </summary>
        /// <param name="maintenanceWorkAreaType"></param>
        /// <returns></returns>
        public IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType)
        {
            if (maintenanceWorkAreaType == eMaintenanceWorkAreaType.AutoBatchInformation)
            {
                // Each call builds a new work area bound to these elements, so every work area
                // shares the same dictionary.
                return new AutoBatchInformation(this);
            }
            return null;
        }

        /// <summary>
        /// This method should be built up based on the AllowedWorkAreaTypes by the class implementation.
        /// </summary>
        /// <param name="maintenanceWorkAreaTypeAttributes"></param>
        /// <returns></returns>
        public IMaintenanceWorkAreaType GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            // No work area is built from attributes for this maintenance type; callers get null.
            return null;
        }

        /// <summary>
        /// This method should clear all values of all elements.
        /// </summary>
        public void Clear()
        {
            dictionary.Clear();
            RecordID = 0;
            // The Idle state is raised after the values and RecordID are reset, so a handler
            // reacting to it sees an empty record.
            OnUpdateRecordState(eMaintRecordState.Idle);
        }

        /// <summary>
        /// This method should ready the client's implementation of this 
        /// interface comparable to a state of "New Record". Note that some 
        /// values may be set (such as common ones) then clear all elements 
        /// and then ready a new blank one where some values have been set to 
        /// the client's need.
        /// </summary>
        public void New(long selectID)
        {
            // Clear raises Idle first, so listeners see Idle and then New on every call. The
            // selectID argument is not used.
            Clear();
            // The key is taken up front, so Save can run its delete and insert against a RecordID
            // that is already known.
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            OnUpdateRecordState(eMaintRecordState.New);
        }

        /// <summary>
        /// This method should fill the elements based on the supplied 
        /// recordID argument.
        /// </summary>
        /// <param name="recordID"></param>
        public void Fill(long recordID)
        {
            // A filled record is Read, as the other maintenance elements set it, so Edit is offered.
            dictionary.Clear();
            RecordID = recordID;
            OnUpdateRecordState(eMaintRecordState.Read);
            // If no row matches recordID the dictionary stays empty and every value reads as an
            // empty string.
            BuildListTable();
        }

        /// <summary>
        /// This method must be implemented so that the elements all be 
        /// saved to their appropriate tables within the database. Switch 
        /// statements and so on must be used on a file by file basis of the 
        /// requirements of the clients using this.
        /// </summary>
        public void Save()
        {
            // Save deletes the row and then inserts it again, so one Save works for both a new
            // record and an edited one. The delete must be included before the insert, or an
            // existing RecordID would end up with two rows.
            ICommands commands = new cCommands();
            commands.Include(DeleteListTable());
            commands.Include(SaveListTable());
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        /// <summary>
        /// This method should use the profile control of the client 
        /// to see if they can Create/Edit/Delete the current record 
        /// state at the particular instance of the work's progress. 
        /// Generally, this should be used once they ready to save 
        /// the record and entails doing a few CheckAccess in a row 
        /// per the current RecordState.
        /// </summary>
        /// <param name="accessCheck"></param>
        /// <returns></returns>
        public bool CheckAccess(eAccessCheck accessCheck)
        {
            // Always grants access; this maintenance type applies no profile check of its own.
            return true;
        }
        #endregion

        #region QuerySearch Methods
        /// <summary>
        /// This method returns a new instance of an IQuerySearch interface 
        /// designed for records that exist in the database.
        /// </summary>
        /// <returns></returns>
        public IQuerySearch GetQuerySearch()
        {
            return new cAutoBatchQuerySearch(CoreController);
        }

        /// <summary>
        /// This method returns a new instance of an IQuerySearch interface 
        /// designed for records that do not exist in the database but would 
        /// be recognized as a new one.
        /// </summary>
        /// <returns></returns>
        public IQuerySearch GetQueryNew()
        {
            // Null because new auto batch records are started through New rather than a query.
            return null;
        }
        #endregion

        /// <summary>
        /// This method copies the appropriate elements to the elements in the argument space.
        /// </summary>
        /// <param name="elements"></param>
        public void DefaultElements(IMaintenanceElements elements)
        {
            foreach (KeyValuePair<string, string> kp in dictionary)
            {
                // The target keeps its own key, so copying defaults into it never makes two
                // elements point at one row.
                if (string.Equals(kp.Key, "RecordID", StringComparison.OrdinalIgnoreCase))
                {
                    // do not copy the RecordID
                    continue;
                }
                // Only keys present in this dictionary are copied; keys the target holds that are
                // absent here are left as they are.
                elements[kp.Key] = (string)this[kp.Key];
            }
        }

        public bool NeedsInterchangeIn()
        {
            return false;
        }

        /// <summary>
        /// This method should be called when the maintenance subsystem is concluded.
        /// </summary>
        public void Terminate()
        {

        }

        #region Private Methods
        private void BuildListTable()
        {
            // The data set is disposed once the values have been copied out of it.
            using (var dataSet = GetListDataSet())
            {
                this.FillValuesByColumnName(dataSet);
            }
        }

        private DataSet GetListDataSet()
        {
            var sql = new StringBuilder();
            sql.Append("select [UserDescription],[BatchFolder],[LayoutType],[LayoutID],[FrequencySchedule],[FrequencyDayMonth],[FrequencyDayWeek],[FrequencyTime] from W3_AutoBatchList  with(nolock) where RecordID = ");
            // RecordID is a long, so appending it straight into the text cannot break the
            // statement.
            sql.Append(this.RecordID);

            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sql.ToString(), ""));
        }

        private ICommand DeleteListTable()
        {
            var sql = new StringBuilder();
            sql.Append("delete W3_AutoBatchList where RecordID = ");
            sql.Append(this.RecordID);

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        private ICommand SaveListTable()
        {
            var sql = new StringBuilder();
            sql.Append("insert into W3_AutoBatchList (RecordID, [UserDescription],[BatchFolder],[LayoutType],[LayoutID],[FrequencySchedule],[FrequencyDayMonth],[FrequencyDayWeek],[FrequencyTime],[LastProcessDate]) values (");
            sql.Append(this.RecordID);
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(this["UserDescription"]));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(this["BatchFolder"]));
            sql.Append(",");
            // Numeric columns go through ParseInteger, so an empty or non-numeric value does not
            // end up as raw text in the SQL.
            sql.Append(cCommonMethods.ParseInteger(this["LayoutType"]));
            sql.Append(",");
            sql.Append(cCommonMethods.ParseInteger(this["LayoutID"]));
            sql.Append(",");
            sql.Append(cCommonMethods.ParseInteger(this["FrequencySchedule"]));
            sql.Append(",");
            sql.Append(cCommonMethods.ParseInteger(this["FrequencyDayMonth"]));
            sql.Append(",");
            sql.Append(cCommonMethods.ParseInteger(this["FrequencyDayWeek"]));
            sql.Append(",");
            sql.Append(cCommonMethods.FormatVarchar(this["FrequencyTime"]));
            // LastProcessDate is not kept in the dictionary; every save resets it to the server's
            // current time.
            sql.Append(", getdate())");

            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }
        #endregion


        protected void OnUpdateRecordState(eMaintRecordState recordState)
        {
            RecordState = recordState;
            // The state is stored before listeners are told, so a handler that reads RecordState
            // sees the new value.
            if (UpdateRecordState != null)
            {
                UpdateRecordState(recordState);
            }
        }

        private void OnMaintenanceTerminate()
        {
            if (MaintenanceTerminate != null)
            {
                MaintenanceTerminate();
            }
        }
    }
}
