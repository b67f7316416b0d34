/*
 * Loads, edits and saves one provider record for the maintenance screens. Scalar values sit in a
 * case-insensitive string dictionary, and alongside it are region and hospital link selections,
 * three grid lists (interchange codes, services, unavailability periods) and record notes. Fill
 * clears everything, sets RecordID and then reads each table keyed on that id into these stores,
 * while New clears and takes a fresh id without reading. Save turns the same stores back into SQL:
 * deletes by RecordID across the record's tables come first, then inserts rebuilt from current
 * state, then a cache flag update, and the whole list runs in one ExecuteStatements call.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

using LORLANIX.ModuleManagement;


namespace LORLANIX.WinRecs
{
    /// <summary>
    /// This is user created code that allows for a greater 
    /// level of control over the generated code
    /// 
    /// The class has an element of code already present and it is intended that this
    /// user has completed some of the coding in the first instance
    /// Look for //[User code //name] which identifies user created code and is only
    /// prefixed for convienience
    /// </summary>
    public class cProviderMaintenanceElements : IMaintenanceElements
    {
        /// <summary>
        /// Scalar field values of the current record, keyed by name; read and written through the
        /// string indexer, emptied by Clear.
        /// </summary>
        private Dictionary<string, string> dictionary;

        /// <summary>
        /// Construction order matters: CoreController is set first because the menu nodes,
        /// validator, grid field setups and notes all take it, and the three SetUp calls must run
        /// before Clear, which addresses multiple lists 0, 1 and 2.
        /// </summary>
        internal cProviderMaintenanceElements(ICoreController coreController)
        {
            this.CoreController = coreController;
            this.UseMultipleWorkArea = true;
            this.MaintenanceWorkType = null;
            this.MaintenanceMenuNodes = new cProviderMaintenanceMenuNodes(this.CoreController);
            this.RegionalLinks = new cMaintenanceProfileLinks(true);
            // Each link set is built once here and only has its selections reset by Clear, so the
            // available regions and hospitals are fixed for the object's lifetime.
            this.RegionalLinks.Build(eMaintenanceProfileLink.Region);
            this.HospitalLinks = new cMaintenanceProfileLinks(true);
            this.HospitalLinks.Build(eMaintenanceProfileLink.Hospital);
            this.MaintenanceWorkAreaTypeAttributes = new cMaintenanceWorkAreaTypeAttributes();
            this.MaintenanceMultipleList = new cMaintenanceMultipleList();
            // The validator receives this instance, so it can reach the record's values and lists.
            this.MaintenanceValidate = new cProviderMaintenanceValidate(this.CoreController, this);

            this.Caption = "WinRecs Maintenance - Provider ";
            // Loads the work area type attributes through cFetchLookUpLayout before any record is
            // read.
            cFetchLookUpLayout.Execute(107, this.MaintenanceWorkAreaTypeAttributes);
            // Starts with RecordState Idle; GetWorkAreaType refuses to open notes while the state
            // is Idle.
            this.OnUpdateRecordState(eMaintRecordState.Idle);

            // The dictionary must exist before any indexer use. The setups below use only the
            // multiple list and do not touch it.
            // Keys ignore case: the column names that fill it (select *) come back in the database's case.
            this.dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            //[User code InterchangeIn]
            this.SetUpInterchange();

            //[User code Service]
            this.SetUpService();

            //[User code Unavailable]
            this.SetUpUnavailable();

            // Notes are created last; New and BuildRecordNotes rebind them to a record id with
            // ReSet.
            this.RecordNotes = new cNotes(this.CoreController.CoreControlDetail);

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

        //[User code MultipleList]

        //[User code MultipleListControls]

        private INotes RecordNotes { get; set; }

        public IMaintenanceValidate MaintenanceValidate { get; private set; }

        public string Caption { get; private set; }

        /// <summary>
        /// Built from two dictionary values, e.g. UserCode "ABC" and UserDescription "Smith" give
        /// "ABC: Smith"; when neither is loaded the indexer yields "" for both and the label is ":
        /// ".
        /// </summary>
        public string Label
        {
            get { return this["UserCode"] + ": " + this["UserDescription"]; }
        }

        public long RecordID { get; private set; }

        public eMaintRecordState RecordState { get; set; }

        /// <summary>
        /// String access to the record's scalar values, backed by the case-insensitive dictionary.
        /// </summary>
        public string this[string key]
        {
            get
            {
                // A missing key reads as "" and is not added, so reading never creates entries.
                if (this.dictionary.ContainsKey(key))
                {
                    return this.dictionary[key];
                }
                else
                {
                    return "";
                }
            }

            set
            {
                // Writing a missing key first adds it with "", so even assigning "" creates an
                // entry that Save will later write as an element row unless its name is one of the
                // skipped lookup columns.
                if (this.dictionary.ContainsKey(key) == false)
                {
                    this.dictionary.Add(key, "");
                }

                // Only a differing value replaces the stored one; equal assignments leave the
                // entry as it is.
                if (this.dictionary[key] != value)
                {
                    this.dictionary[key] = value;
                }
            }
        }

        /// <summary>
        /// Maps a work area kind to a new view object bound to this instance; the notes kind is
        /// handled inline instead and yields no work area.
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType)
        {
            switch (maintenanceWorkAreaType)
            {
                case eMaintenanceWorkAreaType.ProviderInformation:              return new ProviderInformation(this);
                case eMaintenanceWorkAreaType.ProviderDemographic:              return new ProviderDemographic(this);
                case eMaintenanceWorkAreaType.ProviderDeficiency:               return new ProviderDeficiency(this);
                case eMaintenanceWorkAreaType.ProviderCancerCare:               return new ProviderCancerCare(this);
                case eMaintenanceWorkAreaType.ProviderOthers:                   return new ProviderOthers(this);
                case eMaintenanceWorkAreaType.ProviderServices:                 return new ProviderServices(this);
                case eMaintenanceWorkAreaType.ProviderUnavailable:              return new ProviderUnavailable(this);
                // Notes open as a modal dialog rather than a work area, using the record's current
                // notes and a record state translated from the maintenance state.
                case eMaintenanceWorkAreaType.ProviderNotes:
                    eRecordState currentState = eRecordState.Idle;
                    // With no record loaded or created there is nothing to attach notes to, so
                    // nothing is shown.
                    if (this.RecordState == eMaintRecordState.Idle)             return null;
                    if (this.RecordState == eMaintRecordState.New)              currentState = eRecordState.New;
                    if (this.RecordState == eMaintRecordState.Read)             currentState = eRecordState.Read;
                    if (this.RecordState == eMaintRecordState.Edit)             currentState = eRecordState.Edit;
                    // A maintenance state other than New, Read or Edit keeps currentState at Idle.
                    // The dialog works on the same RecordNotes object that Save later writes.
                    fNotes notes = new fNotes(this.CoreController, null, this.RecordNotes, "PRVDR", "Provider Maintenance", "", currentState);
                    notes.ShowDialog();
                    return null;
                default:
                    return null;
            }
        }

        public IMaintenanceWorkAreaType GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            return null;
        }

        /// <summary>
        /// Resets to an empty record: values, id (0), state (Idle), link selections and the
        /// contents of all three grid lists. The grid field definitions stay in place.
        /// </summary>
        public void Clear()
        {
            this.dictionary.Clear();
            this.RecordID = 0;
            this.OnUpdateRecordState(eMaintRecordState.Idle);
            this.RegionalLinks.ReSet();
            this.HospitalLinks.ReSet();

            //[User code MultipleList]
            this.MaintenanceMultipleList[0].ClearValues();
            this.MaintenanceMultipleList[1].ClearValues();
            this.MaintenanceMultipleList[2].ClearValues();
        }

        /// <summary>
        /// Clear raises an Idle state change before the New one, so listeners see Idle then New.
        /// </summary>
        public void New(long selectID)
        {
            this.Clear();
            // The id comes from GetNextLookUpKey before anything is saved, so later Save calls
            // write under this id.
            this.RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            // The notes start empty under the new id, as a module's do on New.
            this.RecordNotes.ReSet(this.RecordID);
            this.OnUpdateRecordState(eMaintRecordState.New);
        }

        /// <summary>
        /// Loads an existing record; Clear runs first so nothing from a previous record survives
        /// into the merge of lookup and element values.
        /// </summary>
        public void Fill(long recordID)
        {
            this.Clear();
            // RecordID is set before every Build call because each query filters on it.
            this.RecordID = recordID;
            this.OnUpdateRecordState(eMaintRecordState.Read);
            // Lookup columns are read before the element rows, so an element whose KeyCode matches
            // a lookup column name (in any case) overwrites that value in the dictionary.
            this.BuildLookUp();
            this.BuildRegionLinks();
            this.BuildHospitalLinks();
            this.BuildInterchange();
            this.BuildElements();
            this.BuildService();
            this.BuildUnavailability();

            //[User code BuildMultipleLayers]

            this.BuildRecordNotes();

        }

        /// <summary>
        /// Every statement is queued first and nothing runs until the single ExecuteStatements call
        /// at the end.
        /// </summary>
        public void Save()
        {
            // Deletes are queued ahead of all inserts so the rewritten rows replace, rather than
            // add to, the rows already stored under this RecordID.
            ICommands commands = new cCommands();
            commands.Include(this.DeleteLookUpTable());
            commands.Include(this.DeleteRegionTable());
            commands.Include(this.DeleteHospitalTable());
            commands.Include(this.DeleteInterchangeTable());
            commands.Include(this.DeleteElementValue());
            commands.Include(this.DeleteServiceValue());
            commands.Include(this.DeleteUnavailabilityValue());

            //[User code MultipleList]

            commands.Include(this.DeleteRecordNotes());
            // Inserts follow in the same table order as the deletes; the lists contribute one
            // statement per selected link or grid occurrence.
            commands.Include(this.SaveLookUpTable());
            this.SaveRegionLinks(commands);
            this.SaveHospitalLinks(commands);
            this.SaveInterchangeList(commands);
            this.SaveServiceList(commands);
            this.SaveUnavailabilityList(commands);

            //[User code SaveMultipleList]

            this.SaveRecordNotes(commands);
            // Queued after the record data, this flags W3_CacheStatus rows with CacheType 2 as
            // dirty in the same batch.
            commands.Include(this.SaveCacheStatus());

            // Splits the dictionary in two: the twelve named keys are lookup columns handled by
            // SaveLookUpTable, and every other key becomes one PRVDR_Elements row.
            foreach (KeyValuePair<string, string> pair in this.dictionary)
            {
                // The keys compare without case, as the dictionary holds them.
                switch (pair.Key.ToUpperInvariant())
                {
                    case "RECORDID":                    break;
                    case "REGIONID":                    break;
                    case "USERCODE":                    break;
                    case "HOSPITALID":                  break;
                    case "FILTERLINK":                  break;
                    case "LOOKUPNOTE":                  break;
                    case "VALIDATECODE":                break;
                    case "INTERFACEOUT":                break;
                    case "USERDESCRIPTION":             break;
                    case "VALIDATEDESCRIPTION":         break;
                    case "VALIDFROM":                   break;
                    case "VALIDTO":                     break;
                    // For example a key "Speciality" with value "X" (loaded from PRVDR_Elements or
                    // set through the indexer) yields one insert of RecordID, "Speciality", "X".
                    default:                            commands.Include(this.SaveElementValue(pair.Key, pair.Value)); break;
                }
            }

            // Runs deletes, inserts and the cache update as one list in queue order.
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        /// <summary>
        /// The result comes from a single profile element upper-cased and compared with "F";
        /// accessCheck takes no part in the comparison.
        /// </summary>
        public bool CheckAccess(eAccessCheck accessCheck)
        {
            return this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessProviderMaintenance).ToUpper() == "F";
        }

        /// <summary>
        /// Each call returns a new provider search bound to the core controller.
        /// </summary>
        public IQuerySearch GetQuerySearch()
        {
            return new cProviderQuerySearch(this.CoreController);
        }

        /// <summary>
        /// returns NULL - otherwise is used by two different SELECT modules
        /// </summary>
        public IQuerySearch GetQueryNew()
        {
            return null;
        }

        /// <summary>
        /// Copies this record's values into another elements object through its indexer, leaving
        /// out RecordID so the target keeps its own id.
        /// </summary>
        public void DefaultElements(IMaintenanceElements elements)
        {
            foreach (KeyValuePair<string, string> pair in this.dictionary)
            {
                switch (pair.Key.ToUpperInvariant())
                {
                    case "RECORDID":        break;
                    // The target's setter adds keys it lacks, so every other key present here is
                    // carried across, including keys holding "".
                    default:                elements[pair.Key] = this[pair.Key]; break;
                }
            }
        }

        /// <summary>
        /// True exactly when the interchange list (index 0) holds no occurrences.
        /// </summary>
        public bool NeedsInterchangeIn()
        {
            if (this.MaintenanceMultipleList[0].Occurrences == 0)
            {
                return true;
            }

            return false;
        }

        public void Terminate()
        {
        }

        /// <summary>
        /// [User code InterchangeIn]
        /// </summary>
        private void SetUpInterchange()
        {
            // Defines the single InterchangeIn column of grid list 0, captioned from the string
            // resources.
            cMaintenanceMultipleGridFields fields = new cMaintenanceMultipleGridFields(this.CoreController);
            fields.Include(new cMaintenanceMultipleGridField("InterchangeIn", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.InterfaceValue]));
            // The index given here is the one Clear, the Build methods and the Save loops use to
            // reach this list.
            this.MaintenanceMultipleList.Include(0, fields);
        }

        /// <summary>
        /// [User code Service]
        /// </summary>
        private void SetUpService()
        {
            cMaintenanceMultipleGridFields fields = new cMaintenanceMultipleGridFields(this.CoreController);
            // Grid list 1 has five columns; each column keeps separate System and Display values
            // per occurrence, filled by BuildService and read back by SaveServiceList.
            fields.Include(new cMaintenanceMultipleGridField("Service", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PrvdrService]));
            fields.Include(new cMaintenanceMultipleGridField("Type", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Type]));
            fields.Include(new cMaintenanceMultipleGridField("ValidFrom", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ValidFrom]));
            fields.Include(new cMaintenanceMultipleGridField("ValidTo", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ValidTo]));
            fields.Include(new cMaintenanceMultipleGridField("ModuleType", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Module]));
            // The field names here must match the names BuildService and SaveServiceList index by.
            this.MaintenanceMultipleList.Include(1, fields);
        }

        /// <summary>
        /// [User code Unavailable]
        /// </summary>
        private void SetUpUnavailable()
        {
            cMaintenanceMultipleGridFields fields = new cMaintenanceMultipleGridFields(this.CoreController);
            // Grid list 2 reuses the Type, ValidFrom and ValidTo names, but in a separate list
            // from the service grid, so the values do not mix.
            fields.Include(new cMaintenanceMultipleGridField("Type", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Type]));
            fields.Include(new cMaintenanceMultipleGridField("ValidFrom", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ValidFrom]));
            fields.Include(new cMaintenanceMultipleGridField("ValidTo", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ValidTo]));
            this.MaintenanceMultipleList.Include(2, fields);
        }

        /// <summary>
        /// The using block disposes the lookup data set once its values have been passed to
        /// FillValuesByColumnName.
        /// </summary>
        private void BuildLookUp()
        {
            using (DataSet lookupDataSet = this.GetLookUpDataSet())
            {
                this.FillValuesByColumnName(lookupDataSet);
            }
        }

        private void BuildRegionLinks()
        {
            DataSet dataSet = this.GetRegionDataSet();

            // A using statement accepts a null reference, so the null check inside it can return
            // without anything being disposed.
            using (dataSet)
            {
                if (dataSet == null)
                {
                    return;
                }

                // The second column of each link row (index 1) is parsed to a long and used as the
                // key into RegionalLinks; each row found marks that region selected.
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    this.RegionalLinks[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][1].ToString())].IsSelected = true;
                }
            }
        }

        private void BuildHospitalLinks()
        {
            DataSet dataSet = this.GetHospitalDataSet();

            using (dataSet)
            {
                if (dataSet == null)
                {
                    return;
                }

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    // Same pattern as the region links: column 1 of each row selects one hospital
                    // link.
                    this.HospitalLinks[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][1].ToString())].IsSelected = true;
                }
            }
        }

        private void BuildInterchange()
        {
            // The list is emptied again here so repeated builds do not append to earlier
            // occurrences.
            this.MaintenanceMultipleList[0].ClearValues();

            DataSet dataSet = this.GetInterchangeDataSet();

            using (dataSet)
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    // NewValue returns the occurrence number that the following assignments fill.
                    int occurrence = this.MaintenanceMultipleList[0].NewValue();
                    // The interchange code from column 1 is stored as both the System and the
                    // Display value, so the grid shows and saves the same text.
                    this.MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = dataSet.Tables[0].Rows[i][1].ToString();
                    this.MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = dataSet.Tables[0].Rows[i][1].ToString();
                }
            }
        }

        private void BuildElements()
        {
            DataSet dataSet = this.GetElementsDataSet();
            using (dataSet)
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    // Each element row becomes one dictionary entry through the indexer, KeyCode
                    // as key and KeyValue as value.
                    this[dataSet.Tables[0].Rows[i]["KeyCode"].ToString()] = dataSet.Tables[0].Rows[i]["KeyValue"].ToString();
                }
            }
        }

        private void BuildService()
        {
            // Rows arrive ordered by Occurrence, so the grid keeps the stored order, and
            // SaveServiceList writes the occurrence numbers back.
            this.MaintenanceMultipleList[1].ClearValues();
            DataSet dataSet = this.GetServiceDataSet();
            using (dataSet)
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    int occurrence = this.MaintenanceMultipleList[1].NewValue();
                    // System holds the service's RecordID, normalised through ParseLong and back
                    // to text; Display holds the combined "code - description" text from the
                    // query.
                    this.MaintenanceMultipleList[1]["Service"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i]["RecordID"].ToString()).ToString();
                    this.MaintenanceMultipleList[1]["Service"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = dataSet.Tables[0].Rows[i]["UserCode"].ToString();
                    this.MaintenanceMultipleList[1]["Type"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i]["Type"].ToString()).ToString();
                    this.MaintenanceMultipleList[1]["Type"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = dataSet.Tables[0].Rows[i]["TypeCode"].ToString();
                    // The query returns dates as yyyy/mm/dd text (convert style 111). System keeps
                    // them run through FormatDateDataType, and Display re-formats that value with
                    // the user's DateFormat profile element.
                    this.MaintenanceMultipleList[1]["ValidFrom"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.FormatDateDataType(dataSet.Tables[0].Rows[i]["ValidFrom"]);
                    this.MaintenanceMultipleList[1]["ValidTo"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.FormatDateDataType(dataSet.Tables[0].Rows[i]["ValidTo"]);
                    this.MaintenanceMultipleList[1]["ValidFrom"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = cCommonMethods.FormatDateInput(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat), cCommonMethods.FormatDateDataType(dataSet.Tables[0].Rows[i]["ValidFrom"]));
                    this.MaintenanceMultipleList[1]["ValidTo"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = cCommonMethods.FormatDateInput(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat), cCommonMethods.FormatDateDataType(dataSet.Tables[0].Rows[i]["ValidTo"]));
                    // ModuleType keeps the numeric id as System and the looked-up description as
                    // Display, the same split used for Type.
                    this.MaintenanceMultipleList[1]["ModuleType"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i]["ModuleType"].ToString()).ToString();
                    this.MaintenanceMultipleList[1]["ModuleType"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = dataSet.Tables[0].Rows[i]["ModuleCode"].ToString();
                }
            }
        }

        private void BuildUnavailability()
        {
            // Same System and Display split as the service grid, without the service and module
            // columns.
            this.MaintenanceMultipleList[2].ClearValues();
            DataSet dataSet = this.GetUnavailabilityDataSet();
            using (dataSet)
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    int occurrence = this.MaintenanceMultipleList[2].NewValue();
                    this.MaintenanceMultipleList[2]["Type"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i]["Type"].ToString()).ToString();
                    this.MaintenanceMultipleList[2]["Type"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = dataSet.Tables[0].Rows[i]["TypeCode"].ToString();
                    this.MaintenanceMultipleList[2]["ValidFrom"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.FormatDateDataType(dataSet.Tables[0].Rows[i]["ValidFrom"]);
                    this.MaintenanceMultipleList[2]["ValidTo"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = cCommonMethods.FormatDateDataType(dataSet.Tables[0].Rows[i]["ValidTo"]);
                    this.MaintenanceMultipleList[2]["ValidFrom"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = cCommonMethods.FormatDateInput(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat), cCommonMethods.FormatDateDataType(dataSet.Tables[0].Rows[i]["ValidFrom"]));
                    this.MaintenanceMultipleList[2]["ValidTo"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = cCommonMethods.FormatDateInput(this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat), cCommonMethods.FormatDateDataType(dataSet.Tables[0].Rows[i]["ValidTo"]));
                }
            }
        }

        /// <summary>
        /// ReSet binds the notes to the current RecordID before the stored notes are added back one
        /// per row.
        /// </summary>
        private void BuildRecordNotes()
        {
            this.RecordNotes.ReSet(this.RecordID);
            DataSet dataSet = this.GetRecordNotesDataSet();
            using (dataSet)
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    INote note = this.BuildNote(dataSet.Tables[0].Rows[i]);
                    ((cNotes)this.RecordNotes).Include(note);
                }
            }
        }

        /// <summary>
        /// Builds one note from a joined row: record id, author id, occurrence and author
        /// description go to the constructor, then the note's date-time and text are set by
        /// Initialize.
        /// </summary>
        private INote BuildNote(DataRow dataRow)
        {
            INote note = new cNote(this.RecordID, cCommonMethods.ParseLong(dataRow["UserID"].ToString()),
                                 cCommonMethods.ParseInteger(dataRow["Occurrence"].ToString()), dataRow["UserDescription"].ToString());
            note.Initialize(cCommonMethods.ParseDateTime(dataRow["NoteDateTime"].ToString()), dataRow["Note"].ToString());
            return note;
        }

        private DataSet GetLookUpDataSet()
        {
            StringBuilder sb = new StringBuilder();
            // RecordID is a long appended as text, so the filter is always a plain number.
            sb.Append("select * from PRVDR_LookUp  with(nolock) where RecordID = ");
            sb.Append(this.RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private DataSet GetRegionDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from PRVDR_RegionLink  with(nolock) where RecordID = ");
            sb.Append(this.RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private DataSet GetHospitalDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from PRVDR_HospitalLink  with(nolock) where RecordID = ");
            sb.Append(this.RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private DataSet GetInterchangeDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from PRVDR_Interchange with(nolock)  where RecordID = ");
            sb.Append(this.RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private DataSet GetElementsDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from PRVDR_Elements with(nolock)  where RecordID = ");
            sb.Append(this.RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private DataSet GetServiceDataSet()
        {
            StringBuilder sb = new StringBuilder();
            // The service list is joined to the services table, so only list rows whose
            // ProviderServiceID matches a service come back. The service column combines code and
            // description, e.g. "GP" and "General" give "GP - General"; a null Type is looked up
            // as RecordID 0 under the 'DefaultPrvdrServ' lookup.
            sb.Append(" select l.Occurrence, s.RecordID, s.UserCode + ' - ' + s.UserDescription as UserCode, l.Type, (select UserDescription from LU_Maintenance  with(nolock) where LookUpID = 'DefaultPrvdrServ' and RecordID = isnull(l.Type, 0)) as TypeCode, ");
            // Style 111 renders dates as yyyy/mm/dd text, the form BuildService passes to
            // FormatDateDataType.
            sb.Append(" convert(varchar(20), l.ValidFrom, 111) as ValidFrom, convert(varchar(20), l.ValidTo, 111) as ValidTo, ");
            sb.Append(" l.ModuleType, (select UserDescription from LU_MaintProvServModuleType with(nolock) where RecordID = isnull(l.ModuleType, 0)) as ModuleCode ");
            // Service rows are keyed by ProviderID, not RecordID; DeleteServiceValue uses the same
            // column.
            sb.Append(" from LU_ProviderServiceList l  with(nolock) inner join LU_ProviderServices s  with(nolock) on l.ProviderServiceID = s.RecordID where l.ProviderID = ");
            sb.Append(this.RecordID);
            // Ordering by Occurrence gives the grid the same row order as was saved.
            sb.Append(" order by l.Occurrence ");
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private DataSet GetUnavailabilityDataSet()
        {
            StringBuilder sb = new StringBuilder();
            // TypeID is aliased to Type and described from the 'DefUnAvailableType' lookup, with a
            // null TypeID looked up as RecordID 0.
            sb.Append("select Occurrence, RecordID, TypeID as Type, (select UserDescription from LU_Maintenance  with(nolock) where LookUpID = 'DefUnAvailableType' and RecordID = isnull(TypeID, 0)) as TypeCode, ");
            sb.Append("convert(varchar(20), ValidFrom, 111) as ValidFrom, convert(varchar(20), ValidTo, 111) as ValidTo from PRVDR_UnAvailable with(nolock) where RecordID = ");
            sb.Append(this.RecordID);
            sb.Append(" order by Occurrence");
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private DataSet GetRecordNotesDataSet()
        {
            StringBuilder sb = new StringBuilder();
            // The join to User_Profile supplies the author description BuildNote reads; only notes
            // whose UserID matches a profile row are returned.
            sb.Append("select n.RecordID,n.Occurrence,n.UserID,n.NoteDateTime,n.Note,u.UserDescription from PRVDR_RecordNotes as n with (nolock) JOIN User_Profile as u with (nolock) on n.UserID = u.RecordID where n.RecordID = ");
            sb.Append(this.RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private ICommand DeleteLookUpTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete dbo.PRVDR_LookUp where RecordID = ");
            sb.Append(this.RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Writes the lookup row from the dictionary: RegionID and HospitalID go through ParseLong,
        /// text values through FormatVarchar, and dates through FormatDateDataType and then
        /// FormatVarchar.
        /// </summary>
        private ICommand SaveLookUpTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into PRVDR_LookUp (RecordID, RegionID, HospitalID, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut) values (");
            sb.Append(this.RecordID);
            sb.Append(",");
            sb.Append(cCommonMethods.ParseLong(this["RegionID"]));
            sb.Append(",");
            sb.Append(cCommonMethods.ParseLong(this["HospitalID"]));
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
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(this["ValidFrom"])));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(this["ValidTo"])));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["InterfaceOut"]));
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand DeleteRegionTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete PRVDR_RegionLink where [RecordID] = ");
            sb.Append(this.RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand DeleteHospitalTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete PRVDR_HospitalLink where [RecordID] = ");
            sb.Append(this.RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand DeleteInterchangeTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete dbo.PRVDR_Interchange where [RecordID] = ");
            sb.Append(this.RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private void SaveRegionLinks(ICommands commands)
        {
            // Only selected links produce rows; with nothing selected the earlier delete leaves
            // the record with no region links.
            foreach (cMaintenanceProfileLink link in this.RegionalLinks)
            {
                if (link.IsSelected)
                {
                    commands.Include(this.SaveRegionLink(link.RecordID));
                }
            }
        }

        private ICommand SaveRegionLink(long linkID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into PRVDR_RegionLink ([RecordID],[RegionLink]) values (");
            sb.Append(this.RecordID);
            sb.Append(",");
            sb.Append(linkID);
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private void SaveHospitalLinks(ICommands commands)
        {
            // Mirrors SaveRegionLinks for hospital links.
            foreach (cMaintenanceProfileLink link in this.HospitalLinks)
            {
                if (link.IsSelected)
                {
                    commands.Include(this.SaveHospitalLink(link.RecordID));
                }
            }
        }

        private ICommand SaveHospitalLink(long linkID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into PRVDR_HospitalLink ([RecordID],[HospitalLink]) values (");
            sb.Append(this.RecordID);
            sb.Append(",");
            sb.Append(linkID);
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private void SaveInterchangeList(ICommands commands)
        {
            // The loop reads indexes 1 through Occurrences, so grid values are addressed from 1;
            // an empty list queues no inserts.
            for (int i = 1; i <= this.MaintenanceMultipleList[0].Occurrences; i++)
            {
                // Only the System value is stored; the Display text is not written.
                string value = this.MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System];
                commands.Include(this.SaveInterchangeValue(value));
            }
        }

        private ICommand SaveInterchangeValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into PRVDR_Interchange ([RecordID], [InterchangeCode]) values (");
            sb.Append(this.RecordID);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(value));
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand DeleteElementValue()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete dbo.PRVDR_Elements where [RecordID] = ");
            sb.Append(this.RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand SaveElementValue(string key, string value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into dbo.PRVDR_Elements ([RecordID], [KeyCode], [KeyValue]) values (");
            sb.Append(this.RecordID);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(key));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(value));
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand DeleteServiceValue()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete dbo.LU_ProviderServiceList where ProviderID = ");
            sb.Append(this.RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand DeleteUnavailabilityValue()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete dbo.PRVDR_UnAvailable where RecordID = ");
            sb.Append(this.RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand DeleteRecordNotes()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete dbo.PRVDR_RecordNotes where RecordID = ");
            sb.Append(this.RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private void SaveServiceList(ICommands commands)
        {
            // The loop index is written as the Occurrence, so three grid rows are saved as
            // occurrences 1, 2 and 3 in grid order whatever numbers they were read with.
            for (int i = 1; i <= this.MaintenanceMultipleList[1].Occurrences; i++)
            {
                // Id columns are parsed from their System text; the date System values go on to
                // SaveServiceValue as text.
                long serviceID = cCommonMethods.ParseLong(this.MaintenanceMultipleList[1]["Service"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System]);
                long type = cCommonMethods.ParseLong(this.MaintenanceMultipleList[1]["Type"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System]);
                string validFrom = this.MaintenanceMultipleList[1]["ValidFrom"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System];
                string validTo = this.MaintenanceMultipleList[1]["ValidTo"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System];
                long module = cCommonMethods.ParseLong(this.MaintenanceMultipleList[1]["ModuleType"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System]);
                commands.Include(this.SaveServiceValue(i, serviceID, type, validFrom, validTo, module));
            }
        }

        private void SaveUnavailabilityList(ICommands commands)
        {
            for (int i = 1; i <= this.MaintenanceMultipleList[2].Occurrences; i++)
            {
                long type = cCommonMethods.ParseLong(this.MaintenanceMultipleList[2]["Type"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System]);
                string validFrom = this.MaintenanceMultipleList[2]["ValidFrom"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System];
                string validTo = this.MaintenanceMultipleList[2]["ValidTo"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System];
                // As with services, the occurrence saved is the row's position in the grid.
                commands.Include(this.SaveUnavailabilityValue(i, type, validFrom, validTo));
            }
        }

        private ICommand SaveServiceValue(int occurrence, long serviceID, long type, string validFrom, string validTo, long module)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into LU_ProviderServiceList ([Occurrence],[ProviderServiceID],[ProviderID],[Type],[ValidFrom],[ValidTo],[ModuleType]) values (");
            sb.Append(occurrence);
            sb.Append(",");
            sb.Append(serviceID);
            sb.Append(",");
            sb.Append(this.RecordID);
            sb.Append(",");
            sb.Append(type);
            sb.Append(",");
            // Dates are normalised with FormatDateDataType and then quoted with FormatVarchar, the
            // same pair SaveLookUpTable uses.
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(validFrom)));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(validTo)));
            sb.Append(",");
            sb.Append(module);
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand SaveUnavailabilityValue(int occurrence, long unavailabilityType, string validFrom, string validTo)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into PRVDR_UnAvailable ([RecordID],[Occurrence],[TypeID],[ValidFrom],[ValidTo]) values (");
            sb.Append(this.RecordID);
            sb.Append(",");
            sb.Append(occurrence);
            sb.Append(",");
            sb.Append(unavailabilityType);
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(validFrom)));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(validTo)));
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private void SaveRecordNotes(ICommands commands)
        {
            // Each note supplies its own SQL for the notes table; its text is bound as the @note
            // parameter rather than written into the statement.
            foreach (INote note in this.RecordNotes)
            {
                string sql = note.SaveSQL("PRVDR_RecordNotes");
                // An empty statement means the note produces nothing to run, so no command is
                // queued for it.
                if (sql.Length > 0)
                {
                    ICommand command = new cCommand(eCommandType.TextStatement, sql, "");
                    command.Parameters.Include(new cParameter("@note", DbType.String, 0, note.Note));
                    commands.Include(command);
                }
            }
        }

        private ICommand SaveCacheStatus()
        {
            return new cCommand(eCommandType.TextStatement, "update W3_CacheStatus set [IsDirty] = 1 where CacheType = 2", "");
        }

        protected void OnUpdateRecordState(eMaintRecordState recordState)
        {
            // RecordState is set before the event is raised, so handlers reading it see the new
            // state.
            this.RecordState = recordState;
            // The event is null when no handler is attached, so the check prevents a null
            // invocation.
            if (this.UpdateRecordState != null)
            {
                this.UpdateRecordState(recordState);
            }
        }

        /// <summary>
        /// Raises MaintenanceTerminate only when a handler is attached.
        /// </summary>
        private void OnMaintenanceTerminate()
        {
            if (this.MaintenanceTerminate != null)
            {
                this.MaintenanceTerminate();
            }
        }
    }
}
