/*
 * Holds one institution profile record as a string map and moves it between the database and the
 * maintenance screens. Fill clears all state, sets the record ID and then loads the lookup row. It
 * then marks the matching region and hospital links, reloads the interchange grid and merges the
 * INST_Elements key/value rows over the lookup fields. Save gathers several commands into one
 * batch and runs it at the end: deletes of the interchange and element rows, the lookup stored
 * procedure, one insert per grid row, a cache flag update and one insert per non-lookup key.
 * Work-area objects get this instance and use its indexer, and every record-state change is raised
 * through UpdateRecordState.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    public class cInstitutionProfileElements : IMaintenanceElements
    {
        /// <summary>
        /// Backing store for the indexer: holds the lookup columns, the element keys and any value
        /// set through the indexer, all as strings.
        /// </summary>
        private Dictionary<string, string> dictionary;

        internal cInstitutionProfileElements(ICoreController coreController)
        {
            CoreController = coreController;

            UseMultipleWorkArea = true;

            MaintenanceWorkType = null;
            MaintenanceMenuNodes = new cInstitutionProfileMenuNodes(CoreController);
            // Region and hospital links use the same class, one list for each link kind. Clear
            // deselects them, and BuildRegionLinks and BuildHospitalLinks select at most one entry
            // in each.
            RegionalLinks = new cMaintenanceProfileLinks(false);
            RegionalLinks.Build(eMaintenanceProfileLink.Region);
            HospitalLinks = new cMaintenanceProfileLinks(false);
            HospitalLinks.Build(eMaintenanceProfileLink.Hospital);
            MaintenanceWorkAreaTypeAttributes = new cMaintenanceWorkAreaTypeAttributes();
            MaintenanceMultipleList = new cMaintenanceMultipleList();
            // The validator is given this instance, so it works on the live field values and not
            // on a copy.
            MaintenanceValidate = new cInstitutionProfileValidate(CoreController, this);
            Caption = "WinRecs Options - Institution Profile";

            // Fills the work-area type attributes through cFetchLookUpLayout before any record is
            // loaded.
            cFetchLookUpLayout.Execute(13, MaintenanceWorkAreaTypeAttributes);

            OnUpdateRecordState(eMaintRecordState.Idle);
            // Created after the first state update, so nothing that runs during that update may
            // read or write fields through the indexer.
            // Keys ignore case: the column names that fill it (select *) come back in the database's case.
            dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Must follow the creation of MaintenanceMultipleList, because it adds the grid at
            // slot 0. Clear, BuildInterchange, NeedsInterchangeIn and SaveInterchangeList all
            // index that slot.
            SetUpInterchange();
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
        /// <summary>
        /// Missing keys read as empty strings, so a cleared record gives the label ": ".
        /// </summary>
        public string Label { get { return this["UserCode"] + ": " + this["UserDescription"]; } }
        /// <summary>
        /// Set to 0 by Clear, to the next lookup key by New and to the caller's ID by Fill. Every
        /// query and every save command uses it.
        /// </summary>
        public long RecordID { get; private set; }
        public eMaintRecordState RecordState { get; set; }

        /// <summary>
        /// A read never throws on a missing key: it returns an empty string, so an absent field
        /// looks the same as one stored as empty. A write adds or overwrites, and keys match
        /// without regard to case, so "usercode" and "UserCode" are the same entry.
        /// </summary>
        public string this[string key]
        {
            get
            {
                if (dictionary.ContainsKey(key))
                {
                    return dictionary[key];
                }
                else
                {
                    return "";
                }
            }
            set
            {
                dictionary[key] = value;
            }
        }

        /// <summary>
        /// Builds a new work-area object on each call, each bound to this instance. Any type not
        /// listed returns null.
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType)
        {
            switch (maintenanceWorkAreaType)
            {
                case eMaintenanceWorkAreaType.InstitutionSettings: return new InstitutionSettings(this);
                case eMaintenanceWorkAreaType.InstitutionLookUp: return new InstitutionLookupSettings(this);
                case eMaintenanceWorkAreaType.InstitutionFilePath: return new InstitutionFilePaths(this);
                case eMaintenanceWorkAreaType.InstitutionSubmission: return new InstitutionSubmissionSettings(this);
                case eMaintenanceWorkAreaType.InstitutionFacilityDAD: return new InstitutionFacilityFileDAD(this);
                case eMaintenanceWorkAreaType.InstitutionFacilityNACRS: return new InstitutionFacilityFileNACRS(this);
                case eMaintenanceWorkAreaType.InstitutionBasicOption: return new InstitutionBasicOptions(this);
                default: return null;
            }
        }

        public IMaintenanceWorkAreaType GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            return null;
        }

        /// <summary>
        /// Resets to an empty, idle record. It drops every field, sets RecordID to 0, raises Idle,
        /// deselects both link lists and empties the interchange grid. New and Fill call it first,
        /// so no field of an earlier record carries over.
        /// </summary>
        public void Clear()
        {
            dictionary.Clear();
            RecordID = 0;
            OnUpdateRecordState(eMaintRecordState.Idle);
            RegionalLinks.ReSet();
            HospitalLinks.ReSet();
            MaintenanceMultipleList[0].ClearValues();
        }

        /// <summary>
        /// selectID is not read: the ID comes from the data layer's next lookup key. Subscribers
        /// see Idle (raised by Clear) and then New.
        /// </summary>
        public void New(long selectID)
        {
            Clear();
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            OnUpdateRecordState(eMaintRecordState.New);
        }

        /// <summary>
        /// Order matters here. RecordID must be set before the Get*DataSet queries read it.
        /// BuildLookUp must come before the link builders, which read RegionID and HospitalID.
        /// BuildElements runs last, so an element row whose key matches a lookup column overwrites
        /// it. Read is raised before any data is loaded.
        /// </summary>
        public void Fill(long recordID)
        {
            Clear();
            RecordID = recordID;
            OnUpdateRecordState(eMaintRecordState.Read);
            BuildLookUp();
            BuildRegionLinks();
            BuildHospitalLinks();
            BuildInterchange();
            BuildElements();
        }

        /// <summary>
        /// Every statement uses the current RecordID, so New or Fill must have run first. The
        /// stored interchange and element rows are deleted and rebuilt from the grid and the
        /// dictionary. For example, 2 grid rows and UserCode plus 3 other keys give 2 deletes, 1
        /// procedure call, 2 interchange inserts, 1 cache update and 3 element inserts: 9 commands.
        /// </summary>
        public void Save()
        {
            ICommands commands = new cCommands();
            
            commands.Include(DeleteInterchangeTable());
            commands.Include(DeleteElementValues());
            commands.Include(SaveLookUpTable());
            SaveInterchangeList(commands);
            commands.Include(SaveCacheStatus());
            foreach (KeyValuePair<string, string> item in dictionary)
            {
                // These keys belong to the lookup row, which SaveLookUpTable writes; every other
                // key is stored as an INST_Elements row.
                // The keys compare without case, as the dictionary holds them.
                switch (item.Key.ToUpperInvariant())
                {
                    case "RECORDID": break;
                    case "REGIONID": break;
                    case "USERCODE": break;
                    case "HOSPITALID": break;
                    case "FILTERLINK": break;
                    case "LOOKUPNOTE": break;
                    case "VALIDATECODE": break;
                    case "USERDESCRIPTION": break;
                    case "VALIDATEDESCRIPTION": break;
                    case "VALIDFROM": break;
                    case "VALIDTO": break;
                    // Any other key becomes an INST_Elements row, including a lookup column from
                    // the select * that is not listed above.
                    default:
                        commands.Include(SaveElementValue(item.Key, item.Value));
                        break;
                }
            }

            // The whole batch goes to the data layer in one call, in the order the commands were
            // included.
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        /// <summary>
        /// accessCheck is not read. Access depends only on the AccessInstitutionProfile element,
        /// compared as "F" in any case.
        /// </summary>
        public bool CheckAccess(eAccessCheck accessCheck)
        {
            return CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessInstitutionProfile).ToUpper() == "F";
        }

        public IQuerySearch GetQuerySearch()
        {
            return new cInstitutionQuerySearch(CoreController);
        }

        public IQuerySearch GetQueryNew()
        {
            return null;
        }

        /// <summary>
        /// Copies every field except RecordID into the target through its indexer, so the target
        /// keeps its own ID.
        /// </summary>
        public void DefaultElements(IMaintenanceElements elements)
        {
            foreach (KeyValuePair<string, string> item in dictionary)
            {
                if (!string.Equals(item.Key, "RecordID", StringComparison.OrdinalIgnoreCase))
                {
                    elements[item.Key] = this[item.Key];
                }
            }
        }

        /// <summary>
        /// True when the interchange grid has no rows, for example after Clear or after loading a
        /// record with no INST_Interchange rows.
        /// </summary>
        public bool NeedsInterchangeIn()
        {
            if(MaintenanceMultipleList[0].Occurrences == 0)
            {
                return true;
            }

            return false;
        }

        public void Terminate() { }

        private void SetUpInterchange()
        {
            // The grid has one column, InterchangeIn, and its caption comes from the string
            // resources.
            cMaintenanceMultipleGridFields gridFields = new cMaintenanceMultipleGridFields(CoreController);
            gridFields.Include(new cMaintenanceMultipleGridField("InterchangeIn", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.InterfaceValue]));
            MaintenanceMultipleList.Include(0, gridFields);
        }

        private void BuildLookUp()
        {
            using (DataSet dataSet = GetLookUpDataSet())
            {
                // FillValuesByColumnName is called on this instance with the lookup data set, and
                // the using block disposes the data set afterwards.
                this.FillValuesByColumnName(dataSet);
            }
        }

        private void BuildRegionLinks()
        {
            // Only a positive parsed ID is looked up, so an empty RegionID or 0 leaves every
            // region link unselected. An ID with no matching link gives null and is ignored.
            if (cCommonMethods.ParseLong(this["RegionID"]) > 0)
            {
                cMaintenanceProfileLink regionlink = RegionalLinks[cCommonMethods.ParseLong(this["RegionID"])];
                if (regionlink != null)
                {
                    regionlink.IsSelected = true;
                }
            }
        }

        private void BuildHospitalLinks()
        {
            // The same rule as for regions: only a positive ID is looked up, and an unmatched ID
            // changes nothing.
            if (cCommonMethods.ParseLong(this["HospitalID"]) > 0)
            {
                cMaintenanceProfileLink hospitalLink = HospitalLinks[cCommonMethods.ParseLong(this["HospitalID"])];
                if (hospitalLink != null)
                {
                    hospitalLink.IsSelected = true;
                }
            }
        }

        private void BuildInterchange()
        {
            // Cleared again, even though Fill's Clear already did this, so a direct call replaces
            // the rows instead of appending to them.
            MaintenanceMultipleList[0].ClearValues();
            int newRow;
            using (DataSet dataSet = GetInterchangeDataSet())
            {
                for (int index = 0; index < dataSet.Tables[0].Rows.Count; index++)
                {
                    // NewValue returns the row index, which is used for both System and Display.
                    // Column 1 is read by position from the select * result, so the second column
                    // of INST_Interchange is the value shown.
                    newRow = MaintenanceMultipleList[0].NewValue();
                    MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[newRow][eMaintenanceMultipleGridFieldValue.System] = dataSet.Tables[0].Rows[index][1].ToString();
                    MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[newRow][eMaintenanceMultipleGridFieldValue.Display] = dataSet.Tables[0].Rows[index][1].ToString();
                }
            }
        }

        private void BuildElements()
        {
            using (DataSet dataSet = GetElementsDataSet())
            {
                for (int index = 0; index < dataSet.Tables[0].Rows.Count; index++)
                {
                    // Each element row is written through the indexer, so a KeyCode equal to a
                    // lookup column name, in any case, replaces that column's value.
                    this[ dataSet.Tables[0].Rows[index]["KeyCode"].ToString()] = dataSet.Tables[0].Rows[index]["KeyValue"].ToString();
                }
            }
        }

        /// <summary>
        /// RecordID is a long, so it is written as digits straight into the statement text.
        /// </summary>
        private DataSet GetLookUpDataSet()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select * from INST_LookUp  with(nolock) where RecordID = ");
            sql.Append(RecordID);
            return (DataSet)cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sql.ToString(), ""));
        }

        private DataSet GetInterchangeDataSet()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("select * from INST_Interchange with(nolock)  where RecordID = ");
            sql.Append(RecordID);
            return (DataSet)cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sql.ToString(), ""));
        }

        private DataSet GetElementsDataSet()
        {
            cCommand command = new cCommand(eCommandType.TextStatement,
                                            "select RecordID, KeyCode, KeyValue from INST_Elements i where RecordID = @RecordID",
                                            "");
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, RecordID));

            return (DataSet)cDataAccess.GetInstance().RetrieveStatement(command);
        }

        /// <summary>
        /// Runs first in Save, so the inserts from SaveInterchangeList replace every existing
        /// interchange row of the record.
        /// </summary>
        private ICommand DeleteInterchangeTable()
        { 
            StringBuilder sql = new StringBuilder();
            sql.Append("delete INST_Interchange where [RecordID] = ");
            sql.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sql.ToString(), "");
        }

        /// <summary>
        /// Both ID fields go through ParseLong before being sent. The string sizes are 50 or 255,
        /// and both dates go through cCommonMethods.FormatDate.
        /// </summary>
        private ICommand SaveLookUpTable()
        {
            cCommand result = new cCommand(eCommandType.StoredProcedure, "INST_SaveLookUp","");
            result.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, 0, RecordID.ToString()));
            result.Parameters.Include(new cParameter("@RegionID", ParameterDirection.Input, DbType.Int32, 0, cCommonMethods.ParseLong(this["RegionID"]).ToString()));
            result.Parameters.Include(new cParameter("@HospitalID", ParameterDirection.Input, DbType.Int32, 0, cCommonMethods.ParseLong(this["HospitalID"]).ToString()));
            result.Parameters.Include(new cParameter("@FilterLink", ParameterDirection.Input, DbType.String, 50, this["FilterLink"]));
            result.Parameters.Include(new cParameter("@UserCode", ParameterDirection.Input, DbType.String, 50, this["UserCode"]));
            result.Parameters.Include(new cParameter("@ValidateCode", ParameterDirection.Input, DbType.String, 50, this["ValidateCode"]));
            result.Parameters.Include(new cParameter("@UserDescription", ParameterDirection.Input, DbType.String, 255, this["UserDescription"]));
            result.Parameters.Include(new cParameter("@ValidateDescription", ParameterDirection.Input, DbType.String, 255, this["ValidateDescription"]));
            result.Parameters.Include(new cParameter("@LookUpNote", ParameterDirection.Input, DbType.String, 255, this["LookUpNote"]));
            result.Parameters.Include(new cParameter("@ValidFrom", ParameterDirection.Input, DbType.DateTime, 0, cCommonMethods.FormatDate(this["ValidFrom"])));
            result.Parameters.Include(new cParameter("@ValidTo", ParameterDirection.Input, DbType.DateTime, 0, cCommonMethods.FormatDate(this["ValidTo"])));
            return result;
        }

        /// <summary>
        /// Reads grid rows 1 through Occurrences inclusive. With 0 occurrences no insert is added,
        /// so after the delete the record has no interchange rows.
        /// </summary>
        private void SaveInterchangeList(ICommands commands)
        {
            string interchangeIn = "";
            for (int index = 1; index <= MaintenanceMultipleList[0].Occurrences; index++)
            {
                interchangeIn = MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[index][eMaintenanceMultipleGridFieldValue.System];
                commands.Include(SaveInterchangeValue(interchangeIn));
            }
        }

        /// <summary>
        /// A null value is stored as an empty string.
        /// </summary>
        private ICommand SaveInterchangeValue(string value)
        {
            cCommand command = new cCommand(eCommandType.TextStatement, "insert into INST_Interchange ([RecordID], [InterchangeCode]) values ( @RecordID, @InterchangeCode)", "");
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, RecordID));
            command.Parameters.Include(new cParameter("@InterchangeCode", DbType.String, 0, value ?? ""));
            return command;
        }

        /// <summary>
        /// Included before the element inserts in Save, so the rebuilt rows replace all earlier
        /// ones for this record.
        /// </summary>
        private ICommand DeleteElementValues()
        {
            cCommand command = new cCommand(eCommandType.TextStatement, "delete INST_Elements where [RecordID] = @RecordID", "");
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, RecordID));
            return command;

        }

        /// <summary>
        /// Null keys and values are stored as empty strings.
        /// </summary>
        private ICommand SaveElementValue(string key, string value)
        {
            cCommand command = new cCommand(eCommandType.TextStatement, "insert into INST_Elements ([RecordID], [KeyCode], [KeyValue]) values (@RecordID, @KeyCode, @KeyValue)", "");
            command.Parameters.Include(new cParameter("@RecordID", DbType.Int32, 0, RecordID));
            command.Parameters.Include(new cParameter("@KeyCode", DbType.String, 0, key ?? ""));
            command.Parameters.Include(new cParameter("@KeyValue", DbType.String, 0, value ?? ""));
            return command;
        }
        /// <summary>
        /// Runs on every Save, whatever changed.
        /// </summary>
        private ICommand SaveCacheStatus()
        {
            return new cCommand(eCommandType.TextStatement, "update W3_CacheStatus set [IsDirty] = 1 where CacheType = 1", "");
        }

        /// <summary>
        /// RecordState is set before the handlers run, so a handler that reads RecordState sees the
        /// new state.
        /// </summary>
        protected void OnUpdateRecordState(eMaintRecordState recordState)
        {
            RecordState = recordState;
            if (UpdateRecordState != null)
            {
                UpdateRecordState(recordState);
            }
        }

        /// <summary>
        /// The handler is copied into a local, so the null check and the call use the same
        /// delegate.
        /// </summary>
        private void OnMaintenanceTerminate()
        {
            MaintenanceTerminateEventHandler handler = MaintenanceTerminate;
            if (handler != null) handler();
        }
        

    }
}
