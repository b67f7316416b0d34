/*
 * Holds one regional profile record as a string dictionary whose keys ignore case, and moves it
 * between the maintenance screens and the REGN_LookUp, REGN_Interchange, REGN_Elements,
 * REGN_Message and W3_Elements tables. Fill clears the record and then loads the lookup row, the
 * interchange list, the element rows and the privacy message in that order, so a later load
 * overwrites an earlier one that uses the same key. New loads only the element rows. Save gathers
 * deletes, inserts and a cache flag into one command list and runs them all in a single
 * ExecuteStatements call.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.DynamicLoad;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The interchange grid is the only value not kept in the dictionary: it lives at index 0 of
    /// MaintenanceMultipleList. Every other value is a dictionary entry keyed by a column name or
    /// an element KeyCode.
    /// </summary>
    public class cRegionalProfileElements : IMaintenanceElements
    {
        public event UpdateMaintenanceStateEventHandler UpdateRecordState;
        public event MaintenanceTerminateEventHandler MaintenanceTerminate;
        //
        public ICoreController CoreController { get; private set; }
        //
        public bool UseMultipleWorkArea { get; private set; }
        //
        /// <summary>
        /// Not used for this interface. It is null.
        /// </summary>
        public IMaintenanceWorkType MaintenanceWorkType { get; set; }
        //
        public IMaintenanceMenuNodes MaintenanceMenuNodes { get; private set; }
        //
        public cMaintenanceProfileLinks RegionalLinks { get; private set; }
        public cMaintenanceProfileLinks HospitalLinks { get; private set; }
        //
        public cMaintenanceWorkAreaTypeAttributes MaintenanceWorkAreaTypeAttributes { get; set; }
        public cMaintenanceMultipleList MaintenanceMultipleList { get; set; }
        public IMaintenanceValidate MaintenanceValidate { get; private set; }
        public string Caption { get; private set; }
        /// <summary>
        /// A missing key reads as null, and string concatenation treats null as empty. So UserCode
        /// "ABC" with no UserDescription gives "ABC: ", and an empty record gives ": ".
        /// </summary>
        public string Label { get { return this["UserCode"] + ": " + this["UserDescription"]; } }
        //
        public long RecordID { get; private set; }
        public eMaintRecordState RecordState { get; set; }
        //
        private Dictionary<string, string> dictionary;
        //
        //internal
        internal cRegionalProfileElements(ICoreController coreController)
        {
            CoreController = coreController;
            UseMultipleWorkArea = true;
            MaintenanceWorkType = null;
            MaintenanceMenuNodes = new cRegionalProfileMenuNodes(this.CoreController);
            RegionalLinks = null;
            HospitalLinks = null;
            MaintenanceWorkAreaTypeAttributes = new cMaintenanceWorkAreaTypeAttributes();
            MaintenanceMultipleList = new cMaintenanceMultipleList();
            MaintenanceValidate = new cRegionalProfileValidate(this.CoreController,this);
            Caption = "WinRecs Options - Regional Profile";
            // Fills the attributes object created on the line above, so this call must come after
            // that assignment.
            cFetchLookUpLayout.Execute(11L,MaintenanceWorkAreaTypeAttributes);
            // No handler can be attached while the constructor runs, so this only sets RecordState
            // to Idle.
            OnUpdateRecordState(eMaintRecordState.Idle);
            // Keys ignore case: the column names that fill it (select *) come back in the database's case.
            dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Registers the grid at index 0. Clear, Fill, Save and NeedsInterchangeIn all index
            // MaintenanceMultipleList[0], so this must run before any of them.
            SetUpInterchange();
        }
        //
        public string this[string key]
        {
            get
            {
                string value;
                // On a missing key, TryGetValue sets value to null, so the getter returns null
                // rather than throwing.
                dictionary.TryGetValue(key, out value);
                return value;
            }
            set
            {
                // Adds the key or overwrites its value. A null key makes Dictionary throw
                // ArgumentNullException.
                dictionary[key] = value;
            }
        }
        //
        public IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType)
        {
            switch (maintenanceWorkAreaType)
            {
                case eMaintenanceWorkAreaType.RegionLookUp:
                    // Each call builds a new work area bound to this record, so work areas share
                    // its values but not their own state.
                    return new RegionLookup(this);
                // case eMaintenanceWorkAreaType.RegionElementSystem: (its work area is declared nowhere: answers null, like a type not listed)
                //     return new RegionElementSystem(this);
                case eMaintenanceWorkAreaType.RegionElementFile:
                    return new RegionElementFile(this);
                case eMaintenanceWorkAreaType.RegionElementCPI:
                    return new RegionElementCPI(this);
                case eMaintenanceWorkAreaType.RegionElementVOL:
                    return new RegionElementVOL(this);
                case eMaintenanceWorkAreaType.RegionElementLOC:
                    return new RegionElementLOC(this);
                case eMaintenanceWorkAreaType.RegionElementDEF:
                    return new RegionElementDEF(this);
                case eMaintenanceWorkAreaType.RegionElementROI:
                    return new RegionElementROI(this);
                case eMaintenanceWorkAreaType.RegionElement3M:
                    return new RegionElement3M(this);
                case eMaintenanceWorkAreaType.GlobalElementAccount:
                    return new GlobalElementAccount(this);
                case eMaintenanceWorkAreaType.RegionElementAccount:
                    return new RegionElementAccount(this);
                case eMaintenanceWorkAreaType.RegionPrivacyMessage:
                    return new RegionPrivacyMessage(this);
                default:
                    // Any work area type not listed above, including the commented-out one, gets
                    // null.
                    return null;
            }
        }
        //
        public IMaintenanceWorkAreaType GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            // not used for dynamic layout
            return null;
        }
        //
        public void Clear()
        {
            // clear values
            dictionary.Clear();
            // Resetting the ID to 0 means that any query built before the next New or Fill matches
            // record 0.
            RecordID = 0;
            OnUpdateRecordState(eMaintRecordState.Idle);
            // Empties the interchange grid as well, so Clear leaves no value from the previous
            // record.
            MaintenanceMultipleList[0].ClearValues();
        }
        //
        public void New(long selectID)
        {
            Clear();
            // A fresh lookup key becomes the ID. The New state is set after Clear, which had set
            // the state to Idle.
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            OnUpdateRecordState(eMaintRecordState.New);
            // the global values (".Global" keys), as Fill loads them: Save writes W3_Elements again from them
            BuildElements();
        }
        //
        public void Fill(long recordID)
        {
            // clear 
            Clear();
            // fill
            RecordID = recordID;
            OnUpdateRecordState(eMaintRecordState.Read);
            // Order matters because all four loaders write into the same dictionary. An element
            // KeyCode equal to a lookup column name replaces the column's value, and
            // BuildPrivacyMessage runs last.
            BuildLookUp();
            BuildInterchange();
            BuildElements();
            BuildPrivacyMessage();
        }
        //
        public void Save()
        {
            // Every statement is queued here and nothing runs until ExecuteStatements at the end.
            ICommands commands = new cCommands();
            // delete
            commands.Include(DeleteLookUpTable());
            // Every delete is queued before any insert, so the inserts replace this record's rows
            // instead of adding duplicates.
            commands.Include(DeleteInterchangeTable());
            // Global values are shared by every region, and Save re-inserts them from this
            // record's ".Global" keys, which Fill and New load.
            commands.Include(DeleteGlobalElementValue());
            commands.Include(DeleteElementValue());
            commands.Include(DeletePrivacyMessageTable());
            // save
            commands.Include(SaveLookUpTable());
            SaveInterchangeList(commands);
            // The privacy message row is written even when no message was loaded; the value then
            // comes from a null dictionary entry.
            commands.Include(SavePrivacyMessageTable());
            // flag cache
            commands.Include(SaveCacheStatus());
            foreach (KeyValuePair<string,string> item in dictionary)
            {
                // Keys that belong to the lookup row or the privacy message are stored by their
                // own statements. Every other non-null key becomes an element row.
                // The keys compare without case, as the dictionary holds them.
                switch (item.Key.ToUpperInvariant())
                {
                    case "RECORDID":
                    case "REGIONID":
                    case "USERCODE":
                    case "HOSPITALID":
                    case "FILTERLINK":
                    case "LOOKUPNOTE":
                    case "VALIDATECODE":
                    case "USERDESCRIPTION":
                    case "VALIDATEDESCRIPTION":
                    case "VALIDFROM":
                    case "VALIDTO":
                    case "PRIVACYMESSAGE":
                        break;
                    default:
                        if (item.Value != null)
                        {
                            // Routes each key to the table it came from. For example,
                            // "Timeout.Global" = "30" goes to W3_Elements as "Timeout", while
                            // "Timeout" = "30" goes to REGN_Elements under this RecordID. Because
                            // of this routing, neither Save method reaches its guard's null return
                            // from here.
                            if (item.Key.EndsWith(".Global", StringComparison.OrdinalIgnoreCase))
                            {
                                commands.Include(SaveGlobalElementValue(item.Key, item.Value));
                            }
                            else
                            {
                                commands.Include(SaveElementValue(item.Key, item.Value));
                            }
                        }
                        break;
                }
            }
            // execute
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }
        //
        public bool CheckAccess(eAccessCheck accessCheck)
        {
            // The accessCheck argument is not consulted. Access is granted only when the profile
            // element is "F" in either case, so "f" upper-cases to "F" and passes.
            return CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessRegionalProfile).ToUpper() == "F";
        }
        //
        public IQuerySearch GetQuerySearch()
        {
            return new cRegionalQuerySearch(CoreController);
        }
        //
        public IQuerySearch GetQueryNew()
        {
            return null;
        }
        //
        public void DefaultElements(IMaintenanceElements elements)
        {
            foreach (KeyValuePair<string, string> item in dictionary)
            {
                // Copies every key except RecordID into the target, including the ".Global" keys
                // and the privacy message. The target therefore keeps its own ID.
                if (!string.Equals(item.Key, "RecordID", StringComparison.OrdinalIgnoreCase))
                {
                    elements[item.Key] = this[item.Key];
                }
            }
        }
        //
        public bool NeedsInterchangeIn()
        {
            // True only when the grid has no rows, e.g. after Clear or for a record with no
            // REGN_Interchange rows.
            if (MaintenanceMultipleList[0].Occurrences == 0)
            {
                return true;
            }
            return false;
        }
        //
        public void Terminate()
        {
            // not used
        }
        //
        //private method
        private void SetUpInterchange()
        {
            cMaintenanceMultipleGridFields maintenanceMultipleGridFields = new cMaintenanceMultipleGridFields(CoreController);
            // The single grid column is keyed "InterchangeIn". BuildInterchange and
            // SaveInterchangeList look it up by this exact name.
            maintenanceMultipleGridFields.Include(new cMaintenanceMultipleGridField("InterchangeIn", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.InterfaceValue]));
            //
            MaintenanceMultipleList.Include(0, maintenanceMultipleGridFields);
        }
        //
        private void BuildLookUp()
        {
            // The using block disposes the DataSet once its columns have been copied into the
            // dictionary.
            using (DataSet dataSet = GetLookUpDataSet())
            {
                // get values by column
                this.FillValuesByColumnName(dataSet);
            }
        }
        //
        private void BuildInterchange()
        {
            // Clearing first keeps a second Fill from appending to the rows of the previous one.
            MaintenanceMultipleList[0].ClearValues();
            DataSet dataSet = GetInterchangeDataSet();
            //
            using (dataSet)
            {
                for(int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    // Each row gets a new grid slot. Its System and Display values are both taken
                    // from the column at position 1 of select *, so the result depends on the
                    // table's column order, not on a column name.
                    int j = (int)MaintenanceMultipleList[0].NewValue();
                    MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[j][eMaintenanceMultipleGridFieldValue.System] = dataSet.Tables[0].Rows[i][1].ToString(); 
                    MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[j][eMaintenanceMultipleGridFieldValue.Display] = dataSet.Tables[0].Rows[i][1].ToString();
                }
            }
        }
        //
        private void BuildElements()
        {
            DataSet dataSet = GetElementsDataSet();
            //
            using (dataSet)
            {
                for(int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    // Rows from both halves of the union land here. Regional rows keep their
                    // KeyCode, and global rows arrive with ".Global" appended, so a global
                    // "Timeout" becomes key "Timeout.Global" next to a regional "Timeout".
                    this[dataSet.Tables[0].Rows[i]["KeyCode"].ToString()] = dataSet.Tables[0].Rows[i]["KeyValue"].ToString();
                }
            }
        }
        //
        private void BuildPrivacyMessage()
        {
            DataSet dataSet = GetPrivacyMessageDataSet();
            //
            using (dataSet)
            {
                // With no message row the key is not set, and reading "PrivacyMessage" returns
                // null.
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    this["PrivacyMessage"] = dataSet.Tables[0].Rows[0]["PrivacyMessage"].ToString();
                }
            }
        }
        //
        private DataSet GetLookUpDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from REGN_LookUp  with(nolock) where RecordID = ");
            sb.Append(RecordID);
            // get
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }
        //
        private DataSet GetInterchangeDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from REGN_Interchange  with(nolock) where RecordID = ");
            sb.Append(RecordID);
            // get
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }
        //
        private DataSet GetElementsDataSet()
        {
            // The second select reads every W3_Elements row, whatever the record, giving each a
            // RecordID of -1 and a ".Global" suffix. The union removes any rows that come out
            // identical.
            cCommand command = new cCommand(eCommandType.TextStatement, "\r\nselect RecordID, KeyCode, KeyValue from REGN_Elements  with(nolock) where RecordID = @RecordID\r\nunion\r\nselect RecordID = -1, KeyCode = KeyCode + '.Global', KeyValue from W3_Elements with(nolock);", "");
            command.Parameters.Include(new cParameter("@RecordID",DbType.Int32,0, RecordID));
            return cDataAccess.GetInstance().RetrieveStatement(command);
        }
        //
        private DataSet GetPrivacyMessageDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select PrivacyMessage from dbo.REGN_Message with(nolock)  where RecordID = ");
            sb.Append(RecordID);
            // get
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }
        //
        private ICommand DeleteLookUpTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete REGN_LookUp where RecordID = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement,sb.ToString(), "");
        }
        //
        private ICommand SaveLookUpTable()
        {
            StringBuilder sb = new StringBuilder();
            // Writes RecordID plus seven of the keys that Save's switch excludes from the element
            // rows.
            sb.Append("insert into dbo.REGN_LookUp ([RecordID],[UserCode],[ValidateCode],[UserDescription],[ValidateDescription],[LookUpNote],[ValidFrom],[ValidTo]) values (");
            sb.Append(RecordID);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["UserCode"]));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["ValidateCode"]));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["UserDescription"]));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["ValidateDescription"]));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["LookUpNote"]));
            sb.Append(",");
            // The date strings pass through FormatDateDataType before FormatVarchar wraps them for
            // the statement.
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(this["ValidFrom"])));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(this["ValidTo"])));
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
        //
        private ICommand DeleteInterchangeTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete REGN_Interchange where [RecordID] = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
        //
        private void SaveInterchangeList(ICommands commands)
        {
            // Reads grid slots 1 through Occurrences; an empty grid writes no interchange rows.
            for(int i = 1; i <= MaintenanceMultipleList[0].Occurrences; i++)
            {
                string value = MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System];
                commands.Include(SaveInterchangeValue(value));
            }
        }
        //
        private ICommand SaveInterchangeValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into REGN_Interchange ([RecordID], [InterchangeCode]) values (");
            sb.Append(RecordID);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(value));
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
        //
        private ICommand DeleteElementValue()
        {
            cCommand command = new cCommand(eCommandType.TextStatement, "delete dbo.REGN_Elements where [RecordID] = @RecordID", "");
            command.Parameters.Include(new cParameter("@RecordID",DbType.Int32, 0, RecordID));
            return command;
        }
        //
        private ICommand DeleteGlobalElementValue()
        {
            return new cCommand(eCommandType.TextStatement, "delete dbo.W3_Elements", "");
        }
        //
        private ICommand SaveElementValue(string key, string value)
        {
            // Global keys belong to SaveGlobalElementValue, so this returns null for them.
            if (key.EndsWith(".Global", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            cCommand command = new cCommand(eCommandType.TextStatement, "\r\ninsert into dbo.REGN_Elements ([RecordID], [KeyCode], [KeyValue]) \r\nvalues (@RecordID, @KeyCode, @KeyValue)", "");
            command.Parameters.Include(new cParameter("@RecordID",DbType.Int32, 0, RecordID));
            command.Parameters.Include(new cParameter("@KeyCode",DbType.String, 50, key));
            command.Parameters.Include(new cParameter("@KeyValue", DbType.String, 1000, value));
            return command;
        }
        //
        private ICommand SaveGlobalElementValue(string key, string value)
        {
            if (key.EndsWith(".Global", StringComparison.OrdinalIgnoreCase) == false)
            {
                return null;
            }
            // Strips the suffix that GetElementsDataSet appended. For example, "Timeout.Global" is
            // stored back as KeyCode "Timeout".
            string newKey = key.Replace(".Global", "");
            cCommand command = new cCommand(eCommandType.TextStatement, "\r\ninsert into dbo.W3_Elements ([KeyCode], [KeyValue]) \r\nvalues (@KeyCode, @KeyValue)", "");
            command.Parameters.Include(new cParameter("@KeyCode", DbType.String, 50, newKey));
            command.Parameters.Include(new cParameter("@KeyValue", DbType.String, 1000, value));
            return command;
        }
        //
        private ICommand DeletePrivacyMessageTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete dbo.REGN_Message where RecordID = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
        //
        private ICommand SavePrivacyMessageTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into dbo.REGN_Message ([RecordID],[PrivacyMessage]) values (");
            sb.Append(RecordID);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["PrivacyMessage"]));
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
        //
        private ICommand SaveCacheStatus()
        {
            // Marks the cache row dirty after every save, whatever changed.
            return new cCommand(eCommandType.TextStatement, "update W3_CacheStatus set [IsDirty] = 1 where CacheType = 1", "");
        }
        //
        protected void OnUpdateRecordState(eMaintRecordState recordState)
        {
            // RecordState is updated before handlers run, so a handler that reads RecordState sees
            // the new value.
            RecordState = recordState;
            if (UpdateRecordState != null)
            {
                UpdateRecordState(recordState);
            }
        }
        //
        private void OnMaintenanceTerminate()
        {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot leave a null to invoke.
            MaintenanceTerminateEventHandler eventDelegate = MaintenanceTerminate;
            if (eventDelegate != null)
            {
                eventDelegate();
            }
        }
    }
}
