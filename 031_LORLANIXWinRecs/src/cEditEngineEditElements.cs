/*
 * Edits one rule row of the ENGN_Edit table for a single module, holding its column values as
 * strings in a case-insensitive dictionary that the indexer exposes. GetWorkAreaType must run
 * first: it fixes ModuleID, which the load query and the search object filter on. Fill reloads the
 * dictionary from the row matching RecordID and ModuleID, and the UI reads and edits values
 * through the indexer. Save deletes the rows with that RecordID and inserts one row rebuilt from
 * the dictionary. Clear and New reset the record and report the new state through
 * UpdateRecordState.
 */
using System.Data;
using System.Text;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
    public class cEditEngineEditElements : IMaintenanceElements
    {
        /// <summary>
        /// Column values of the current record, keyed by column name; it is emptied by Clear, Fill
        /// and BuildCondition, and SaveConditionTable takes every value it writes from here.
        /// </summary>
        private Dictionary<string, string> dictionary;

        internal cEditEngineEditElements(ICoreController coreController)
        {
            CoreController = coreController;

            UseMultipleWorkArea = false;
            MaintenanceWorkType = null;
            MaintenanceMenuNodes = new cEditEngineMenuNodes(coreController);
            RegionalLinks = null;
            HospitalLinks = null;
            MaintenanceWorkAreaTypeAttributes = new cMaintenanceWorkAreaTypeAttributes();
            MaintenanceMultipleList = new cMaintenanceMultipleList();
            MaintenanceValidate = null;

            Caption = " WinRecs Tools - Edit Engine Edit Rules ";
            Label = " Edit Engine Edit Rules ";

            // This runs before any handler can subscribe, so it only sets RecordState to Idle.
            OnUpdateRecordState(eMaintRecordState.Idle);

            // Keys ignore case: the column names that fill it (select *) come back in the database's case.
            dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Only GetWorkAreaType sets this; until then it holds the enum's default value, and the
        /// load and search queries compare against its integer value.
        /// </summary>
        private eModuleID ModuleID { get; set; }

        public event UpdateMaintenanceStateEventHandler? UpdateRecordState;
        public event MaintenanceTerminateEventHandler? MaintenanceTerminate;

        public ICoreController CoreController { get; private set; }
        public bool UseMultipleWorkArea { get; private set; }

        public IMaintenanceWorkType? MaintenanceWorkType { get; set; }

        public IMaintenanceMenuNodes? MaintenanceMenuNodes { get; private set; }

        public cMaintenanceProfileLinks? RegionalLinks { get; private set; }
        public cMaintenanceProfileLinks? HospitalLinks { get; private set; }

        public cMaintenanceWorkAreaTypeAttributes? MaintenanceWorkAreaTypeAttributes
        {
            get; set;
        }

        public cMaintenanceMultipleList? MaintenanceMultipleList
        {
            get; set;
        }

        public IMaintenanceValidate? MaintenanceValidate { get; private set; }

        public string Caption { get; private set; }
        public string Label { get; set; }

        public long RecordID { get; private set; }
        public eMaintRecordState RecordState { get; set; }

        /// <summary>
        /// A missing key reads as an empty string rather than throwing, so SaveConditionTable can
        /// read columns that were never loaded. The setter creates a missing key first and writes
        /// only when the value differs; for example, setting EditName to "" on an empty dictionary
        /// adds the key with "" and skips the write.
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

        /// <summary>
        /// Each recognised type sets ModuleID, the label and the attributes ModuleID and EditType,
        /// then returns a work area bound to this instance; for example, EngineEditDAD stores the
        /// integer of eModuleID.CurrentDAD as a string under ModuleID. Any other type returns null
        /// and leaves ModuleID unchanged.
        /// </summary>
        public IMaintenanceWorkAreaType? GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType)
        {
            switch (maintenanceWorkAreaType)
            {
                case eMaintenanceWorkAreaType.EngineEditCPI:
                    ModuleID = eModuleID.CentralPatientIndex;
                    Label = " CPI Edit Engine - Edit Rules ";
                    MaintenanceWorkAreaTypeAttributes!["ModuleID"] = ((int)ModuleID).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Edit";
                    return new EditEngineEdit(this);
                case eMaintenanceWorkAreaType.EngineEditDAD:
                    ModuleID = eModuleID.CurrentDAD;
                    Label = " DAD Edit Engine - Edit Rules ";
                    MaintenanceWorkAreaTypeAttributes!["ModuleID"] = ((int)ModuleID).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Edit";
                    return new EditEngineEdit(this);
                case eMaintenanceWorkAreaType.EngineEditSDS:
                    ModuleID = eModuleID.CurrentSDS;
                    Label = " SDS Edit Engine - Edit Rules ";
                    MaintenanceWorkAreaTypeAttributes!["ModuleID"] = ((int)ModuleID).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Edit";
                    return new EditEngineEdit(this);
                case eMaintenanceWorkAreaType.EngineEditNACRS1:
                    ModuleID = eModuleID.CurrentNACRS1;
                    Label = " NACRS-L1 Edit Engine - Edit Rules ";
                    MaintenanceWorkAreaTypeAttributes!["ModuleID"] = ((int)ModuleID).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Edit";
                    return new EditEngineEdit(this);
                case eMaintenanceWorkAreaType.EngineEditNACRS3:
                    ModuleID = eModuleID.CurrentNACRS3;
                    Label = " NACRS-L3 Edit Engine - Edit Rules ";
                    MaintenanceWorkAreaTypeAttributes!["ModuleID"] = ((int)ModuleID).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Edit";
                    return new EditEngineEdit(this);
                case eMaintenanceWorkAreaType.EngineEditCJRRH:
                    ModuleID = eModuleID.CurrentCJRRH;
                    Label = " CJRR-Hip Edit Engine - Edit Rules ";
                    MaintenanceWorkAreaTypeAttributes!["ModuleID"] = ((int)ModuleID).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Edit";
                    return new EditEngineEdit(this);
                case eMaintenanceWorkAreaType.EngineEditCJRRK:
                    ModuleID = eModuleID.CurrentCJRRK;
                    Label = " CJRR-Knee Edit Engine - Edit Rules ";
                    MaintenanceWorkAreaTypeAttributes!["ModuleID"] = ((int)ModuleID).ToString();
                    MaintenanceWorkAreaTypeAttributes["EditType"] = "Edit";
                    return new EditEngineEdit(this);
            }
            return null;
        }

        /// <summary>
        /// Returns null for every input; only the enum overload produces a work area.
        /// </summary>
        public IMaintenanceWorkAreaType? GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            return null;
        }

        /// <summary>
        /// Resets to an empty, unsaved record with RecordID 0 and state Idle, and raises that state
        /// to subscribers.
        /// </summary>
        public void Clear()
        {
            dictionary.Clear();

            RecordID = 0;

            OnUpdateRecordState(eMaintRecordState.Idle);
        }

        /// <summary>
        /// Clearing first keeps values from the previous record out of the new one; the new
        /// RecordID comes from the data layer's next lookup key.
        /// </summary>
        public void New(long selectID)
        {
            Clear();

            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();

            OnUpdateRecordState(eMaintRecordState.New);
        }

        public void Fill(long recordID)
        {
            dictionary.Clear();

            RecordID = recordID;
            dictionary.Add("ModuleID", ((int)ModuleID).ToString());

            // BuildCondition clears the dictionary and refills it from the ENGN_Edit row that
            // matches RecordID and the current ModuleID.
            BuildCondition();

        }

        /// <summary>
        /// The delete and the insert are queued in that order and sent in one ExecuteStatements
        /// call. An existing row for RecordID is removed before the rebuilt one goes in, and for a
        /// new record the delete matches nothing.
        /// </summary>
        public void Save()
        {
            ICommands commands = new cCommands();

            commands.Include(DeleteConditionTable());
            commands.Include(SaveConditionTable());

            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        /// <summary>
        /// Every access check passes.
        /// </summary>
        public bool CheckAccess(eAccessCheck accessCheck)
        {
            return true;
        }

        /// <summary>
        /// The search filters on ModuleID, so GetWorkAreaType must have run first.
        /// </summary>
        public IQuerySearch GetQuerySearch()
        {
            return new cEditEngineEditQuerySearch(CoreController, ModuleID);
        }

        public IQuerySearch? GetQueryNew()
        {
            return null;
        }

        /// <summary>
        /// Copies every loaded column except RecordID (matched ignoring case) into the target
        /// through its indexer, so the target keeps its own RecordID while taking this record's
        /// values.
        /// </summary>
        public void DefaultElements(IMaintenanceElements elements)
        {
            foreach (KeyValuePair<string, string> kvp in dictionary)
            {
                if (!string.Equals(kvp.Key, "RecordID", StringComparison.OrdinalIgnoreCase))
                {
                    elements[kvp.Key] = this[kvp.Key];
                }
            }
        }

        public Boolean NeedsInterchangeIn()
        {
            return false;
        }

        public void Terminate()
        {
        }


        private void BuildCondition()
        {
            dictionary.Clear();

            // The using block disposes the data set once its values have been copied into the
            // dictionary.
            using (DataSet dataSet = GetConditionDataSet())
            {
                this.FillValuesByColumnName(dataSet);
            }
        }

        private DataSet GetConditionDataSet()
        {
            StringBuilder sb = new StringBuilder();

            // with(nolock) reads without taking shared locks, so the result can include
            // uncommitted changes. isnull maps a null ModuleID to 0, so those rows match when the
            // module's integer value is 0. For example, RecordID 42 with a module value of 3 gives
            // "where RecordID = 42 and isnull(ModuleID, 0) = 3".
            sb.Append("select * from ENGN_Edit  with(nolock) where RecordID = ");
            sb.Append(RecordID);
            sb.Append(" and isnull(ModuleID, 0) = ");
            sb.Append((int)ModuleID);

            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private ICommand DeleteConditionTable()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("delete ENGN_Edit where RecordID = ");
            sb.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand SaveConditionTable()
        {
            StringBuilder sb = new StringBuilder();

            // The column list and the value list must stay in the same order. RegionID and
            // HospitalID are always written as 0. ModuleID, EditType, RuleType and RuleID pass
            // through ParseInteger, and the text columns pass through FormatVarchar. ValidFrom and
            // ValidTo pass through FormatDate and then FormatVarchar. ModuleID is taken from the
            // dictionary, not from the ModuleID property.
            sb.Append("insert into ENGN_Edit (RecordID,RegionID,HospitalID,ModuleID,EditName,EditType,MessageText,RuleType,RuleID,ValidFrom,ValidTo) values (");
            sb.Append(RecordID);
            sb.Append(",");
            sb.Append("0,0");
            sb.Append(",");
            sb.Append(cCommonMethods.ParseInteger(this["ModuleID"]));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["EditName"]));
            sb.Append(",");
            sb.Append(cCommonMethods.ParseInteger(this["EditType"]));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["MessageText"]));            
            sb.Append(",");
            sb.Append(cCommonMethods.ParseInteger(this["RuleType"]));
            sb.Append(",");
            sb.Append(cCommonMethods.ParseInteger(this["RuleID"]));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDate(this["ValidFrom"])));
            sb.Append(",");
            sb.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDate(this["ValidTo"])));            
            sb.Append(")");

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// The state is stored before the event is raised, so handlers that read RecordState see
        /// the new value.
        /// </summary>
        protected void OnUpdateRecordState(eMaintRecordState recordState)
        {
            RecordState = recordState;
            UpdateRecordState?.Invoke(recordState);
        }

        private void OnMaintenanceTerminate()
        {
            MaintenanceTerminate?.Invoke();
        }
    }
}
