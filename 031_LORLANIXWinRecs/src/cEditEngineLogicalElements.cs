using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The maintenance logical condition elements
    /// </summary>
    public class cEditEngineLogicalElements : IMaintenanceElements
    {
        /// <summary>
        /// The dictionary that stores the column name and value pair
        /// </summary>
        private Dictionary<string, string> dictionary;
        /// <summary>
        /// The current module the maintenance is using for
        /// </summary>
        private eModuleID ModuleID { get; set; }

        /// <summary>
        /// This is the default constructor for this class as all elements will call this constructor
        /// </summary>
        /// <param name="coreController">The core controller object for message access for the elements</param>
        internal cEditEngineLogicalElements(ICoreController coreController)
        {
            // Setup all required fields for the maintenance elements
            CoreController = coreController;
            UseMultipleWorkArea = false;
            MaintenanceWorkType = null;
            MaintenanceMenuNodes = new cEditEngineMenuNodes(coreController);
            RegionalLinks = null;
            HospitalLinks = null;
            MaintenanceWorkAreaTypeAttributes = new cMaintenanceWorkAreaTypeAttributes();
            MaintenanceMultipleList = new cMaintenanceMultipleList();
            MaintenanceValidate = null;
            Caption = "WinRecs Tools - Edit Engine Logical Conditions";
            Label = "Edit Engine Logical Conditions";
            // No handler can be attached yet, so this call only sets RecordState to Idle.
            OnUpdateRecordState(eMaintRecordState.Idle);
            // Initialize the data dictionary object to handle data access with the dictionary object
            // Keys ignore case: the column names that fill it (select *) come back in the database's case.
            dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Setup the field name and system values lists
            SetupValueField();
        }
        /// <summary>
        /// The core controller object for message access for the elements
        /// </summary>
        public ICoreController CoreController { get; private set; }
        /// <summary>
        /// Checks to see if this option has multiple work area
        /// </summary>
        public bool UseMultipleWorkArea { get; private set; }
        /// <summary>
        /// The maintenance work type that determine the resulting work area of this maintenance element
        /// </summary>
        public IMaintenanceWorkType MaintenanceWorkType { get; set; }
        /// <summary>
        /// The maintenance menu node that is associated with this maintenance element
        /// </summary>
        public IMaintenanceMenuNodes MaintenanceMenuNodes { get; private set; }
        /// <summary>
        /// The regional links associated with this maintenance element
        /// </summary>
        public cMaintenanceProfileLinks RegionalLinks { get; private set; }
        /// <summary>
        /// The hospital links associated with this maintenance element
        /// </summary>
        public cMaintenanceProfileLinks HospitalLinks { get; private set; }
        /// <summary>
        /// The maintenance work area type attributes that associated with the resulting maintenance work area
        /// </summary>
        public cMaintenanceWorkAreaTypeAttributes MaintenanceWorkAreaTypeAttributes { get; set; }
        /// <summary>
        /// The maintenance multiple lists that associated with the resulting maintenance multiple workarea
        /// </summary>
        public cMaintenanceMultipleList MaintenanceMultipleList { get; set; }
        /// <summary>
        /// The maintenance validation for this maintenance option
        /// </summary>
        public IMaintenanceValidate MaintenanceValidate { get; private set; }
        /// <summary>
        /// The caption displayed onto the workarea of the maintenance
        /// </summary>
        public string Caption { get; private set; }
        /// <summary>
        /// The label displayed onto the workarea panel of the maintenance
        /// </summary>
        public string Label { get; set; }
        /// <summary>
        /// The current record ID for this maintenance option
        /// </summary>
        public long RecordID { get; private set; }
        /// <summary>
        /// The current record state for this maintenance option
        /// </summary>
        public eMaintRecordState RecordState { get; set; }
        /// <summary>
        /// The indexer for accessing data within the default data dictionary only
        /// </summary>
        /// <param name="key">The column name</param>
        /// <returns>The column value</returns>
        public string this [ string key ]
        {
            get
            {
                // A missing key reads as an empty string, so an absent column looks the same as a
                // blank one.
                if(dictionary.ContainsKey(key))
                {
                    return dictionary[key];
                }
                return "";
            }
            set
            {
                // Writing a new key first adds it as empty, so every key written stays in the
                // dictionary and is copied by DefaultElements.
                if(!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, "");
                }
                if(dictionary[key] != value)
                {
                    dictionary[key] = value;
                }
            }
        }
        /// <summary>
        /// The work area type event triggered from the maintenance panel
        /// </summary>
        public event UpdateMaintenanceStateEventHandler UpdateRecordState;
        /// <summary>
        /// Terminate event triggered for this maintenance element
        /// </summary>
        public event MaintenanceTerminateEventHandler MaintenanceTerminate;
        /// <summary>
        /// Method to get the work area type associated with this maintenance element
        /// </summary>
        /// <param name="maintenanceWorkAreaType">The work area type</param>
        /// <returns>The workarea type</returns>
        public IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType)
        {
            // ModuleID is set only here. Call it before Fill or GetQuerySearch, because those
            // filter by it.
            switch(maintenanceWorkAreaType)
            {
                case eMaintenanceWorkAreaType.EngineLogicalCPI:
                    ModuleID = eModuleID.CentralPatientIndex;
                    Label = "CPI Edit Engine - Logical Conditions";
                    // The module is stored as its integer value in text.
                    MaintenanceWorkAreaTypeAttributes["ModuleID"] = ( ( int )ModuleID ).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Logical";
                    return new EditEngineLogicalCondition(this);
                case eMaintenanceWorkAreaType.EngineLogicalDAD:
                    ModuleID = eModuleID.CurrentDAD;
                    Label = "DAD Edit Engine - Logical Conditions";
                    MaintenanceWorkAreaTypeAttributes["ModuleID"] = ( ( int )ModuleID ).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Logical";
                    return new EditEngineLogicalCondition(this);
                case eMaintenanceWorkAreaType.EngineLogicalSDS:
                    ModuleID = eModuleID.CurrentSDS;
                    Label = "SDS Edit Engine - Logical Conditions";
                    MaintenanceWorkAreaTypeAttributes["ModuleID"] = ( ( int )ModuleID ).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Logical";
                    return new EditEngineLogicalCondition(this);
                case eMaintenanceWorkAreaType.EngineLogicalNACRS1:
                    ModuleID = eModuleID.CurrentNACRS1;
                    Label = "NACRS-L1 Edit Engine - Logical Conditions";
                    MaintenanceWorkAreaTypeAttributes["ModuleID"] = ( ( int )ModuleID ).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Logical";
                    return new EditEngineLogicalCondition(this);
                case eMaintenanceWorkAreaType.EngineLogicalNACRS3:
                    ModuleID = eModuleID.CurrentNACRS3;
                    Label = "NACRS-L3 Edit Engine - Logical Conditions";
                    MaintenanceWorkAreaTypeAttributes["ModuleID"] = ( ( int )ModuleID ).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Logical";
                    return new EditEngineLogicalCondition(this);
                case eMaintenanceWorkAreaType.EngineLogicalCJRRH:
                    ModuleID = eModuleID.CurrentCJRRH;
                    Label = "CJRR-Hip Edit Engine - Logical Conditions";
                    MaintenanceWorkAreaTypeAttributes["ModuleID"] = ( ( int )ModuleID ).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Logical";
                    return new EditEngineLogicalCondition(this);
                case eMaintenanceWorkAreaType.EngineLogicalCJRRK:
                    ModuleID = eModuleID.CurrentCJRRK;
                    Label = "CJRR-Knee Edit Engine - Logical Conditions";
                    MaintenanceWorkAreaTypeAttributes["ModuleID"] = ( ( int )ModuleID ).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Logical";
                    return new EditEngineLogicalCondition(this);
            }
            // For an unlisted type, the current ModuleID and Label stay as they were.
            return null;
        }
        /// <summary>
        /// Method to get the work area type associated with this maintenance element from the work area type attributes
        /// </summary>
        /// <param name="maintenanceWorkAreaTypeAttributes">The work area type attributes</param>
        /// <returns>The work area object</returns>
        public IMaintenanceWorkAreaType GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            return null;
        }
        /// <summary>
        /// Clears down all data within this maintenance element
        /// </summary>
        public void Clear()
        {
            // This removes all columns, including ModuleID and EditName.
            dictionary.Clear();
            RecordID = 0;
            OnUpdateRecordState(eMaintRecordState.Idle);
            // This empties the rule grid registered at index 0.
            MaintenanceMultipleList[0].ClearValues();
        }
        /// <summary>
        /// Adds new data entry to this maintenace element
        /// </summary>
        /// <param name="selectID">The selected record ID from the landing page</param>
        public void New(long selectID)
        {
            // Clear runs first so nothing from the last record carries over. The state goes to
            // Idle and then to New.
            Clear();
            // A new key is taken on every call, and selectID is not used.
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            OnUpdateRecordState(eMaintRecordState.New);
        }
        /// <summary>
        /// Fill the maintenance work area with record data
        /// </summary>
        /// <param name="recordID">The record ID to retrieve the data from</param>
        public void Fill(long recordID)
        {
            // BuildCondition clears the dictionary again, so the ModuleID added next is replaced
            // by the loaded row's columns.
            dictionary.Clear();
            RecordID = recordID;
            dictionary.Add("ModuleID", ((int)ModuleID).ToString());
            BuildCondition();
            BuildValueField();
        }
        /// <summary>
        /// Saves data to the database through maintenance element
        /// </summary>
        public void Save()
        {
            // The deletes and inserts go into one batch and run in a single ExecuteStatements
            // call.
            ICommands tmpCommands = new cCommands();
            // Deleting first means a re-save replaces the condition row and its rule links instead
            // of adding to them.
            tmpCommands.Include(DeleteConditionTable());
            tmpCommands.Include(DeleteValueField());
            tmpCommands.Include(SaveConditionTable());
            SaveValueFieldList(tmpCommands);
            cDataAccess.GetInstance().ExecuteStatements(tmpCommands);
        }
        /// <summary>
        /// Checks permission access for the maintenance element by the current login user
        /// </summary>
        /// <param name="accessCheck">The type of access to check</param>
        /// <returns>True or false</returns>
        public bool CheckAccess(eAccessCheck accessCheck)
        {
            return true;
        }
        /// <summary>
        /// Retrieves a query search object for this maintenance element
        /// </summary>
        /// <returns>The query search object</returns>
        public IQuerySearch GetQuerySearch()
        {
            return new cEditEngineLogicalQuerySearch(CoreController, ModuleID);
        }
        /// <summary>
        /// Retrieves a query new object for this maintenance element
        /// </summary>
        /// <returns>The query new object</returns>
        public IQuerySearch GetQueryNew()
        {
            return null;
        }
        /// <summary>
        /// To default all the data to this maintenance element into this element
        /// </summary>
        /// <param name="elements">The maintenance element with the data</param>
        public void DefaultElements(IMaintenanceElements elements)
        {
            foreach(KeyValuePair<string, string> pair in dictionary)
            {
                if(string.Equals(pair.Key, "RecordID", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                // RecordID is skipped above, so the target keeps its own key.
                elements[pair.Key] = this[pair.Key];
            }
        }
        /// <summary>
        /// The group setting if any edit elements has mutual exclusive selectivity edit
        /// </summary>
        /// <returns>True if needed, false if not</returns>
        public bool NeedsInterchangeIn()
        {
            return false;
        }
        /// <summary>
        /// Terminate method to the maintenance element
        /// </summary>
        public void Terminate()
        {
        }
        /// <summary>
        /// Set up the fields to permit multiple values to this maintenance element
        /// </summary>
        private void SetupValueField()
        {
            cMaintenanceMultipleGridFields tmpFields = new cMaintenanceMultipleGridFields(CoreController);
            // Each grid row stores a rule type, the referenced condition's RecordID and that
            // condition's name.
            tmpFields.Include(new cMaintenanceMultipleGridField("ConditionValue", "Value"));
            MaintenanceMultipleList.Include(0, tmpFields);
        }
        /// <summary>
        /// Build the condition field and values from the default dictionary object
        /// </summary>
        private void BuildCondition()
        {
            dictionary.Clear();
            // The dataset is disposed once its columns are in the dictionary.
            using(DataSet tmpDataSet = GetConditionDataSet())
            {
                this.FillValuesByColumnName(tmpDataSet);
            }
        }
        /// <summary>
        /// Build the field value and values from the default dictionary object
        /// </summary>
        private void BuildValueField()
        {
            MaintenanceMultipleList[0].ClearValues();
            DataSet tmpDataSet = GetValueFieldDataSet();
            using(tmpDataSet)
            {
                for(int i = 0 ; i < tmpDataSet.Tables[0].Rows.Count ; i++)
                {
                    int tmpIndex = MaintenanceMultipleList[0].NewValue();
                    // Type holds RuleType, and System holds the RecordID of the referenced
                    // condition. SaveRuleExpression reads both back as numbers.
                    MaintenanceMultipleList[0]["ConditionValue"].MaintenanceMultipleGridFieldValues[tmpIndex][eMaintenanceMultipleGridFieldValue.Type] = tmpDataSet.Tables[0].Rows[i]["RuleType"].ToString();
                    MaintenanceMultipleList[0]["ConditionValue"].MaintenanceMultipleGridFieldValues[tmpIndex][eMaintenanceMultipleGridFieldValue.System] = tmpDataSet.Tables[0].Rows[i]["RuleID"].ToString();
                    // EditName is only the shown text and is not saved.
                    MaintenanceMultipleList[0]["ConditionValue"].MaintenanceMultipleGridFieldValues[tmpIndex][eMaintenanceMultipleGridFieldValue.Display] = tmpDataSet.Tables[0].Rows[i]["EditName"].ToString();
                }
            }
        }
        /// <summary>
        /// Get the database dataset for the work area
        /// </summary>
        /// <returns>The database dataset</returns>
        private DataSet GetConditionDataSet()
        {
            StringBuilder tmpStrBld = new StringBuilder();
            // With nolock, this read can see uncommitted rows. isnull makes rows with no ModuleID
            // match module value 0.
            tmpStrBld.Append("select * from ENGN_LogicalCondition  with(nolock) where RecordID = ");
            tmpStrBld.Append(RecordID);
            tmpStrBld.Append(" and isnull(ModuleID, 0) = ");
            tmpStrBld.Append(( int )ModuleID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, tmpStrBld.ToString()));
        }
        /// <summary>
        /// Get the field value dataset for the work area
        /// </summary>
        /// <returns>The database dataset</returns>
        private DataSet GetValueFieldDataSet()
        {
            StringBuilder tmpStrBld = new StringBuilder();
            // RuleType 1 links to an expression condition in ENGN_FieldCondition, and RuleType 2
            // links to another logical condition.
            tmpStrBld.Append("select r.RecordID, r.RuleType, r.RuleID, c.EditName from ENGN_LogicalRules r  with(nolock) inner join ENGN_FieldCondition c  with(nolock) on r.RuleID = c.RecordID where r.RuleType = 1 and r.RecordID = ");
            tmpStrBld.Append(RecordID);
            // The inner joins drop any rule whose RuleID has no matching condition. A later save
            // then writes only the rules that were loaded. UNION also drops duplicate rows.
            tmpStrBld.Append("union ");
            tmpStrBld.Append("select r.RecordID, r.RuleType, r.RuleID, c.EditName from ENGN_LogicalRules r  with(nolock) inner join ENGN_LogicalCondition c  with(nolock) on r.RuleID = c.RecordID where r.RuleType = 2 and r.RecordID = ");
            tmpStrBld.Append(RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, tmpStrBld.ToString()));
        }
        /// <summary>
        /// This method will return the ICommand text for deleting the master condition table record
        /// </summary>
        /// <returns>The delete ICommand text</returns>
        private ICommand DeleteConditionTable()
        {
            StringBuilder tmpStrBld = new StringBuilder();
            // This deletes by RecordID alone, whatever the module.
            tmpStrBld.Append("delete ENGN_LogicalCondition where RecordID = ");
            tmpStrBld.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, tmpStrBld.ToString());
        }
        /// <summary>
        /// This method will return the ICommand text for deleting the value field table record
        /// </summary>
        /// <returns>The delete ICommand text</returns>
        private ICommand DeleteValueField()
        {
            StringBuilder tmpStrBld = new StringBuilder();
            // This removes every rule link owned by this record before the current grid is written
            // back.
            tmpStrBld.Append("delete ENGN_LogicalRules where RecordID = ");
            tmpStrBld.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, tmpStrBld.ToString());
        }
        /// <summary>
        /// This method will return the ICommand text for saving the master condition table record
        /// </summary>
        /// <returns>The save ICommand text</returns>
        private ICommand SaveConditionTable()
        {
            StringBuilder tmpStrBld = new StringBuilder();
            // The column list order must match the values appended below. RegionID and HospitalID
            // are always 0.
            tmpStrBld.Append("insert into ENGN_LogicalCondition (RecordID,RegionID,HospitalID,ModuleID,EditName,OperatorType) values (");
            tmpStrBld.Append(RecordID);
            // ModuleID is taken from the dictionary, not from the ModuleID property.
            tmpStrBld.Append(",0,0," + cCommonMethods.ParseInteger(this["ModuleID"]).ToString() + ",");
            tmpStrBld.Append(cCommonMethods.FormatVarchar(this["EditName"]));
            tmpStrBld.Append(",");
            tmpStrBld.Append(cCommonMethods.ParseInteger(this["OperatorType"]).ToString());
            tmpStrBld.Append(")");
            return new cCommand(eCommandType.TextStatement, tmpStrBld.ToString());
        }
        /// <summary>
        /// This method will iterate through the parent condition list for some grids expects the user to select
        /// a list of valid conditions to perform processing
        /// </summary>
        /// <param name="commands">The ICommands to have the save commands linked to</param>
        private void SaveValueFieldList(ICommands commands)
        {
            if(MaintenanceMultipleList[0] == null)
            {
                return;
            }
            // Grid occurrences run from 1 up to and including Occurrences.
            for(int i = 1 ; i <= MaintenanceMultipleList[0].Occurrences ; i++)
            {
                commands.Include(SaveRuleExpression(MaintenanceMultipleList[0]["ConditionValue"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.Type],
                    MaintenanceMultipleList[0]["ConditionValue"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System]));
            }
        }
        /// <summary>
        /// This method will return the ICommand text for saving the condition value field table record
        /// </summary>
        /// <param name="rule">The rule type to be saved</param>
        /// <param name="value">The values to be saved</param>
        /// <returns>The save ICommand text</returns>
        private ICommand SaveRuleExpression(string rule, string value)
        {
            // A row with a blank type or condition produces no statement and returns null.
            if(rule.Length == 0 || value.Length == 0 )
            {
                return null;
            }
            long tmpRule;
            long tmpValue;
            // Both parts must parse as whole numbers, so they are written into the statement as
            // numbers, not as text. A row that does not parse is returned as null.
            if(!long.TryParse(rule, out tmpRule) || !long.TryParse(value, out tmpValue))
            {
                return null;
            }
            StringBuilder tmpStrBld = new StringBuilder();
            tmpStrBld.Append("insert into ENGN_LogicalRules (RecordID, RuleType, RuleID) values (");
            tmpStrBld.Append(RecordID);
            tmpStrBld.Append(",");
            tmpStrBld.Append(tmpRule);
            tmpStrBld.Append(",");
            tmpStrBld.Append(tmpValue);
            tmpStrBld.Append(")");
            return new cCommand(eCommandType.TextStatement, tmpStrBld.ToString());
        }
        /// <summary>
        /// To update the maintenance work state for this maintenance
        /// </summary>
        /// <param name="recordState">The record state</param>
        protected void OnUpdateRecordState( eMaintRecordState recordState )
        {
            // The state is stored before the event fires, so handlers see the new value.
            RecordState = recordState;
            if(UpdateRecordState != null)
            {
                UpdateRecordState(recordState);
            }
        }
        /// <summary>
        /// To trigger the maintenance termination method
        /// </summary>
        private void OnMaintenanceTerminate()
        {
            if(MaintenanceTerminate != null)
            {
                MaintenanceTerminate();
            }
        }
    }
}
