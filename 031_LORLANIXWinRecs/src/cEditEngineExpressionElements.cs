using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The maintenance expression condition elements
    /// </summary>
    public class cEditEngineExpressionElements : IMaintenanceElements
    {
        /// <summary>
        /// The current module the maintenance is using for
        /// </summary>
        private eModuleID ModuleID { get; set; }
        /// <summary>
        /// The dictionary that stores the column name and value pair
        /// </summary>
        private Dictionary<string, string> dictionary;

        /// <summary>
        /// This is the default constructor for this class as all elements will call this constructor
        /// </summary>
        /// <param name="coreController">The core controller object for message access for the elements</param>
        internal cEditEngineExpressionElements(ICoreController coreController)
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
            Caption = "WinRecs Tools - Edit Engine Expression Conditions";
            Label = "Edit Engine Expression Conditions";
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
                // A missing key reads as an empty string, so callers cannot tell an absent column
                // from a blank one.
                if(dictionary.ContainsKey(key))
                {
                    return dictionary[key];
                }
                return "";
            }
            set
            {
                // Writing a new key first adds it as empty and then assigns it. Writing to any key
                // therefore leaves it in the dictionary, so DefaultElements will copy it.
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
        public IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType )
        {
            // This switch is the only place ModuleID is set. Call it before Fill, GetQuerySearch
            // or any load, because those all filter or stamp rows with ModuleID.
            switch(maintenanceWorkAreaType)
            {
                case eMaintenanceWorkAreaType.EngineExpressionCPI:
                    ModuleID = eModuleID.CentralPatientIndex;
                    Label = "CPI Edit Engine - Expression Conditions";
                    // The module is stored as its integer value in text, e.g. a module whose value
                    // is 3 is stored as "3".
                    MaintenanceWorkAreaTypeAttributes["ModuleID"] = ( ( int )ModuleID ).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Expression";
                    return new EditEngineExpressionCondition(this);
                case eMaintenanceWorkAreaType.EngineExpressionDAD:
                    ModuleID = eModuleID.CurrentDAD;
                    Label = "DAD Edit Engine - Expression Conditions";
                    MaintenanceWorkAreaTypeAttributes["ModuleID"] = ( ( int )ModuleID ).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Expression";
                    return new EditEngineExpressionCondition(this);
                case eMaintenanceWorkAreaType.EngineExpressionSDS:
                    ModuleID = eModuleID.CurrentSDS;
                    Label = "SDS Edit Engine - Expression Conditions";
                    MaintenanceWorkAreaTypeAttributes["ModuleID"] = ( ( int )ModuleID ).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Expression";
                    return new EditEngineExpressionCondition(this);
                case eMaintenanceWorkAreaType.EngineExpressionNACRS1:
                    ModuleID = eModuleID.CurrentNACRS1;
                    Label = "NACRS-L1 Edit Engine - Expression Conditions";
                    MaintenanceWorkAreaTypeAttributes["ModuleID"] = ( ( int )ModuleID ).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Expression";
                    return new EditEngineExpressionCondition(this);
                case eMaintenanceWorkAreaType.EngineExpressionNACRS3:
                    ModuleID = eModuleID.CurrentNACRS3;
                    Label = "NACRS-L3 Edit Engine - Expression Conditions";
                    MaintenanceWorkAreaTypeAttributes["ModuleID"] = ( ( int )ModuleID ).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Expression";
                    return new EditEngineExpressionCondition(this);
                case eMaintenanceWorkAreaType.EngineExpressionCJRRH:
                    ModuleID = eModuleID.CurrentCJRRH;
                    Label = "CJRR-Hip Edit Engine - Expression Conditions";
                    MaintenanceWorkAreaTypeAttributes["ModuleID"] = ( ( int )ModuleID ).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Expression";
                    return new EditEngineExpressionCondition(this);
                case eMaintenanceWorkAreaType.EngineExpressionCJRRK:
                    ModuleID = eModuleID.CurrentCJRRK;
                    Label = "CJRR-Knee Edit Engine - Expression Conditions";
                    MaintenanceWorkAreaTypeAttributes["ModuleID"] = ( ( int )ModuleID ).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Expression";
                    return new EditEngineExpressionCondition(this);
            }
            // For a work area type not listed here, ModuleID, Label and the attributes keep their
            // previous values.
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
            // This removes every column value, including ModuleID, so a save straight after Clear
            // writes whatever the indexer returns for missing keys.
            dictionary.Clear();
            RecordID = 0;
            OnUpdateRecordState(eMaintRecordState.Idle);
            // Index 0 is the value grid registered in SetupValueField.
            MaintenanceMultipleList[0].ClearValues();
        }
        /// <summary>
        /// Adds new data entry to this maintenace element
        /// </summary>
        /// <param name="selectID">The selected record ID from the landing page</param>
        public void New(long selectID)
        {
            // Clear runs first so the old columns and grid rows do not leak into the new record.
            // It also sets the state to Idle before the state changes to New.
            Clear();
            // A new key is taken for every New call, and selectID is not used.
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            OnUpdateRecordState(eMaintRecordState.New);
        }
        /// <summary>
        /// Fill the maintenance work area with record data
        /// </summary>
        /// <param name="recordID">The record ID to retrieve the data from</param>
        public void Fill(long recordID)
        {
            // The ModuleID added next does not last. BuildCondition clears the dictionary again,
            // so after loading, ModuleID holds only what the loaded row supplies.
            dictionary.Clear();
            RecordID = recordID;
            dictionary.Add("ModuleID", ( ( int )ModuleID ).ToString());
            BuildCondition();
            // The condition row loads before the value rows, and both use the RecordID set above.
            BuildValueField();
        }
        /// <summary>
        /// Saves data to the database through maintenance element
        /// </summary>
        public void Save()
        {
            // All statements go into one batch that is run by a single ExecuteStatements call.
            ICommands tmpCommands = new cCommands();
            // The deletes come before the inserts, so saving an existing RecordID replaces its
            // condition row and all its value rows instead of adding duplicates.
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
            return new cEditEngineExpressionQuerySearch(CoreController, ModuleID);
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
                // RecordID is skipped above, so the target keeps its own key and gets only the
                // column values.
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
            // This sets up a single-column grid, ConditionValue, captioned "Value", for the list
            // of compared values.
            cMaintenanceMultipleGridFields tmpFields = new cMaintenanceMultipleGridFields(CoreController);
            tmpFields.Include(new cMaintenanceMultipleGridField("ConditionValue", "Value"));
            MaintenanceMultipleList.Include(0, tmpFields);
        }
        /// <summary>
        /// Build the condition field and values from the default dictionary object
        /// </summary>
        private void BuildCondition()
        {
            dictionary.Clear();
            // The dataset is disposed once its columns have been copied into the dictionary.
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
                // Grid slots come from NewValue and do not come from the row loop index, so they
                // follow the grid's own numbering.
                for(int i = 0 ; i < tmpDataSet.Tables[0].Rows.Count ; i++)
                {
                    int tmpIndex = MaintenanceMultipleList[0].NewValue();
                    // The stored value is used both as the system value and as the shown text,
                    // because expression values have no separate description.
                    MaintenanceMultipleList[0]["ConditionValue"].MaintenanceMultipleGridFieldValues[tmpIndex][eMaintenanceMultipleGridFieldValue.System] = tmpDataSet.Tables[0].Rows[i]["ExpressionValue"].ToString();
                    MaintenanceMultipleList[0]["ConditionValue"].MaintenanceMultipleGridFieldValues[tmpIndex][eMaintenanceMultipleGridFieldValue.Display] = tmpDataSet.Tables[0].Rows[i]["ExpressionValue"].ToString();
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
            // With nolock, this read can see rows that other sessions have not yet committed.
            tmpStrBld.Append("select * from ENGN_FieldCondition with(nolock)  where RecordID = ");
            tmpStrBld.Append(RecordID);
            // isnull means rows with no ModuleID match a module whose integer value is 0.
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
            tmpStrBld.Append("select * from ENGN_FieldValues with(nolock)  where RecordID = ");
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
            // This deletes by RecordID alone, so rows with this RecordID under any module are
            // removed.
            tmpStrBld.Append("delete ENGN_FieldCondition where RecordID = ");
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
            tmpStrBld.Append("delete ENGN_FieldValues where RecordID = ");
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
            // The column list order must match the value order built below.
            tmpStrBld.Append("insert into [ENGN_FieldCondition] (RecordID,RegionID,HospitalID,ModuleID,EditName,OperatorType,Field1,OccType1,Occurrence1,Field2,OccType2,Occurrence2,BetweenFrom,BetweenTo) values (");
            tmpStrBld.Append(RecordID);
            // RegionID and HospitalID are always written as 0. ModuleID comes from the dictionary,
            // not from the ModuleID property.
            tmpStrBld.Append(",0,0," + cCommonMethods.ParseInteger(this["ModuleID"]).ToString() + ",");
            tmpStrBld.Append(cCommonMethods.FormatVarchar(this["EditName"]));
            tmpStrBld.Append(",");
            // Numeric columns go through ParseInteger and text columns through FormatVarchar,
            // which handles the quoting.
            tmpStrBld.Append(cCommonMethods.ParseInteger(this["OperatorType"]).ToString());
            tmpStrBld.Append(",");
            tmpStrBld.Append(cCommonMethods.FormatVarchar(this["Field1"]).ToString());
            tmpStrBld.Append(",");
            tmpStrBld.Append(cCommonMethods.ParseInteger(this["OccType1"]).ToString());
            tmpStrBld.Append(",");
            tmpStrBld.Append(cCommonMethods.ParseInteger(this["Occurrence1"]).ToString());
            tmpStrBld.Append(",");
            tmpStrBld.Append(cCommonMethods.FormatVarchar(this["Field2"]).ToString());
            tmpStrBld.Append(",");
            tmpStrBld.Append(cCommonMethods.ParseInteger(this["OccType2"]).ToString());
            tmpStrBld.Append(",");
            tmpStrBld.Append(cCommonMethods.ParseInteger(this["Occurrence2"]).ToString());
            tmpStrBld.Append(",");
            tmpStrBld.Append(cCommonMethods.FormatVarchar(this["BetweenFrom"]));
            tmpStrBld.Append(",");
            tmpStrBld.Append(cCommonMethods.FormatVarchar(this["BetweenTo"]));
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
            // Grid occurrences are read from 1 up to and including Occurrences. With zero
            // occurrences, only the condition row is saved.
            for(int i = 1 ; i <= MaintenanceMultipleList[0].Occurrences ; i++)
            {
                commands.Include(SaveValueField(MaintenanceMultipleList[0]["ConditionValue"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System]));
            }
        }
        /// <summary>
        /// This method will return the ICommand text for saving the condition value field table record
        /// </summary>
        /// <param name="value">The values to be saved</param>
        /// <returns>The save ICommand text</returns>
        private ICommand SaveValueField(string value)
        {
            StringBuilder tmpStrBld = new StringBuilder();
            tmpStrBld.Append("insert into ENGN_FieldValues (RecordID, ExpressionValue) values (");
            tmpStrBld.Append(RecordID);
            tmpStrBld.Append(",");
            tmpStrBld.Append(cCommonMethods.FormatVarchar(value));
            tmpStrBld.Append(")");
            return new cCommand(eCommandType.TextStatement, tmpStrBld.ToString());
        }
        /// <summary>
        /// To update the maintenance work state for this maintenance
        /// </summary>
        /// <param name="recordState">The record state</param>
        protected void OnUpdateRecordState( eMaintRecordState recordState )
        {
            // The state is stored before handlers run, so a handler that reads RecordState sees
            // the new value.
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
