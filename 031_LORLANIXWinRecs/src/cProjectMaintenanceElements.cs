/*
 * Holds one project record for the WinRecs maintenance screen and moves it between SQL tables and
 * memory. Scalar columns live in a case-insensitive string dictionary reached through the indexer.
 * Region and hospital choices live in two link lists. Repeating rows live in a multiple list: slot
 * 0 holds project interchange codes, and slots 1 to 13 hold project data fields, each occurrence
 * with its own nested interchange list. Fill clears everything, sets RecordID and loads each part
 * with a select keyed on it; New clears and takes a fresh key instead. Save queues deletes, then
 * inserts rebuilt from memory, then a cache-status update, and sends them in one ExecuteStatements
 * call.
 */
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using System.Data;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Keeper of all project values
    /// </summary>
    public class cProjectMaintenanceElements : IMaintenanceElements
    {
        // a list of name values pairs
        private System.Collections.Generic.Dictionary<string, string> dictionary;

        /// <summary>
        /// Builds the helpers in dependency order. CoreController comes first because the menu
        /// nodes, the validator and the grid headers all read it. The attribute holder is created
        /// before cFetchLookUpLayout fills it. The multiple list is created before the SetUp calls
        /// register slots in it. The validator receives this instance, so it sees the same
        /// dictionary and lists the screen edits.
        /// </summary>
        internal cProjectMaintenanceElements(ICoreController coreController)
        {
            CoreController = coreController;
            // Fixed to true with a private setter, so every instance of this class reports that it
            // uses the multiple work area window.
            UseMultipleWorkArea = true;
            // Starts as null. The property has a public setter, and nothing in this class assigns
            // it afterwards.
            MaintenanceWorkType = null;
            // The menu nodes object is created with the same CoreController and owned by this
            // instance for its lifetime.
            MaintenanceMenuNodes = new cProjectMaintenanceMenuNodes(CoreController);
            // set up the region list of links
            RegionalLinks = new cMaintenanceProfileLinks(true);
            // The Region kind of Build loads the full set of regions. BuildRegionLinks later only
            // flips IsSelected on entries whose ids come back from LU_Project_RegionLink, so it
            // can only mark regions that this list already contains.
            RegionalLinks.Build(eMaintenanceProfileLink.Region);
            // set up the hospital list of links
            HospitalLinks = new cMaintenanceProfileLinks(true);
            // Same pattern for hospitals: the full list is built once here, and BuildHospitalLinks
            // and SaveHospitalLinks only toggle and read IsSelected on these entries.
            HospitalLinks.Build(eMaintenanceProfileLink.Hospital);
            // set up profile section attributes
            MaintenanceWorkAreaTypeAttributes = new cMaintenanceWorkAreaTypeAttributes();
            // Must exist before SetUpInterchange and the SetUpProjectDataField calls further down,
            // because they register their grids into it by index.
            MaintenanceMultipleList = new cMaintenanceMultipleList();
            // The validator is handed this object, not a copy of its values, so field-level checks
            // read the live dictionary and lists.
            MaintenanceValidate = new cProjectMaintenanceValidate(CoreController, this);
            // set heading
            Caption = "WinRecs Maintenance - Projects ";
            // Loads the layout selected by the constant argument into the attribute holder created
            // just above; the holder has to exist before this call.
            cFetchLookUpLayout.Execute(103, MaintenanceWorkAreaTypeAttributes);
            // No handler can be attached to UpdateRecordState while the constructor runs, so this
            // call only sets RecordState to Idle; the null check in OnUpdateRecordState skips the
            // raise.
            OnUpdateRecordState(eMaintRecordState.Idle);
            // allocate new dictionary
            // Keys ignore case: the column names that fill it (select *) come back in the database's case.
            dictionary = new System.Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // set up any multiples
            SetUpInterchange();
            // Registers slots 1 to 13, one per project data field, each with the same ten-column
            // grid. Clear and Fill walk slots 0 to 13, and Save writes slot 0 plus slots 1 to 13.
            // Adding a data field slot therefore means adding a matching line in the constructor,
            // Clear, Fill and Save.
            SetUpProjectDataField(1);
            SetUpProjectDataField(2);
            SetUpProjectDataField(3);
            SetUpProjectDataField(4);
            SetUpProjectDataField(5);
            SetUpProjectDataField(6);
            SetUpProjectDataField(7);
            SetUpProjectDataField(8);
            SetUpProjectDataField(9);
            SetUpProjectDataField(10);
            SetUpProjectDataField(11);
            SetUpProjectDataField(12);
            SetUpProjectDataField(13);
        }

        #region IPlugin

        /// <summary>
        /// Set up an event for when the record state changes
        /// </summary>
        public event UpdateMaintenanceStateEventHandler UpdateRecordState;

        /// <summary>
        /// Set up an event for when the maintenance is being terminated
        /// </summary>
        public event MaintenanceTerminateEventHandler MaintenanceTerminate;

        /// <summary>
        /// Get/set the property that contains the CoreController object
        /// </summary>
        public ICoreController CoreController { get; private set; }

        /// <summary>
        /// Get the property that indicates if the MaintWinRecs is to use the MultipleWorkArea window
        /// </summary>
        public bool UseMultipleWorkArea { get; private set; }

        /// <summary>
        /// Get/set the maintenance work type for this instance of maintenance
        /// </summary>
        public IMaintenanceWorkType MaintenanceWorkType { get; set; }

        /// <summary>
        /// Get the maintenance MaintenanceMenuNodes object for this maintenance
        /// </summary>
        public IMaintenanceMenuNodes MaintenanceMenuNodes { get; private set; }

        /// <summary>
        /// Get the object that holds all of the regions and if selected <see cref="cMaintenanceProfileLink"/>
        /// </summary>
        public cMaintenanceProfileLinks RegionalLinks { get; private set; }

        /// <summary>
        /// Get the object that holds all of the hospitals and if selected <see cref="cMaintenanceProfileLink"/>
        /// </summary>
        public cMaintenanceProfileLinks HospitalLinks { get; private set; }

        /// <summary>
        /// Get the object containing work area names and attributes for the different work area controls
        /// </summary>
        public cMaintenanceWorkAreaTypeAttributes MaintenanceWorkAreaTypeAttributes { get; set; }

        /// <summary>
        /// Contains all the multiple values for this maintenance
        /// </summary>
        public cMaintenanceMultipleList MaintenanceMultipleList { get; set; }

        /// <summary>
        /// Get a MaintenanceValidate object for field level validation
        /// </summary>
        public IMaintenanceValidate MaintenanceValidate { get; private set; }

        /// <summary>
        /// Get the title for the maintenance form
        /// </summary>
        public string Caption { get; private set; }

        /// <summary>
        /// Get the word used for the "code" - used for label[" "]
        /// </summary>
        public string Label => this["UserCode"] + ": " + this["UserDescription"];

        /// <summary>
        /// Gets the ID of the current record in scope. 
        /// A zero (0) indicates no record was found during the call of Initialise.
        /// </summary>
        public long RecordID { get; private set; }

        /// <summary>
        /// Gets/sets the state of the current record.
        /// </summary>
        /// <returns>The current state.</returns>
        public eMaintRecordState RecordState { get; set; }

        /// <summary>
        /// Get/set a value in the dictionary
        /// </summary>
        public string this[string key]
        {
            // A missing key reads as an empty string instead of throwing. This lets Label,
            // SaveLookUpTable and DefaultElements read columns that no select returned. Because
            // the dictionary ignores case, this["recordid"] and this["RecordID"] reach the same
            // entry.
            get
            {
                // see if key exist
                if (dictionary.ContainsKey(key))
                {
                    return dictionary[key];
                }
                // key does not exist
                return "";
            }
            // A new key is first added with an empty value and then overwritten when the incoming
            // value differs, so the key always ends up holding the value assigned. Assigning null
            // stores null, and the getter then returns null rather than an empty string.
            set
            {
                // see if key exist
                if (!dictionary.ContainsKey(key))
                {
                    // key not found, add and continue
                    dictionary.Add(key, "");
                }
                // if different update value
                if (dictionary[key] != value)
                {
                    dictionary[key] = value;
                }
            }
        }

        /// <summary>
        /// Build the control required for the corresponding 'work area'
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType)
        {
            // Maps a work-area enum value to a new control bound to this instance. For the 24
            // data-field cases it first writes the chosen number under DataFieldIndex and then
            // passes the same number to the ProjectDataField constructor. For example,
            // ProjectDataField7 leaves this["DataFieldIndex"] as "7" before the control is built.
            // The direct dictionary write lands in the same case-insensitive map that the indexer
            // uses.
            switch (maintenanceWorkAreaType)
            {
                case eMaintenanceWorkAreaType.ProjectInformation:
                    // The information control gets no index, and DataFieldIndex keeps whatever the
                    // last data-field request stored.
                    return new ProjectInformation(this);
                case eMaintenanceWorkAreaType.ProjectDataField1:
                    dictionary["DataFieldIndex"] = "1";
                    return new ProjectDataField(this, "1");
                case eMaintenanceWorkAreaType.ProjectDataField2:
                    dictionary["DataFieldIndex"] = "2";
                    return new ProjectDataField(this, "2");
                case eMaintenanceWorkAreaType.ProjectDataField3:
                    dictionary["DataFieldIndex"] = "3";
                    return new ProjectDataField(this, "3");
                case eMaintenanceWorkAreaType.ProjectDataField4:
                    dictionary["DataFieldIndex"] = "4";
                    return new ProjectDataField(this, "4");
                case eMaintenanceWorkAreaType.ProjectDataField5:
                    dictionary["DataFieldIndex"] = "5";
                    return new ProjectDataField(this, "5");
                case eMaintenanceWorkAreaType.ProjectDataField6:
                    dictionary["DataFieldIndex"] = "6";
                    return new ProjectDataField(this, "6");
                case eMaintenanceWorkAreaType.ProjectDataField7:
                    dictionary["DataFieldIndex"] = "7";
                    return new ProjectDataField(this, "7");
                case eMaintenanceWorkAreaType.ProjectDataField8:
                    dictionary["DataFieldIndex"] = "8";
                    return new ProjectDataField(this, "8");
                case eMaintenanceWorkAreaType.ProjectDataField9:
                    dictionary["DataFieldIndex"] = "9";
                    return new ProjectDataField(this, "9");
                case eMaintenanceWorkAreaType.ProjectDataField10:
                    dictionary["DataFieldIndex"] = "10";
                    return new ProjectDataField(this, "10");
                case eMaintenanceWorkAreaType.ProjectDataField11:
                    dictionary["DataFieldIndex"] = "11";
                    return new ProjectDataField(this, "11");
                case eMaintenanceWorkAreaType.ProjectDataField12:
                    dictionary["DataFieldIndex"] = "12";
                    return new ProjectDataField(this, "12");
                case eMaintenanceWorkAreaType.ProjectDataField13:
                    dictionary["DataFieldIndex"] = "13";
                    return new ProjectDataField(this, "13");
                // Cases 14 to 24 build controls the same way as 1 to 13. The constructor only
                // registers multiple-list slots 1 to 13. SaveLookUpTable still writes header,
                // status and default values for 14 to 24 from the dictionary.
                case eMaintenanceWorkAreaType.ProjectDataField14:
                    dictionary["DataFieldIndex"] = "14";
                    return new ProjectDataField(this, "14");
                case eMaintenanceWorkAreaType.ProjectDataField15:
                    dictionary["DataFieldIndex"] = "15";
                    return new ProjectDataField(this, "15");
                case eMaintenanceWorkAreaType.ProjectDataField16:
                    dictionary["DataFieldIndex"] = "16";
                    return new ProjectDataField(this, "16");
                case eMaintenanceWorkAreaType.ProjectDataField17:
                    dictionary["DataFieldIndex"] = "17";
                    return new ProjectDataField(this, "17");
                case eMaintenanceWorkAreaType.ProjectDataField18:
                    dictionary["DataFieldIndex"] = "18";
                    return new ProjectDataField(this, "18");
                case eMaintenanceWorkAreaType.ProjectDataField19:
                    dictionary["DataFieldIndex"] = "19";
                    return new ProjectDataField(this, "19");
                case eMaintenanceWorkAreaType.ProjectDataField20:
                    dictionary["DataFieldIndex"] = "20";
                    return new ProjectDataField(this, "20");
                case eMaintenanceWorkAreaType.ProjectDataField21:
                    dictionary["DataFieldIndex"] = "21";
                    return new ProjectDataField(this, "21");
                case eMaintenanceWorkAreaType.ProjectDataField22:
                    dictionary["DataFieldIndex"] = "22";
                    return new ProjectDataField(this, "22");
                case eMaintenanceWorkAreaType.ProjectDataField23:
                    dictionary["DataFieldIndex"] = "23";
                    return new ProjectDataField(this, "23");
                case eMaintenanceWorkAreaType.ProjectDataField24:
                    dictionary["DataFieldIndex"] = "24";
                    return new ProjectDataField(this, "24");
                // Any other work-area type gives null, so callers have to handle a missing
                // control.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Build the control required for the corresponding 'work area'
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            return null;
        }

        /// <summary>
        /// Set all the properties back to initial state
        /// </summary>
        public void Clear()
        {
            // Emptying the dictionary first means every indexer read returns an empty string until
            // Fill or the user sets values again.
            dictionary.Clear();
            // Zero is the value the RecordID documentation uses for no record loaded.
            RecordID = 0;
            // Raises UpdateRecordState with Idle. Fill and New then raise a second event with
            // their own state, so listeners see Idle followed by Read or New.
            OnUpdateRecordState(eMaintRecordState.Idle);
            // Resets the region and hospital link lists. Their entries come from the constructor's
            // Build calls, not from Fill.
            RegionalLinks.ReSet();
            HospitalLinks.ReSet();
            // Clears slot 0 (project interchange codes) and slots 1 to 13 (data fields), the same
            // fourteen slots the constructor registers.
            MaintenanceMultipleList[0].ClearValues();
            MaintenanceMultipleList[1].ClearValues();
            MaintenanceMultipleList[2].ClearValues();
            MaintenanceMultipleList[3].ClearValues();
            MaintenanceMultipleList[4].ClearValues();
            MaintenanceMultipleList[5].ClearValues();
            MaintenanceMultipleList[6].ClearValues();
            MaintenanceMultipleList[7].ClearValues();
            MaintenanceMultipleList[8].ClearValues();
            MaintenanceMultipleList[9].ClearValues();
            MaintenanceMultipleList[10].ClearValues();
            MaintenanceMultipleList[11].ClearValues();
            MaintenanceMultipleList[12].ClearValues();
            MaintenanceMultipleList[13].ClearValues();
        }

        /// <summary>
        /// Reset with the new value
        /// </summary>
        public void New(long selectID)
        {
            // Clear comes first so the new record starts from empty values and reset links. Only
            // then is RecordID replaced.
            Clear();
            // The fresh key from GetNextLookUpKey becomes RecordID, which Save later writes into
            // every insert and uses in every delete. The selectID argument is not read.
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            // The New state is raised after RecordID is assigned, so a handler reading RecordID
            // sees the new key.
            OnUpdateRecordState(eMaintRecordState.New);
        }

        /// <summary>
        /// Set all of the properties to what is in the database
        /// </summary>
        public void Fill(long recordID)
        {
            // Clearing before loading stops values from a previously shown record from surviving
            // in keys that the new select does not return.
            Clear();
            // Must be assigned before the Build calls, because each of their selects appends
            // RecordID to its where clause.
            RecordID = recordID;
            OnUpdateRecordState(eMaintRecordState.Read);
            // Loads the LU_Projects row through FillValuesByColumnName. The link, interchange and
            // data-field builds that follow query by RecordID, or by ids read from their own rows,
            // rather than from the dictionary.
            BuildLookUp();
            BuildRegionLinks();
            BuildHospitalLinks();
            // Slot 0 is filled from LU_Project_Interchange rows for this project.
            BuildInterchange();
            // Loads slots 1 to 13, each from LU_ProjectDataField rows whose LookUpID equals the
            // slot number, together with every row's nested interchange codes.
            BuildProjectDataField(1);
            BuildProjectDataField(2);
            BuildProjectDataField(3);
            BuildProjectDataField(4);
            BuildProjectDataField(5);
            BuildProjectDataField(6);
            BuildProjectDataField(7);
            BuildProjectDataField(8);
            BuildProjectDataField(9);
            BuildProjectDataField(10);
            BuildProjectDataField(11);
            BuildProjectDataField(12);
            BuildProjectDataField(13);
        }

        /// <summary>
        /// Save all the data to the database.
        /// </summary>
        public void Save()
        {
            // Every statement is collected in one ICommands batch. The database is not touched
            // until ExecuteStatements runs at the end.
            ICommands commands = new cCommands();
            // deletes
            commands.Include(DeleteLookUpTable());
            commands.Include(DeleteRegionTable());
            commands.Include(DeleteHospitalTable());
            commands.Include(DeleteInterchangeValue());
            // Data field rows are matched by FilterLink, because their own RecordID column holds
            // each row's id rather than the project's.
            commands.Include(DeleteProjectDataFields());
            // Nested interchange rows are also removed by FilterLink, the project id as text. This
            // matches the FilterLink that SaveProjectDataFieldInterchangeValue writes, not each
            // data field row's RecordID.
            commands.Include(DeleteProjectDataFieldInterchangeValues());
            // and add back
            commands.Include(SaveLookUpTable());
            // Only link entries with IsSelected true produce inserts, so unselected regions and
            // hospitals simply have no row after save.
            SaveRegionLinks(commands);
            SaveHospitalLinks(commands);
            // Slot 0 codes are written one insert per occurrence.
            SaveInterchangeList(commands);
            // Each data field slot adds one insert per grid occurrence, plus inserts for that
            // occurrence's nested interchange codes.
            SaveProjectDataField(1, commands);
            SaveProjectDataField(2, commands);
            SaveProjectDataField(3, commands);
            SaveProjectDataField(4, commands);
            SaveProjectDataField(5, commands);
            SaveProjectDataField(6, commands);
            SaveProjectDataField(7, commands);
            SaveProjectDataField(8, commands);
            SaveProjectDataField(9, commands);
            SaveProjectDataField(10, commands);
            SaveProjectDataField(11, commands);
            SaveProjectDataField(12, commands);
            SaveProjectDataField(13, commands);
            // update cache
            commands.Include(SaveCacheStatus());
            // send the commands
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        /// <summary>
        /// Check for the appropriate permit before moving to a non-start work area
        /// </summary>
        public bool CheckAccess(eAccessCheck accessCheck)
        {
            // Grants access only when the AccessProjectMaintenance profile element, upper-cased,
            // equals "F", so "f" also passes and any other value fails. The accessCheck argument
            // is not consulted, so every kind of check gets the same answer.
            return CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessProjectMaintenance).ToUpper() == "F";
        }

        /// <summary>
        /// Get a maintenance query search object for this maintenance
        /// </summary>
        public IQuerySearch GetQuerySearch()
        {
            // Each call creates a new cProjectQuerySearch bound to the same CoreController; no
            // instance is cached between calls.
            IQuerySearch querySearch = new cProjectQuerySearch(CoreController);
            return querySearch;
        }

        /// <summary>
        /// Get a maintenance query new object for this maintenance
        /// </summary>
        public IQuerySearch GetQueryNew()
        {
            return null;
        }

        /// <summary>
        /// Use a IMaintenanceElements to populate this elements
        /// </summary>
        public void DefaultElements(IMaintenanceElements elements)
        {
            // Copies every loaded value onto another elements object through its indexer, skipping
            // RecordID so the target keeps its own key. The comparison ignores case to match the
            // dictionary, so a key stored as "recordid" is skipped too. Keys that only the target
            // holds are left as they were.
            foreach (var valuePair in dictionary)
            {
                // do not reset the system record ids
                if (!string.Equals(valuePair.Key, "RecordID", StringComparison.OrdinalIgnoreCase))
                {
                    // Reading this[key] gives the same value as valuePair.Value, because the key
                    // comes from the dictionary being enumerated.
                    elements[valuePair.Key] = this[valuePair.Key];
                }
            }
        }

        /// <summary>
        /// Returns true if there are no occurrences of interchange in values, false otherwise
        /// </summary>
        public bool NeedsInterchangeIn()
        {
            // only control the main occurrence can have multiple occurrence
            if (MaintenanceMultipleList[0].Occurrences == 0)
            {
                // Only slot 0, the project-level interchange list, is checked; nested lists under
                // data field rows do not count. An empty slot 0 returns true, and one or more
                // occurrences return false.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Called when maintenance is exiting and clean up has to be done
        /// </summary>
        public void Terminate()
        {
        }

        #endregion IPlugin

        #region support methods

        /// <summary>
        /// Some set up required before building the multiples which filter on an ID
        /// </summary>
        private void SetUpInterchange()
        {
            // default header
            cMaintenanceMultipleGridFields maintenanceMultipleGridFields = new cMaintenanceMultipleGridFields(CoreController);
            // code
            maintenanceMultipleGridFields.Include(new cMaintenanceMultipleGridField("InterchangeIn",
                                                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.InterfaceValue]));
            // Slot 0 gets a single-column grid, InterchangeIn, headed by the InterfaceValue string
            // resource. BuildInterchange, SaveInterchangeList and NeedsInterchangeIn all address
            // this slot by the literal index 0.
            MaintenanceMultipleList.Include(0, maintenanceMultipleGridFields);
        }

        /// <summary>
        /// Some set up required before building the multiples which filter on an ID
        /// </summary>
        private void SetUpProjectDataField(int index)
        {
            // default header
            cMaintenanceMultipleGridFields maintenanceMultipleGridFields = new cMaintenanceMultipleGridFields(CoreController);
            // code
            maintenanceMultipleGridFields.Include(new cMaintenanceMultipleGridField("RecordID",
                                                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RecordID]));
            // The ten field names registered here are the keys that BuildProjectDataField writes
            // and SaveProjectDataField reads for every occurrence. Renaming one here means
            // renaming it in both methods.
            maintenanceMultipleGridFields.Include(new cMaintenanceMultipleGridField("HospitalID",
                                                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.HospitalID]));
            maintenanceMultipleGridFields.Include(new cMaintenanceMultipleGridField("UserCode",
                                                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.UserCode]));
            maintenanceMultipleGridFields.Include(new cMaintenanceMultipleGridField("ValidateCode",
                                                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ValidateCode]));
            maintenanceMultipleGridFields.Include(new cMaintenanceMultipleGridField("UserDescription",
                                                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.UserDescription]));
            maintenanceMultipleGridFields.Include(new cMaintenanceMultipleGridField("ValidateDescription",
                                                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ValidateDescription]));
            maintenanceMultipleGridFields.Include(new cMaintenanceMultipleGridField("LookUpNote",
                                                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpNote]));
            maintenanceMultipleGridFields.Include(new cMaintenanceMultipleGridField("ValidFrom",
                                                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ValidFrom]));
            maintenanceMultipleGridFields.Include(new cMaintenanceMultipleGridField("ValidTo",
                                                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ValidTo]));
            maintenanceMultipleGridFields.Include(new cMaintenanceMultipleGridField("InterfaceOut",
                                                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.InterfaceOut]));
            // Registers this grid under the slot number passed in; the constructor calls this for
            // 1 through 13.
            MaintenanceMultipleList.Include(index, maintenanceMultipleGridFields);
            // Set for data field slots only, not for slot 0. The build and save code for these
            // slots reads GetSubInterfaceIn(occurrence)[0] for each occurrence.
            MaintenanceMultipleList[index].UseInterfaceIn = true;
        }

        /// <summary>
        /// Fills out the record database list with a dataset
        /// </summary>
        private void BuildLookUp()
        {
            // The DataSet from the select * is handed to FillValuesByColumnName and then disposed
            // by the using block when that call returns.
            using (DataSet dataSet = GetLookUpDataSet())
            {
                this.FillValuesByColumnName(dataSet);
            }
        }

        /// <summary>
        /// Fills out the region database list with a dataset
        /// </summary>
        private void BuildRegionLinks()
        {
            // A null dataset is tolerated: using accepts null, and the check inside returns before
            // any row is read. Every region then stays as Clear left it.
            DataSet dataSet = GetRegionDataSet();
            using (dataSet)
            {
                if (dataSet == null)
                {
                    return;
                }

                for (int row = 0; row < dataSet.Tables[0].Rows.Count; row++)
                {
                    // Reads column 1 by position, the second column of select * on
                    // LU_Project_RegionLink, parses it to a long and uses it as the key into
                    // RegionalLinks. For example, a row whose second column is "7" sets IsSelected
                    // on RegionalLinks[7].
                    RegionalLinks[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[row][1].ToString())].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Fills out the hospital database list with a dataset
        /// </summary>
        private void BuildHospitalLinks()
        {
            // Same null handling as BuildRegionLinks: a null dataset leaves every hospital
            // unselected.
            DataSet dataSet = GetHospitalDataSet();
            using (dataSet)
            {
                if (dataSet == null)
                {
                    return;
                }

                for (int row = 0; row < dataSet.Tables[0].Rows.Count; row++)
                {
                    // Column 1 by position is parsed to a long and used to select the matching
                    // hospital entry, the same scheme as the region links.
                    HospitalLinks[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[row][1].ToString())].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Fills out the interchange multiple database list with a dataset
        /// </summary>
        private void BuildInterchange()
        {
            // Slot 0 is cleared again even though Fill has already called Clear, so the rows below
            // are appended to an empty list.
            MaintenanceMultipleList[0].ClearValues();
            DataSet dataSet = GetInterchangeDataSet();
            using (dataSet)
            {
                // One occurrence is created for each row returned.
                for (int row = 0; row < dataSet.Tables[0].Rows.Count; row++)
                {
                    // The number NewValue returns addresses the value slot that the two
                    // assignments below fill.
                    int occurrence = MaintenanceMultipleList[0].NewValue();
                    // The second column by position goes into both the System and Display values,
                    // so the grid shows exactly the stored code, and SaveInterchangeList writes
                    // back the System copy.
                    MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.System] =
                        dataSet.Tables[0].Rows[row][1].ToString();
                    MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.Display] =
                        dataSet.Tables[0].Rows[row][1].ToString();
                }
            }
        }

        /// <summary>
        /// Fills out the multiple database list with a dataset
        /// </summary>
        private void BuildProjectDataField(int index)
        {
            // The slot is emptied before rows are appended, so the grid holds only rows from this
            // load.
            MaintenanceMultipleList[index].ClearValues();
            // Rows are limited to this project and to LookUpID equal to index; for example, slot 3
            // loads only rows stored with LookUpID 3.
            DataSet dataSet = GetProjectDataFieldDataSet(index);
            using (dataSet)
            {
                for (int row = 0; row < dataSet.Tables[0].Rows.Count; row++)
                {
                    // Each returned row becomes one new occurrence, and every field value below is
                    // written at that occurrence number.
                    int occurrence = MaintenanceMultipleList[index].NewValue();
                    // RecordID and HospitalID are parsed to long and turned back into text, so the
                    // System value is the parsed number rather than the raw column text.
                    MaintenanceMultipleList[index]["RecordID"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.System] =
                        cCommonMethods.ParseLong(dataSet.Tables[0].Rows[row]["RecordID"].ToString()).ToString();
                    MaintenanceMultipleList[index]["HospitalID"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.System] =
                        cCommonMethods.ParseLong(dataSet.Tables[0].Rows[row]["HospitalID"].ToString()).ToString();
                    // The select returns two columns named UserCode: h.UserCode from HOSP_LookUp
                    // and p.UserCode from the data field table. The code reads the second one as
                    // UserCode1, which is how ADO.NET adapters name a duplicate column. Here,
                    // "UserCode" is the hospital's code shown as HospitalID's display text, while
                    // UserCode1 below is the data field's own code. Reordering the select columns
                    // would swap the two.
                    MaintenanceMultipleList[index]["HospitalID"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.Display] =
                        dataSet.Tables[0].Rows[row]["UserCode"].ToString();
                    // The data field's own code, taken from the renamed duplicate column, fills
                    // both the System and Display values.
                    MaintenanceMultipleList[index]["UserCode"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.System] =
                        dataSet.Tables[0].Rows[row]["UserCode1"].ToString();
                    MaintenanceMultipleList[index]["UserCode"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.Display] =
                        dataSet.Tables[0].Rows[row]["UserCode1"].ToString();
                    MaintenanceMultipleList[index]["ValidateCode"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.System] =
                        dataSet.Tables[0].Rows[row]["ValidateCode"].ToString();
                    MaintenanceMultipleList[index]["ValidateCode"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.Display] =
                        dataSet.Tables[0].Rows[row]["ValidateCode"].ToString();
                    MaintenanceMultipleList[index]["UserDescription"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.System] =
                        dataSet.Tables[0].Rows[row]["UserDescription"].ToString();
                    MaintenanceMultipleList[index]["UserDescription"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.Display] =
                        dataSet.Tables[0].Rows[row]["UserDescription"].ToString();
                    MaintenanceMultipleList[index]["ValidateDescription"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.System] =
                        dataSet.Tables[0].Rows[row]["ValidateDescription"].ToString();
                    MaintenanceMultipleList[index]["ValidateDescription"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.Display] =
                        dataSet.Tables[0].Rows[row]["ValidateDescription"].ToString();
                    MaintenanceMultipleList[index]["LookUpNote"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.System] =
                        dataSet.Tables[0].Rows[row]["LookUpNote"].ToString();
                    MaintenanceMultipleList[index]["LookUpNote"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.Display] =
                        dataSet.Tables[0].Rows[row]["LookUpNote"].ToString();
                    // The System value keeps the storage form from FormatDateDataType. The Display
                    // value passes that same form through FormatDateInput with the user's
                    // DateFormat profile element. Only the System value is read back by
                    // SaveProjectDataField.
                    MaintenanceMultipleList[index]["ValidFrom"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.System] =
                        cCommonMethods.FormatDateDataType(dataSet.Tables[0].Rows[row]["ValidFrom"]);
                    MaintenanceMultipleList[index]["ValidFrom"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.Display] =
                        cCommonMethods.FormatDateInput(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat),
                        cCommonMethods.FormatDateDataType(dataSet.Tables[0].Rows[row]["ValidFrom"]));
                    // ValidTo follows the same two-form scheme as ValidFrom, with the profile date
                    // format applied to the display copy only.
                    MaintenanceMultipleList[index]["ValidTo"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.System] =
                        cCommonMethods.FormatDateDataType(dataSet.Tables[0].Rows[row]["ValidTo"]);
                    MaintenanceMultipleList[index]["ValidTo"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.Display] =
                        cCommonMethods.FormatDateInput(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat),
                        cCommonMethods.FormatDateDataType(dataSet.Tables[0].Rows[row]["ValidTo"]));
                    MaintenanceMultipleList[index]["InterfaceOut"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.System] =
                        dataSet.Tables[0].Rows[row]["InterfaceOut"].ToString();
                    MaintenanceMultipleList[index]["InterfaceOut"].MaintenanceMultipleGridFieldValues
                        [occurrence][eMaintenanceMultipleGridFieldValue.Display] =
                        dataSet.Tables[0].Rows[row]["InterfaceOut"].ToString();
                    // Loads the nested codes for this occurrence using the data field row's own
                    // RecordID, not the project's. It has to run after NewValue has created the
                    // occurrence whose nested list it fills.
                    BuildSubInterchange(occurrence, index, cCommonMethods.ParseLong(dataSet.Tables[0].Rows[row]["RecordID"].ToString()));
                }
            }
        }

        /// <summary>
        /// Fills out the multiple database list interchange in with a dataset
        /// </summary>
        private void BuildSubInterchange(int occurrence, int index, long recordID)
        {
            // The nested list of this occurrence is cleared before appending, so a repeated build
            // does not stack duplicate codes.
            MaintenanceMultipleList[index].GetSubInterfaceIn(occurrence)[0].ClearValues();
            DataSet dataSet = GetSubInterchangeDataSet(recordID);
            using (dataSet)
            {
                // A null dataset leaves the nested list empty, as just cleared.
                if (dataSet == null)
                {
                    return;
                }

                for (int row = 0; row < dataSet.Tables[0].Rows.Count; row++)
                {
                    // Each row adds one occurrence to the nested list, and its number addresses
                    // both values set below.
                    int interchangeOccurrence = MaintenanceMultipleList[index].GetSubInterfaceIn(occurrence)[0].NewValue();
                    // The third column by position of LU_ProjectDataField_Interchange fills both
                    // the System and Display values of InterchangeIn.
                    MaintenanceMultipleList[index].GetSubInterfaceIn(occurrence)[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues
                        [interchangeOccurrence][eMaintenanceMultipleGridFieldValue.System] =
                        dataSet.Tables[0].Rows[row][2].ToString();
                    MaintenanceMultipleList[index].GetSubInterfaceIn(occurrence)[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues
                        [interchangeOccurrence][eMaintenanceMultipleGridFieldValue.Display] =
                        dataSet.Tables[0].Rows[row][2].ToString();
                }
            }
        }

        /// <summary>
        /// Get a record dataset with the record where the record id matches
        /// </summary>
        /// <returns>Dataset for the sql statement</returns>
        private DataSet GetLookUpDataSet()
        {
            // The where clause is built from the numeric RecordID. For RecordID 42 the text
            // becomes "select * from LU_Projects  with(nolock) where RecordID = 42". with(nolock)
            // is the SQL Server table hint for reading without taking shared locks.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select * from LU_Projects " +
                                    " with(nolock) where RecordID = ");
            stringBuilder.Append(RecordID);
            // The returned DataSet belongs to the caller, which disposes it in its using block.
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), ""));
        }

        /// <summary>
        /// Get a region links dataset with the record where the record id matches
        /// </summary>
        /// <returns>Dataset for the sql statement</returns>
        private DataSet GetRegionDataSet()
        {
            // Returns all link rows for this project; BuildRegionLinks reads their second column
            // by position.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select * from LU_Project_RegionLink " +
                                    " with(nolock) where RecordID = ");
            stringBuilder.Append(RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), ""));
        }

        /// <summary>
        /// Get a (hospital) links dataset with the record where the record id matches
        /// </summary>
        /// <returns>Dataset for the sql statement</returns>
        private DataSet GetHospitalDataSet()
        {
            // Returns all hospital link rows for this project; BuildHospitalLinks reads their
            // second column by position.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select * from LU_Project_HospitalLink " +
                                    " with(nolock) where RecordID = ");
            stringBuilder.Append(RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), ""));
        }

        /// <summary>
        /// Get a (interchange) dataset with the record where the record id matches
        /// </summary>
        /// <returns>Dataset for the sql statement</returns>
        private DataSet GetInterchangeDataSet()
        {
            // Returns the project-level interchange rows that fill slot 0.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select * from LU_Project_Interchange " +
                                    " with(nolock) where RecordID = ");
            stringBuilder.Append(RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), ""));
        }

        /// <summary>
        /// Get a multiple dataset with the record where the record id matches
        /// Have to join with the hospital reference table to get UserCode, user cannot change
        /// </summary>
        /// <returns>Dataset for the sql statement</returns>
        private DataSet GetProjectDataFieldDataSet(int index)
        {
            // Joins each data field row to HOSP_LookUp to fetch the hospital's code. The left
            // outer join keeps rows whose HospitalID has no match; that code column is then
            // DBNull, which ToString turns into an empty display value.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select p.RecordID, p.HospitalID, h.UserCode, p.UserCode, p.ValidateCode, p.UserDescription, " +
                                    "p.ValidateDescription, p.LookUpNote, p.ValidFrom, p.ValidTo, p.InterfaceOut " +
                                    " from LU_ProjectDataField p " +
                                    " with(nolock) left outer join HOSP_LookUp h " +
                                    " with(nolock) on p.HospitalID = h.RecordID where p.FilterLink = ");
            // FilterLink is compared with RecordID as text passed through FormatVarchar, the same
            // form SaveProjectDataFieldValue writes, so the two have to stay in step. LookUpID is
            // the slot number appended unquoted; for slot 3 the text ends in " and LookUpID = 3".
            stringBuilder.Append(cCommonMethods.FormatVarchar(RecordID.ToString()));
            stringBuilder.Append(" and LookUpID = ");
            stringBuilder.Append(index);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), ""));
        }

        /// <summary>
        /// Get a multiple interchange dataset with the record where the record id matches
        /// </summary>
        /// <returns>Dataset for the sql statement</returns>
        private DataSet GetSubInterchangeDataSet(long recordID)
        {
            // Filters by a data field row's RecordID, so each occurrence loads only its own codes.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select * from LU_ProjectDataField_Interchange" +
                                    " with(nolock) where RecordID = ");
            stringBuilder.Append(recordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), ""));
        }

        /// <summary>
        /// Build a command to delete all the records
        /// </summary>
        private ICommand DeleteLookUpTable()
        {
            // Deletes the project row by RecordID; the insert from SaveLookUpTable later in the
            // same batch restores it.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("delete LU_Projects where RecordID = ");
            stringBuilder.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Build a command to delete all the records
        /// </summary>
        private ICommand DeleteRegionTable()
        {
            // Removes every region link of the project; SaveRegionLinks re-adds the selected ones.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("delete LU_Project_RegionLink where [RecordID] = ");
            stringBuilder.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Build a command to delete all the records
        /// </summary>
        private ICommand DeleteHospitalTable()
        {
            // Removes every hospital link of the project; SaveHospitalLinks re-adds the selected
            // ones.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("delete LU_Project_HospitalLink where [RecordID] = ");
            stringBuilder.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Build a command to delete all the records
        /// </summary>
        private ICommand DeleteInterchangeValue()
        {
            // Removes slot 0 codes of the project before SaveInterchangeList writes them again.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("delete LU_Project_Interchange where RecordID = ");
            stringBuilder.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Build a command to delete all the records
        /// </summary>
        private ICommand DeleteProjectDataFields()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("delete LU_ProjectDataField where FilterLink = ");
            stringBuilder.Append(cCommonMethods.FormatVarchar(RecordID.ToString()));
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Build a command to delete all the records
        /// </summary>
        private ICommand DeleteProjectDataFieldInterchangeValues()
        {
            // Nested data field codes are removed by the project's FilterLink, covering every data
            // field row at once, including rows no longer in the grid.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("delete LU_ProjectDataField_Interchange where FilterLink = ");
            stringBuilder.Append(cCommonMethods.FormatVarchar(RecordID.ToString()));
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Build a save command for the database
        /// </summary>
        private ICommand SaveLookUpTable()
        {
            // Builds the single insert for LU_Projects: twelve base columns, then header, status
            // and default for data fields 1 to 24, which makes 84 columns. The values below must
            // be appended in exactly that order, with a comma between each. Every value comes from
            // the dictionary, so a column never loaded or set is written from an empty string.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("insert into LU_Projects (RecordID, RegionID, HospitalID, FilterLink, " +
                "UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut");
            stringBuilder.Append(", DataFieldHeader1, DataFieldStatus1, DataFieldDefault1" +
                                ", DataFieldHeader2, DataFieldStatus2, DataFieldDefault2" +
                                ", DataFieldHeader3, DataFieldStatus3, DataFieldDefault3" +
                                ", DataFieldHeader4, DataFieldStatus4, DataFieldDefault4" +
                                ", DataFieldHeader5, DataFieldStatus5, DataFieldDefault5" +
                                ", DataFieldHeader6, DataFieldStatus6, DataFieldDefault6" +
                                ", DataFieldHeader7, DataFieldStatus7, DataFieldDefault7" +
                                ", DataFieldHeader8, DataFieldStatus8, DataFieldDefault8" +
                                ", DataFieldHeader9, DataFieldStatus9, DataFieldDefault9" +
                                ", DataFieldHeader10, DataFieldStatus10, DataFieldDefault10" +
                                ", DataFieldHeader11, DataFieldStatus11, DataFieldDefault11" +
                                ", DataFieldHeader12, DataFieldStatus12, DataFieldDefault12" +
                                ", DataFieldHeader13, DataFieldStatus13, DataFieldDefault13" +
                                ", DataFieldHeader14, DataFieldStatus14, DataFieldDefault14" +
                                ", DataFieldHeader15, DataFieldStatus15, DataFieldDefault15" +
                                ", DataFieldHeader16, DataFieldStatus16, DataFieldDefault16" +
                                ", DataFieldHeader17, DataFieldStatus17, DataFieldDefault17" +
                                ", DataFieldHeader18, DataFieldStatus18, DataFieldDefault18" +
                                ", DataFieldHeader19, DataFieldStatus19, DataFieldDefault19" +
                                ", DataFieldHeader20, DataFieldStatus20, DataFieldDefault20" +
                                ", DataFieldHeader21, DataFieldStatus21, DataFieldDefault21" +
                                ", DataFieldHeader22, DataFieldStatus22, DataFieldDefault22" +
                                ", DataFieldHeader23, DataFieldStatus23, DataFieldDefault23" +
                                ", DataFieldHeader24, DataFieldStatus24, DataFieldDefault24) values (");
            // RecordID is appended as a raw number. RegionID and HospitalID go through ParseLong
            // and are written unquoted.
            stringBuilder.Append(RecordID);
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["RegionID"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["HospitalID"]));
            stringBuilder.Append(",");
            // FilterLink, codes, descriptions and the note are taken from the dictionary and
            // passed through FormatVarchar.
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["FilterLink"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["UserCode"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["ValidateCode"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["UserDescription"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["ValidateDescription"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["LookUpNote"]));
            stringBuilder.Append(",");
            // Each date is first converted by FormatDateDataType and then wrapped by
            // FormatVarchar, like the other text columns.
            stringBuilder.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(this["ValidFrom"])));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(this["ValidTo"])));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["InterfaceOut"]));
            stringBuilder.Append(",");
            // Each data field adds three values: the header through FormatVarchar, and the status
            // and default through ParseLong for fields 1 to 13.
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader1"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus1"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldDefault1"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader2"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus2"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldDefault2"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader3"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus3"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldDefault3"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader4"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus4"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldDefault4"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader5"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus5"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldDefault5"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader6"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus6"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldDefault6"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader7"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus7"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldDefault7"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader8"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus8"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldDefault8"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader9"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus9"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldDefault9"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader10"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus10"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldDefault10"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader11"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus11"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldDefault11"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader12"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus12"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldDefault12"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader13"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus13"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldDefault13"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader14"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus14"]));
            stringBuilder.Append(",");
            // From field 14 on, the default is written through FormatVarchar rather than
            // ParseLong. Headers and statuses are treated as they are for fields 1 to 13.
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldDefault14"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader15"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus15"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldDefault15"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader16"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus16"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldDefault16"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader17"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus17"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldDefault17"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader18"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus18"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldDefault18"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader19"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus19"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldDefault19"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader20"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus20"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldDefault20"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader21"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus21"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldDefault21"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader22"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus22"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldDefault22"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader23"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus23"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldDefault23"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldHeader24"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.ParseLong(this["DataFieldStatus24"]));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(this["DataFieldDefault24"]));
            // Closes the values list. With 84 values there are 83 comma separators, one after
            // every value but the last.
            stringBuilder.Append(")");
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Save all the selected region links
        /// </summary>
        private void SaveRegionLinks(ICommands commands)
        {
            // Walks every link and queues one insert for each selected entry, using the link's
            // RecordID as the region id.
            foreach (cMaintenanceProfileLink link in RegionalLinks)
            {
                if (link.IsSelected)
                {
                    commands.Include(SaveRegionLink(link.RecordID));
                }
            }
        }

        /// <summary>
        /// Save a region link
        /// </summary>
        private ICommand SaveRegionLink(long linkID)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // For project 42 and region 7 the statement reads insert into LU_Project_RegionLink
            // ([RecordID],[RegionLink]) values (42,7).
            stringBuilder.Append("insert into LU_Project_RegionLink ([RecordID],[RegionLink]) values (");
            stringBuilder.Append(RecordID);
            stringBuilder.Append(",");
            stringBuilder.Append(linkID);
            stringBuilder.Append(")");
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Save all the selected hospital links
        /// </summary>
        private void SaveHospitalLinks(ICommands commands)
        {
            // Queues one insert for each selected hospital link, keyed by the link's RecordID.
            foreach (cMaintenanceProfileLink link in HospitalLinks)
            {
                if (link.IsSelected)
                {
                    commands.Include(SaveHospitalLink(link.RecordID));
                }
            }
        }

        /// <summary>
        /// Save a hospital link
        /// </summary>
        private ICommand SaveHospitalLink(long linkID)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Pairs the project's RecordID with the hospital link id, both unquoted numbers.
            stringBuilder.Append("insert into LU_Project_HospitalLink ([RecordID],[HospitalLink]) values (");
            stringBuilder.Append(RecordID);
            stringBuilder.Append(",");
            stringBuilder.Append(linkID);
            stringBuilder.Append(")");
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Save each interchange value
        /// </summary>
        private void SaveInterchangeList(ICommands commands)
        {
            // Reads occurrences 1 up to and including Occurrences. With three codes it reads
            // occurrences 1, 2 and 3 and queues three inserts. Only the System value is saved, so
            // a Display change alone is not stored.
            for (int occurrence = 1; occurrence <= MaintenanceMultipleList[0].Occurrences; occurrence++)
            {
                string interchangeCode = MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues
                       [occurrence][eMaintenanceMultipleGridFieldValue.System];
                commands.Include(SaveInterchangeValue(interchangeCode));
            }
        }

        /// <summary>
        /// Save an interchange code
        /// </summary>
        private ICommand SaveInterchangeValue(string value)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Each code row stores the project id unquoted and the code through FormatVarchar.
            stringBuilder.Append("insert into LU_Project_Interchange ([RecordID], [InterchangeCode]) values (");
            stringBuilder.Append(RecordID);
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(value));
            stringBuilder.Append(")");
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Save each multiple value
        /// </summary>
        private void SaveProjectDataField(int index, ICommands commands)
        {
            // A slot that returns null from the multiple list adds no statements.
            if (MaintenanceMultipleList[index] == null)
            {
                return;
            }

            // Occurrences are read from 1 up to and including Occurrences, the same numbering used
            // for slot 0.
            for (int occurrence = 1; occurrence <= MaintenanceMultipleList[index].Occurrences; occurrence++)
            {
                // RecordID and HospitalID are parsed from their text System values to long; the
                // other eight fields are passed on as text.
                long recordID = cCommonMethods.ParseLong(MaintenanceMultipleList[index]["RecordID"].MaintenanceMultipleGridFieldValues
                   [occurrence][eMaintenanceMultipleGridFieldValue.System]);
                long hospitalID = cCommonMethods.ParseLong(MaintenanceMultipleList[index]["HospitalID"].MaintenanceMultipleGridFieldValues
                   [occurrence][eMaintenanceMultipleGridFieldValue.System]);
                string userCode = MaintenanceMultipleList[index]["UserCode"].MaintenanceMultipleGridFieldValues
                   [occurrence][eMaintenanceMultipleGridFieldValue.System];
                string validateCode = MaintenanceMultipleList[index]["ValidateCode"].MaintenanceMultipleGridFieldValues
                   [occurrence][eMaintenanceMultipleGridFieldValue.System];
                string userDescription = MaintenanceMultipleList[index]["UserDescription"].MaintenanceMultipleGridFieldValues
                   [occurrence][eMaintenanceMultipleGridFieldValue.System];
                string validateDescription = MaintenanceMultipleList[index]["ValidateDescription"].MaintenanceMultipleGridFieldValues
                   [occurrence][eMaintenanceMultipleGridFieldValue.System];
                string lookUpNote = MaintenanceMultipleList[index]["LookUpNote"].MaintenanceMultipleGridFieldValues
                   [occurrence][eMaintenanceMultipleGridFieldValue.System];
                string validFrom = MaintenanceMultipleList[index]["ValidFrom"].MaintenanceMultipleGridFieldValues
                   [occurrence][eMaintenanceMultipleGridFieldValue.System];
                string validTo = MaintenanceMultipleList[index]["ValidTo"].MaintenanceMultipleGridFieldValues
                   [occurrence][eMaintenanceMultipleGridFieldValue.System];
                string interfaceOut = MaintenanceMultipleList[index]["InterfaceOut"].MaintenanceMultipleGridFieldValues
                   [occurrence][eMaintenanceMultipleGridFieldValue.System];
                // The row insert is queued before its nested interchange inserts, and both use the
                // same row recordID.
                commands.Include(SaveProjectDataFieldValue(index, recordID, hospitalID, userCode, validateCode, userDescription,
                    validateDescription, lookUpNote, validFrom, validTo, interfaceOut));
                // The occurrence selects the nested list under this grid row, and recordID links
                // each code insert back to that row.
                SaveProjectDataFieldInterchangeValues(commands, index, occurrence, recordID);
            }
        }

        /// <summary>
        /// Save a multiple value
        /// </summary>
        private ICommand SaveProjectDataFieldValue(int dataField, long recordID, long hospitalID, string userCode, string validateCode,
            string userDescription, string validateDescription, string lookUpNote, string validFrom, string validTo, string interfaceOut)
        {
            // Each data field row keeps its own RecordID, carries the project id as text in
            // FilterLink, and records its slot number as LookUpID. FilterLink and LookUpID are the
            // two values GetProjectDataFieldDataSet filters on when loading.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("insert into LU_ProjectDataField (RecordID, HospitalID, FilterLink, UserCode, " +
                                     "ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut, LookUpID) " +
                                     "values (");
            stringBuilder.Append(recordID);
            stringBuilder.Append(",");
            stringBuilder.Append(hospitalID);
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(RecordID.ToString()));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(userCode));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(validateCode));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(userDescription));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(validateDescription));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(lookUpNote));
            stringBuilder.Append(",");
            // Dates are converted by FormatDateDataType before FormatVarchar, matching how
            // SaveLookUpTable writes the project's own dates.
            stringBuilder.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(validFrom)));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(validTo)));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(interfaceOut));
            stringBuilder.Append(",");
            // dataField is the slot number, 1 to 13 when called from Save, and goes out unquoted
            // as LookUpID.
            stringBuilder.Append(dataField);
            stringBuilder.Append(")");
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Save each multiple interchange value
        /// </summary>
        private void SaveProjectDataFieldInterchangeValues(ICommands commands, int index, int occurrence, long recordID)
        {
            // Loops over occurrences 1 through Occurrences of the nested list under this grid row;
            // the limit is read again on every pass.
            for (int interchangeOccurrence = 1; interchangeOccurrence <= MaintenanceMultipleList[index].GetSubInterfaceIn(occurrence)[0].Occurrences; interchangeOccurrence++)
            {
                string interchangeCode = MaintenanceMultipleList[index].GetSubInterfaceIn(occurrence)[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues
                       [interchangeOccurrence][eMaintenanceMultipleGridFieldValue.System];
                commands.Include(SaveProjectDataFieldInterchangeValue(index, recordID, interchangeCode));
            }
        }

        /// <summary>
        /// Save a multiple interchange code
        /// </summary>
        private ICommand SaveProjectDataFieldInterchangeValue(int index, long recordID, string value)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Each nested code row stores the data field row id, the project id as FilterLink
            // text, the code and the slot number. DeleteProjectDataFieldInterchangeValues removes
            // these rows by FilterLink, while GetSubInterchangeDataSet loads them by RecordID.
            stringBuilder.Append("insert into LU_ProjectDataField_Interchange " +
                                    "([RecordID],[FilterLink],[InterchangeCode],[LookUpID]) " +
                                    "values( ");
            stringBuilder.Append(recordID);
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(RecordID.ToString()));
            stringBuilder.Append(",");
            stringBuilder.Append(cCommonMethods.FormatVarchar(value));
            stringBuilder.Append(",");
            stringBuilder.Append(index);
            stringBuilder.Append(")");
            return new cCommand(eCommandType.TextStatement, stringBuilder.ToString(), "");
        }

        /// <summary>
        /// Build a save command for cache status
        /// </summary>
        private ICommand SaveCacheStatus()
        {
            // Sets IsDirty to 1 on the W3_CacheStatus rows with the fixed CacheType; Save queues
            // this after all the project inserts.
            return new cCommand(eCommandType.TextStatement, "update W3_CacheStatus set [IsDirty] = 1 where CacheType = 2", "");
        }

        /// <summary>
        /// Set the record state and raise the record state changed event
        /// </summary>
        protected void OnUpdateRecordState(eMaintRecordState recordState)
        {
            // RecordState is updated before the event fires, so a handler that reads RecordState
            // sees the new value.
            RecordState = recordState;
            // The null check skips the raise when no handler is attached, as happens during the
            // constructor.
            if (UpdateRecordState != null)
            {
                UpdateRecordState.Invoke(recordState);
            }
        }

        /// <summary>
        /// from IMaintenanceElements
        /// </summary>
        private void OnMaintenanceTerminate()
        {
            // Raises MaintenanceTerminate only when at least one handler is attached; with none,
            // the call does nothing.
            if (MaintenanceTerminate != null)
            {
                MaintenanceTerminate.Invoke();
            }
        }

        #endregion support methods
    }
}
