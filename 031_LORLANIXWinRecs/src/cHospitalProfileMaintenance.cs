/*
 * Keeps one hospital profile record as a case-insensitive map of field names to string values,
 * loaded from and saved to the HOSP_ lookup, interchange, elements and message tables. Fill clears
 * the map and then reads each table into it, and Save turns the map back into a batch that deletes
 * and re-inserts every table for the current RecordID. cHospitalProfileMenuNodes builds the option
 * pages a user may open, and GetWorkAreaType maps each page to its work area, which reads and
 * writes values through the shared indexer. cHospitalProfileValidate checks dates and province
 * number through the same indexer, and cHosptialQuerySearch lists hospitals the signed-in user is
 * linked to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Single store behind all hospital profile pages: every work area it creates is handed this
    /// instance, so all pages read and write one shared map and one RecordID.
    /// </summary>
    public class cHospitalProfileElements : IMaintenanceElements
    {
        public event UpdateMaintenanceStateEventHandler UpdateRecordState;
        public event MaintenanceTerminateEventHandler MaintenanceTerminate;

        /// <summary>
        /// Holds both lookup columns and option elements; inherited elements sit here too under
        /// keys ending in ".Region" or ".Global".
        /// </summary>
        private Dictionary<string, string> dictionary;

        /// <summary>
        /// The validator and every work area get a reference to this object, so they see any value
        /// written later. SetUpInterchange must run before any Clear or Fill, because both use grid
        /// 0 of MaintenanceMultipleList, which only SetUpInterchange registers.
        /// </summary>
        internal cHospitalProfileElements(ICoreController coreController)
        {
            CoreController = coreController;

            UseMultipleWorkArea = true;
            MaintenanceWorkType = null;
            MaintenanceMenuNodes = new cHospitalProfileMenuNodes(coreController);
            // Region links are built once here; Clear only resets their selection, and
            // BuildRegionLinks marks the record's region.
            RegionalLinks = new cMaintenanceProfileLinks(false);
            RegionalLinks.Build(eMaintenanceProfileLink.Region);
            HospitalLinks = new cMaintenanceProfileLinks(false);
            MaintenanceWorkAreaTypeAttributes = new cMaintenanceWorkAreaTypeAttributes();
            MaintenanceMultipleList = new cMaintenanceMultipleList();
            MaintenanceValidate = new cHospitalProfileValidate(CoreController, this);

            Caption = "WinRecs Options - Hospital Profile";

            cFetchLookUpLayout.Execute(12, MaintenanceWorkAreaTypeAttributes);

            // No handler can be attached while the constructor runs, so this call only sets
            // RecordState to Idle.
            OnUpdateRecordState(eMaintRecordState.Idle);

            // Keys ignore case: the column names that fill it (select *) come back in the database's case.
            dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            SetUpInterchange();
        }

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

        /// <summary>
        /// A missing key reads as null and string concatenation treats null as empty, so a blank
        /// record shows ": ".
        /// </summary>
        public string Label => this["UserCode"] + ": " + this["UserDescription"];

        public long RecordID { get; private set; }

        public eMaintRecordState RecordState { get; set; }

        /// <summary>
        /// Reading an absent key gives null rather than throwing; writing adds the key or replaces
        /// its value, and keys match in any case.
        /// </summary>
        public string this[string key]
        {
            get
            {
                string output;
                dictionary.TryGetValue(key, out output);
                return output;
            }
            set
            {
                dictionary[key] = value;
            }
        }

        /// <summary>
        /// Builds a new work area on each call, bound to this instance; any type not listed, the
        /// module group node's None included, yields null.
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType)
        {
            switch (maintenanceWorkAreaType)
            {
                case eMaintenanceWorkAreaType.HospitalLookUp:
                    return new HospitalLookUp(this);

                // case eMaintenanceWorkAreaType.HospitalElementSystem: (its work area is declared nowhere: answers null, like a type not listed)
                //     return new HospitalElementSystem(this);

                case eMaintenanceWorkAreaType.HospitalElementFile:
                    return new HospitalElementFile(this);

                case eMaintenanceWorkAreaType.HospitalElementCPI:
                    return new HospitalElementCPI(this);

                case eMaintenanceWorkAreaType.HospitalElementVOL:
                    return new HospitalElementVOL(this);

                case eMaintenanceWorkAreaType.HospitalElementLOC:
                    return new HospitalElementLOC(this);

                case eMaintenanceWorkAreaType.HospitalElementDEF:
                    return new HospitalElementDEF(this);

                case eMaintenanceWorkAreaType.HospitalElementROI:
                    return new HospitalElementROI(this);

                case eMaintenanceWorkAreaType.HospitalElementZENVAFEN:
                    return new HospitalElementZENVAFEN(this);

                case eMaintenanceWorkAreaType.HospitalElement3M:
                    return new HospitalElement3M(this);

                case eMaintenanceWorkAreaType.HospitalElementAccount:
                    return new HospitalElementAccount(this);

                case eMaintenanceWorkAreaType.HospitalPrivacyMessage:
                    return new HospitalPrivacyMessage(this);

                default:
                    return null;
            };
        }

        /// <summary>
        /// Always returns null; only the enum overload creates work areas.
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            return null;
        }

        /// <summary>
        /// Empties the map and interchange rows and sets RecordID to 0, so a later Save would
        /// target RecordID 0 until New or Fill sets a key.
        /// </summary>
        public void Clear()
        {
            dictionary.Clear();
            RecordID = 0;
            OnUpdateRecordState(eMaintRecordState.Idle);

            RegionalLinks.ReSet();
            // Grid 0 is the interchange grid registered by SetUpInterchange.
            MaintenanceMultipleList[0].ClearValues();
        }

        /// <summary>
        /// Clear runs first, so the new key is fetched after the state has gone Idle; the record
        /// then reports New.
        /// </summary>
        public void New(long selectID)
        {
            Clear();
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            OnUpdateRecordState(eMaintRecordState.New);
            // No page holds the province number: a new hospital takes the signed-in profile's (its hospital's, else its region's).
            this["ProvinceNumber"] = CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber);
        }

        /// <summary>
        /// Clear first, so values from the previously shown hospital cannot leak in. BuildLookUp
        /// must come before BuildRegionLinks, which reads the RegionID it loads; the elements query
        /// finds the region on its own, from HOSP_LookUp.
        /// </summary>
        public void Fill(long recordID)
        {
            Clear();

            RecordID = recordID;

            OnUpdateRecordState(eMaintRecordState.Read);

            BuildLookUp();
            BuildRegionLinks();
            BuildInterchange();
            BuildElements();
            BuildPrivacyMessage();
        }

        /// <summary>
        /// Saving replaces rather than updates: all four delete commands are queued before any
        /// insert, so rows from the earlier save are gone before the new ones are written. The
        /// cache status update is queued with them, and the whole batch goes to ExecuteStatements
        /// in one call at the end.
        /// </summary>
        public void Save()
        {
            ICommands commands = new cCommands();

            commands.Include(DeleteLookUpTable());
            commands.Include(DeleteInterchangeTable());
            commands.Include(DeleteElementValue());
            commands.Include(DeletePrivacyMessageTable());

            commands.Include(SaveLookUpTable());
            SaveInterchangeList(commands);
            commands.Include(SavePrivacyMessageTable());
            commands.Include(SaveCacheStatus());

            // Keys handled by SaveLookUpTable or SavePrivacyMessageTable, plus RecordID, are
            // skipped here; every other key with a non-null value becomes one HOSP_Elements row.
            // For example, ProvinceNumber set by New is saved as an element.
            foreach (KeyValuePair<string, string> pair in dictionary)
            {
                // The keys compare without case, as the dictionary holds them.
                switch (pair.Key.ToUpperInvariant())
                {
                    case "RECORDID":
                        break;

                    case "REGIONID":
                        break;

                    case "USERCODE":
                        break;

                    case "HOSPITALID":
                        break;

                    case "FILTERLINK":
                        break;

                    case "LOOKUPNOTE":
                        break;

                    case "VALIDATECODE":
                        break;

                    case "INTERFACEOUT":
                        break;

                    case "USERDESCRIPTION":
                        break;

                    case "VALIDATEDESCRIPTION":
                        break;

                    case "VALIDFROM":
                        break;

                    case "VALIDTO":
                        break;

                    case "PRIVACYMESSAGE":
                        break;

                    default:
                        if (pair.Value != null)
                        {
                            // Keys ending in .Global or .Region were read from the global and
                            // region tables and only inherited by this hospital, so they are never
                            // written to the hospital's own element rows.
                            if (!pair.Key.EndsWith(".Global", StringComparison.OrdinalIgnoreCase))
                            {
                                if (!pair.Key.EndsWith(".Region", StringComparison.OrdinalIgnoreCase))
                                {
                                    commands.Include(SaveElementValue(pair.Key, pair.Value));
                                }
                            }
                        }
                        break;
                }
            }

            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        /// <summary>
        /// The argument is not consulted: every access check passes only when the profile's
        /// AccessHospitalProfile element is "F", in either case.
        /// </summary>
        public bool CheckAccess(eAccessCheck accessCheck)
        {
            return CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessHospitalProfile).ToUpper() == "F";
        }

        public IQuerySearch GetQuerySearch()
        {
            return new cHosptialQuerySearch(CoreController);
        }

        public IQuerySearch GetQueryNew()
        {
            return null;
        }

        /// <summary>
        /// Copies every entry except RecordID onto the other record through its indexer, so the
        /// target keeps its own key while taking this record's values, inherited .Region and
        /// .Global keys included.
        /// </summary>
        public void DefaultElements(IMaintenanceElements elements)
        {
            foreach (KeyValuePair<string, string> pair in dictionary)
            {
                if (!string.Equals(pair.Key, "RecordID", StringComparison.OrdinalIgnoreCase))
                {
                    elements[pair.Key] = this[pair.Key];
                }
            }
        }

        /// <summary>
        /// True when the interchange grid has no rows, whether none were loaded or all were
        /// cleared.
        /// </summary>
        public bool NeedsInterchangeIn()
        {
            if (MaintenanceMultipleList[0].Occurrences == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void Terminate()
        {
        }

        /// <summary>
        /// Registers one column, InterchangeIn, as grid 0 with a caption from the string resources;
        /// Fill, Clear and Save all reach it by that index and that name.
        /// </summary>
        private void SetUpInterchange()
        {
            cMaintenanceMultipleGridFields fields = new cMaintenanceMultipleGridFields(CoreController);

            fields.Include(new cMaintenanceMultipleGridField("InterchangeIn", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.InterfaceValue]));

            MaintenanceMultipleList.Include(0, fields);
        }

        private void BuildLookUp()
        {
            using (DataSet dataSet = GetLookUpDataSet())
            {
                // Each column of the single row matched by RecordID is stored under its column
                // name, which is why the lookup keys appear here only as strings.
                this.FillValuesByColumnName(dataSet);
            }
        }

        private void BuildRegionLinks()
        {
            // ParseLong is used both for the check and for the index; a RegionID of 0 or below
            // means no region is selected.
            if (cCommonMethods.ParseLong(this["RegionID"]) > 0)
            {
                RegionalLinks[cCommonMethods.ParseLong(this["RegionID"])].IsSelected = true;
            }
        }

        /// <summary>
        /// Each result row adds one grid occurrence; the second column of the row (index 1) fills
        /// both the stored and the shown value. Two rows give two occurrences, and
        /// SaveInterchangeList writes them back in the same order.
        /// </summary>
        private void BuildInterchange()
        {
            MaintenanceMultipleList[0].ClearValues();

            DataSet dataSet = GetInterchangeDataSet();

            using (dataSet)
            {
                for (int row = 0; row < dataSet.Tables[0].Rows.Count; row++)
                {
                    int occurrence = MaintenanceMultipleList[0].NewValue();
                    MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = dataSet.Tables[0].Rows[row][1].ToString();
                    MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = dataSet.Tables[0].Rows[row][1].ToString();
                }
            }
        }

        private void BuildPrivacyMessage()
        {
            DataSet dataSet = GetPrivacyMessageDataSet();

            using (dataSet)
            {
                // With no row the key stays absent, and Save then writes a message taken from a
                // null value.
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    this["PrivacyMessage"] = dataSet.Tables[0].Rows[0]["PrivacyMessage"].ToString();
                }
            }
        }

        /// <summary>
        /// Loads the hospital's own elements plus region and global values under suffixed keys. For
        /// KeyCode "X" there may be "X", "X.Region" and "X.Global" all present, so a page can show
        /// what the hospital inherits beside its own value.
        /// </summary>
        private void BuildElements()
        {
            DataSet dataSet = GetElementsDataSet();

            using (dataSet)
            {
                for (int row = 0; row < dataSet.Tables[0].Rows.Count; row++)
                {
                    // A later row with the same key would overwrite an earlier one; the suffixes
                    // keep the three sources apart.
                    this[dataSet.Tables[0].Rows[row]["KeyCode"].ToString()] = dataSet.Tables[0].Rows[row]["KeyValue"].ToString();
                }
            }
        }

        private DataSet GetLookUpDataSet()
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("select * from dbo.HOSP_LookUp  with(nolock) where RecordID = ");
            sqlCommand.Append(RecordID);

            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sqlCommand.ToString(), ""));
        }

        private DataSet GetInterchangeDataSet()
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("select * from dbo.HOSP_Interchange with(nolock)  where RecordID = ");
            sqlCommand.Append(RecordID);

            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sqlCommand.ToString(), ""));
        }

        private DataSet GetElementsDataSet()
        {
            // RecordID -1 and -2 tag region and global rows; only KeyCode and KeyValue are read
            // back by BuildElements. The global part has no filter, so every W3_Elements row is
            // returned for every hospital.
            var command = new cCommand(eCommandType.ParameterizedQuery, @"
select RecordID, KeyCode, KeyValue 
from (
    select RecordID, KeyCode, KeyValue from HOSP_Elements e where RecordID = @RecordID
    union all
    select -1, KeyCode + '.Region', KeyValue from REGN_Elements 
    where RecordID in (select RegionID from HOSP_LookUp where RecordID = @RecordID)
    union all
    select -2, KeyCode + '.Global', KeyValue from W3_Elements 
) e 
", "");

            // RecordID is a long but is sent as Int32.
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, RecordID));

            return cDataAccess.GetInstance().RetrieveStatement(command);
        }

        private DataSet GetPrivacyMessageDataSet()
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("select PrivacyMessage from dbo.HOSP_Message  with(nolock) where RecordID = ");
            sqlCommand.Append(RecordID);

            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sqlCommand.ToString(), ""));
        }

        #region Save
        private ICommand DeleteLookUpTable()
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("delete dbo.HOSP_LookUp where RecordID = ");
            sqlCommand.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sqlCommand.ToString(), "");
        }

        /// <summary>
        /// Columns follow the insert list in order: RegionID goes in as a parsed number, the two
        /// dates are first put through FormatDateDataType and then quoted like the text fields.
        /// </summary>
        private ICommand SaveLookUpTable()
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("insert into dbo.HOSP_LookUp ([RecordID],[RegionID],[UserCode],[ValidateCode],[UserDescription],[ValidateDescription],[LookUpNote],[ValidFrom],[ValidTo],InterfaceOut) ");
            sqlCommand.Append(" values (");
            sqlCommand.Append(RecordID);
            sqlCommand.Append(",");
            sqlCommand.Append(cCommonMethods.ParseLong(this["RegionID"]));
            sqlCommand.Append(",");
            sqlCommand.Append(cCommonMethods.FormatVarchar(this["UserCode"]));
            sqlCommand.Append(",");
            sqlCommand.Append(cCommonMethods.FormatVarchar(this["ValidateCode"]));
            sqlCommand.Append(",");
            sqlCommand.Append(cCommonMethods.FormatVarchar(this["UserDescription"]));
            sqlCommand.Append(",");
            sqlCommand.Append(cCommonMethods.FormatVarchar(this["ValidateDescription"]));
            sqlCommand.Append(",");
            sqlCommand.Append(cCommonMethods.FormatVarchar(this["LookUpNote"]));
            sqlCommand.Append(",");
            sqlCommand.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(this["ValidFrom"])));
            sqlCommand.Append(",");
            sqlCommand.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(this["ValidTo"])));
            sqlCommand.Append(",");
            sqlCommand.Append(cCommonMethods.FormatVarchar(this["InterfaceOut"]));
            sqlCommand.Append(")");

            return new cCommand(eCommandType.TextStatement, sqlCommand.ToString(), "");
        }

        private ICommand DeleteInterchangeTable()
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("delete HOSP_Interchange where [RecordID] = ");
            sqlCommand.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sqlCommand.ToString(), "");
        }

        /// <summary>
        /// Occurrences are read from 1 up to the count, matching the numbers NewValue handed out in
        /// BuildInterchange; only the System value is saved, not the Display text.
        /// </summary>
        private void SaveInterchangeList(ICommands commands)
        {
            for (int occ = 1; occ <= MaintenanceMultipleList[0].Occurrences; occ++)
            {
                string interchangeCode = MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[occ][eMaintenanceMultipleGridFieldValue.System];

                commands.Include(SaveInterchangeValue(interchangeCode));
            }
        }

        private ICommand SaveInterchangeValue(string value)
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("insert into HOSP_Interchange ([RecordID], [InterchangeCode]) values (");
            sqlCommand.Append(RecordID);
            sqlCommand.Append(",");
            sqlCommand.Append(cCommonMethods.FormatVarchar(value));
            sqlCommand.Append(")");
            return new cCommand(eCommandType.TextStatement, sqlCommand.ToString(), "");
        }

        private ICommand DeleteElementValue()
        {
            var command = new cCommand(eCommandType.ParameterizedQuery, @"delete dbo.HOSP_Elements where [RecordID] = @RecordID", "");
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, RecordID));

            return command;
        }

        /// <summary>
        /// Repeats the suffix checks made in Save, so a caller passing an inherited key gets null
        /// instead of a command.
        /// </summary>
        private ICommand SaveElementValue(string key, string value)
        {
            if (key.EndsWith(".Global", StringComparison.OrdinalIgnoreCase)) { return null; };
            if (key.EndsWith(".Region", StringComparison.OrdinalIgnoreCase)) { return null; };

            var command = new cCommand(eCommandType.ParameterizedQuery, @"
insert into dbo.HOSP_Elements ([RecordID], [KeyCode], [KeyValue]) 
values (@RecordID, @KeyCode, @KeyValue)", "");

            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, RecordID));
            command.Parameters.Include(new cParameter("@KeyCode", DbType.String, 50, key));
            command.Parameters.Include(new cParameter("@KeyValue", DbType.String, 1000, value));

            return command;
        }

        private ICommand DeletePrivacyMessageTable()
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("delete dbo.HOSP_Message where RecordID = ");
            sqlCommand.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sqlCommand.ToString(), "");
        }

        /// <summary>
        /// The message is cut to its first 6500 characters before it is quoted into the insert.
        /// </summary>
        private ICommand SavePrivacyMessageTable()
        {
            StringBuilder sqlCommand = new StringBuilder();
            sqlCommand.Append("insert into dbo.HOSP_Message ([RecordID],[PrivacyMessage]) values (");
            sqlCommand.Append(RecordID);
            sqlCommand.Append(",");
            sqlCommand.Append(cCommonMethods.FormatVarchar(cCommonMethods.Left(this["PrivacyMessage"], 6500)));
            sqlCommand.Append(")");
            return new cCommand(eCommandType.TextStatement, sqlCommand.ToString(), "");
        }

        /// <summary>
        /// Runs on every save and flags cache type 1 as dirty for whatever reads W3_CacheStatus.
        /// </summary>
        private ICommand SaveCacheStatus()
        {
            return new cCommand(eCommandType.TextStatement, "update W3_CacheStatus set [IsDirty] = 1 where CacheType = 1", "");
        }
        #endregion Save

        /// <summary>
        /// Sets RecordState before notifying, so handlers reading the property see the new state.
        /// </summary>
        protected void OnUpdateRecordState(eMaintRecordState recordState)
        {
            RecordState = recordState;

            if (UpdateRecordState != null)
            {
                UpdateRecordState(recordState);
            }
        }

        private void OnMaintenanceTerminate()
        {
            // Copies the delegate first so a handler removed between the check and the call cannot
            // cause a null call.
            MaintenanceTerminateEventHandler maintenanceTerminate = MaintenanceTerminate;

            if (maintenanceTerminate != null)
                maintenanceTerminate();
        }
    }

    /// <summary>
    /// Builds the left-hand menu for the hospital profile; the work area type given to each item is
    /// what GetWorkAreaType later receives.
    /// </summary>
    internal class cHospitalProfileMenuNodes : IMaintenanceMenuNodes
    {
        public cHospitalProfileMenuNodes(ICoreController coreController)
        {
            CoreController = coreController;
        }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// Items come in a fixed order; the Privacy Message page is added only for administrators.
        /// </summary>
        public List<SmartItem> LoadMaintenanceMenuItems()
        {
            List<SmartItem> smartItems = new List<SmartItem>();

            smartItems.Add(cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.HospitalLookUp.ToString(), "Look Up Values", eMaintenanceWorkAreaType.HospitalLookUp));
            smartItems.Add(cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.HospitalElementSystem.ToString(), "System-Wide Options", eMaintenanceWorkAreaType.HospitalElementSystem));
            smartItems.Add(cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.HospitalElementFile.ToString(), "System Files and Folders", eMaintenanceWorkAreaType.HospitalElementFile));
            // BuildModuleElementNode can return null, and that null is added to the list as it is.
            smartItems.Add(BuildModuleElementNode());
            smartItems.Add(cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.HospitalElementAccount.ToString(), "User Account Access", eMaintenanceWorkAreaType.HospitalElementAccount));

            if (CoreController.CoreControlDetail.User.UserProfile.IsAdmin == eIsAdmin.YES)
            {
                smartItems.Add(cCreateMaintenanceSmartItem.Execute(null, eMaintenanceWorkAreaType.HospitalPrivacyMessage.ToString(), "Privacy Message", eMaintenanceWorkAreaType.HospitalPrivacyMessage));
            }

            return smartItems;
        }

        /// <summary>
        /// The group node has type None, so it opens no page itself. Each module page is added
        /// beneath it only if the user's Read permission on that module is non-zero, and the 3M
        /// page only if the CodeFinder key permission is not NONE.
        /// </summary>
        private SmartItem BuildModuleElementNode()
        {
            SmartItem smartItem = cCreateMaintenanceSmartItem.Execute(null, "Module", "Module Options", eMaintenanceWorkAreaType.None);

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CentralPatientIndex][eOperation.Read] != 0)
            {
                cCreateMaintenanceSmartItem.Execute(smartItem, eMaintenanceWorkAreaType.HospitalElementCPI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleCPI], eMaintenanceWorkAreaType.HospitalElementCPI);
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.Volumes][eOperation.Read] != 0)
            {
                cCreateMaintenanceSmartItem.Execute(smartItem, eMaintenanceWorkAreaType.HospitalElementVOL.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleVOL], eMaintenanceWorkAreaType.HospitalElementVOL);
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartLocator][eOperation.Read] != 0)
            {
                cCreateMaintenanceSmartItem.Execute(smartItem, eMaintenanceWorkAreaType.HospitalElementLOC.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleLOC], eMaintenanceWorkAreaType.HospitalElementLOC);
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ChartDeficiency][eOperation.Read] != 0)
            {
                cCreateMaintenanceSmartItem.Execute(smartItem, eMaintenanceWorkAreaType.HospitalElementDEF.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleDEF], eMaintenanceWorkAreaType.HospitalElementDEF);
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.ReleaseInformation][eOperation.Read] != 0)
            {
                cCreateMaintenanceSmartItem.Execute(smartItem, eMaintenanceWorkAreaType.HospitalElementROI.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleROI], eMaintenanceWorkAreaType.HospitalElementROI);
            }

            if (CoreController.CoreControlDetail.UserModuleOperations[eModuleID.CurrentZENVAFEN_Register][eOperation.Read] != 0)
            {
                cCreateMaintenanceSmartItem.Execute(smartItem, eMaintenanceWorkAreaType.HospitalElementZENVAFEN.ToString(), CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ModuleZENVAFEN], eMaintenanceWorkAreaType.HospitalElementZENVAFEN);
            }

            if (CoreController.CoreControlDetail.Profile.ProfileCDKey.CodeFinder3M != eCDKeyPermission.NONE)
            {
                cCreateMaintenanceSmartItem.Execute(smartItem, eMaintenanceWorkAreaType.HospitalElement3M.ToString(), "3-M CodeFinder Options", eMaintenanceWorkAreaType.HospitalElement3M);
            }

            // The group is returned only if at least one child was added; a user without any
            // module rights gets null.
            if (smartItem.Items.Count > 0)
            {
                return smartItem;
            }

            return null;
        }
    }

    /// <summary>
    /// Checks the shared record before saving; the first argument of each rule names the screen
    /// control its message belongs to.
    /// </summary>
    public class cHospitalProfileValidate : IMaintenanceValidate
    {
        internal cHospitalProfileValidate(ICoreController coreController, IMaintenanceElements maintenanceElements)
        {
            CoreController = coreController;
            MaintenanceElements = maintenanceElements;
        }

        private ICoreController CoreController { get; set; }

        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// All four rules run and every result is included, so several problems can be reported at
        /// once; ProvinceNumber has no page, so its value comes from New or from the loaded
        /// elements.
        /// </summary>
        public cMaintenanceMessages Validation()
        {
            cMaintenanceMessages messages = new cMaintenanceMessages();

            messages.Include(cMaintenanceStandardRules.vCheckValidFromDate("mibValidFrom", MaintenanceElements["ValidFrom"]));
            messages.Include(cMaintenanceStandardRules.vCheckValidToDate("mibValidTo", MaintenanceElements["ValidTo"]));
            messages.Include(cMaintenanceStandardRules.vCheckBeforeValidToDate("mibValidFrom", MaintenanceElements["ValidFrom"], MaintenanceElements["ValidTo"]));
            messages.Include(cMaintenanceStandardRules.vCheckProvinceNumber("mibProvinceNumber", MaintenanceElements["ProvinceNumber"]));

            return messages;
        }

        /// <summary>
        /// This method and the three below hand straight to the standard rules, so the checks can
        /// be run one field at a time with the same results as Validation.
        /// </summary>
        public cMaintenanceMessage vCheckValidFromDate(string controlName, string value)
        {
            return cMaintenanceStandardRules.vCheckValidFromDate(controlName, value);
        }

        public cMaintenanceMessage vCheckValidToDate(string controlName, string value)
        {
            return cMaintenanceStandardRules.vCheckValidToDate(controlName, value);
        }

        public cMaintenanceMessage vCheckBeforeValidToDate(string controlName, string value, string value2)
        {
            return cMaintenanceStandardRules.vCheckBeforeValidToDate(controlName, value, value2);
        }

        public cMaintenanceMessage vCheckProvinceNumber(string controlName, string value)
        {
            return cMaintenanceStandardRules.vCheckProvinceNumber(controlName, value);
        }
    }

    /// <summary>
    /// Lists hospital records for the search dialog: Query tries a code match first, then falls
    /// back to a description match.
    /// </summary>
    public class cHosptialQuerySearch : IQuerySearch
    {
        public cHosptialQuerySearch(ICoreController coreController)
        {
            CoreController = coreController;

            SearchName = "HospProf";

            TitleHeader = " Hospital Profile Record Search ";

            Criteria = ""; 
        }

        private ICoreController CoreController { get; set; }

        /// <summary>
        /// searchType 1 matches Criteria against UserCode and sorts by it; 2 matches
        /// UserDescription. Any other value adds neither a criteria filter nor a sort. The
        /// conditions counter decides whether each filter starts with where or with and.
        /// </summary>
        private ICommand Command(int searchType)
        {
            int conditions = 0;

            // Turns the profile's date format into the form dbo.ConvertToDateString expects, so
            // the two date columns come back as text in the user's format.
            string CoreDbStandardFormat = cCommonMethods.GetSQLDateFormat(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

            StringBuilder sqlCommand = new StringBuilder();
            // The constant 0 keeps the second column in place, so the remaining columns sit in the
            // same positions every time.
            sqlCommand.Append("select h.RecordID, 0 ");

            // The region column is added only when more than one region exists, so the column
            // count differs by setup.
            if (CoreController.CoreControlDetail.Profile.GetRegionCount() > 1)
            {
                sqlCommand.Append(", rcl.UserCode as RegionalLink");
            }

            sqlCommand.Append(", h.UserCode, h.ValidateCode, h.UserDescription, h.ValidateDescription, h.LookUpNote ");
            sqlCommand.Append($", dbo.ConvertToDateString(h.ValidFrom, {CoreDbStandardFormat}) as ValidFrom ");
            sqlCommand.Append($", dbo.ConvertToDateString(h.ValidTo, {CoreDbStandardFormat}) as ValidTo ");

            // FOR XML PATH('') joins the codes, each prefixed with ", "; substring from position 3
            // drops the leading separator. Codes A and B give ", A, B", which becomes "A, B", cut
            // to 1000 characters.
            sqlCommand.Append(", InterfaceIn = substring(isnull((select ', ' + isnull(ic.InterchangeCode, '') as 'text()' from " +
                              " [HOSP_Interchange] ic  with(nolock) " +
                              " where ic.RecordID = h.RecordID for xml path('')), ''), 3, 1000)");

            sqlCommand.Append(" from dbo.Hosp_LookUp h with(nolock) ");
            sqlCommand.Append(" left outer join REGN_LookUp rcl with(nolock) on h.RegionID = rcl.RecordID ");

            // The list starts with 0 so it is never empty: with region links 4 and 7 the filter
            // reads "in (0,4,7)", and hospitals with no region (null or 0) stay visible.
            if (CoreController.CoreControlDetail.User.UserRegionProfileLinks.Count > 0)
            {
                sqlCommand.Append(" where (h.RegionID is null or h.RegionID in (0");

                foreach (IUserProfileLink pair in CoreController.CoreControlDetail.User.UserRegionProfileLinks)
                {
                    sqlCommand.Append(",");
                    sqlCommand.Append(pair.LinkID);
                }

                sqlCommand.Append(")) ");

                conditions++;
            }

            // Hospital links narrow the list further to only the linked records, again with 0
            // opening the list.
            if (CoreController.CoreControlDetail.User.UserHospitalProfileLinks.Count > 0)
            {
                if (conditions == 0)
                {
                    sqlCommand.Append(" where h.RecordID in (0");
                }
                else
                {
                    sqlCommand.Append(" and h.RecordID in (0");
                }

                foreach (IUserProfileLink pair in CoreController.CoreControlDetail.User.UserHospitalProfileLinks)
                {
                    sqlCommand.Append(",");
                    sqlCommand.Append(pair.LinkID);
                }

                sqlCommand.Append(") ");

                conditions++;
            }

            // Active means ValidFrom is on or before the server's current time and ValidTo is on
            // or after it.
            if (ActiveValuesOnly == true)
            {
                if (conditions == 0)
                {
                    sqlCommand.Append(" where ");
                }
                else
                {
                    sqlCommand.Append(" and ");
                }

                sqlCommand.Append(" h.ValidTo >= GETDATE() and h.ValidFrom <= GETDATE() ");

                conditions++;
            }

            if (searchType == 1)
            {
                if (Criteria.Length > 0)
                {
                    if (conditions == 0)
                    {
                        sqlCommand.Append(" where ");
                    }
                    else
                    {
                        sqlCommand.Append(" and ");
                    }

                    sqlCommand.Append(" h.UserCode like ");
                    sqlCommand.Append(cCommonMethods.FormatVarcharLike(Criteria));

                    conditions++;
                }

                sqlCommand.Append(" order by h.UserCode");
            }
            else if (searchType == 2)
            {
                if (Criteria.Length > 0)
                {
                    if (conditions == 0)
                    {
                        sqlCommand.Append(" where ");
                    }
                    else
                    {
                        sqlCommand.Append(" and ");
                    }

                    sqlCommand.Append(" h.UserDescription like ");
                    sqlCommand.Append(cCommonMethods.FormatVarcharLike(Criteria));

                    conditions++;
                }

                sqlCommand.Append(" order by h.UserDescription");
            }

            return new cCommand(eCommandType.TextStatement, sqlCommand.ToString(), "");
        }

        public string SearchName { get; private set; }

        public string TitleHeader { get; set; }

        public string Criteria { get; set; }

        public bool ActiveValuesOnly { get; set; }

        public bool UseTopCount { get; set; }

        /// <summary>
        /// A code search that finds nothing runs a second query against descriptions with the same
        /// Criteria; a null result is handled the same way.
        /// </summary>
        public DataSet Query()
        {
            DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(Command(1));

            using (dataSet)
            {
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                {
                    return cDataAccess.GetInstance().RetrieveStatement(Command(2));
                }

                return dataSet;
            }
        }
    }
}
