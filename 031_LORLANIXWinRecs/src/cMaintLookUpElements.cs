/*
 * Edits one lookup-table record for the maintenance screens. Its column values sit in a
 * case-insensitive string dictionary, its region and hospital selections in two profile-link sets,
 * and its interchange codes and project, diagnosis and intervention links in four multiple-value
 * grids numbered 0 to 3. A GetWorkAreaType overload must run first, because it clears the record
 * and installs the attributes whose table names and keys Fill, New, Save and the query search all
 * read. Fill loads the record through the fetch classes, and New takes a fresh key. Save queues
 * deletes for RecordID, then inserts rebuilt from current state, and runs them in one call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Implements IMaintenanceElements for lookup records. Every work-area object that
    /// GetWorkAreaType creates receives this same instance, so it reads and writes through this
    /// indexer, these attributes and these grids rather than keeping its own copy of the record.
    /// </summary>
    public class cMaintLookUpElements : IMaintenanceElements
    {
        #region Variable info

        /// <summary>
        /// String keys "0" through "12" into the MaintenanceWorkAreaTypeAttributes indexer. Of
        /// these, this class reads LOOKUP_ID, USER_HEADER and FIELD_ENABLED. The enum overload of
        /// GetWorkAreaType writes FIELD_ENABLED itself, while the attributes overload keeps
        /// whatever the caller put there.
        /// </summary>
        private const string FIELD_ID = "0";
        private const string TABLE_NAME = "1";
        private const string COLUMN_NAME = "2";
        private const string MAIN_DATATYPE = "3";
        private const string FIELD_DATATYPE = "4";
        private const string FIELD_SIZE = "5";
        private const string LOOKUP_LAYOUT = "6";
        private const string LOOKUP_ID = "7";
        private const string LOOKUP_FILTER = "8";
        private const string LOOKUP_LIST = "9";
        private const string USER_HEADER = "10";
        private const string FIELD_ENABLED = "11";
        private const string FIELD_VISIBLE = "12";

        /// <summary>
        /// Current record's values, keyed by column name. SaveLookUpTable turns every entry except
        /// RecordID into an insert column, and DefaultElements copies the same set. Any key ever
        /// written through the indexer, even with an empty value, therefore becomes part of the
        /// saved row until Clear empties it.
        /// </summary>
        private Dictionary<string, string> dictionary;

        #endregion

        #region Construction

        /// <summary>
        /// Wires the collaborators in an order the rest of the class depends on. The four grids
        /// must exist at indexes 0 to 3 before Clear or any Build or Save helper indexes them. Both
        /// link sets are built from their profile type before Fill marks entries selected. Raising
        /// Idle here reaches no handler, since none can subscribe before construction ends, so it
        /// only sets RecordState.
        /// </summary>
        internal cMaintLookUpElements(ICoreController coreController)
        {
            CoreController = coreController;
            UseMultipleWorkArea = false;
            MaintenanceWorkType = null;
            MaintenanceMenuNodes = new cMaintenanceMenuNodes(CoreController);
            // The regional and hospital link sets are built once here. Clear later calls ReSet on
            // them rather than creating new ones.
            RegionalLinks = new cMaintenanceProfileLinks(true);
            RegionalLinks.Build(eMaintenanceProfileLink.Region);
            HospitalLinks = new cMaintenanceProfileLinks(true);
            HospitalLinks.Build(eMaintenanceProfileLink.Hospital);
            MaintenanceWorkAreaTypeAttributes = new cMaintenanceWorkAreaTypeAttributes();
            MaintenanceMultipleList = new cMaintenanceMultipleList();
            // The validator receives this instance, so it checks whatever record state the
            // instance holds at the moment it runs.
            MaintenanceValidate = new cMaintenanceLookUpValidate(CoreController, this);
            Caption = "WinRecs Maintenance - Look Up";
            OnUpdateRecordState(eMaintRecordState.Idle);

            // The dictionary must exist before any Clear, since Clear empties it.
            // Keys ignore case: the column names that fill it (select *) come back in the database's case.
            dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Setup order fixes the grid indexes: interchange codes at 0, then project, diagnosis
            // and intervention links at 1, 2 and 3. Clear, NeedsInterchangeIn and every Build and
            // Save helper address the grids by these numbers.
            SetUpInterchange();
            SetUpProjectLinks();
            SetUpDiagnosisLinks();
            SetUpInterventionLinks();
        }

        #endregion

        #region Construction supporting methods

        /// <summary>
        /// Grid 0 has one column, InterchangeIn, captioned from a string resource. BuildInterchange
        /// and SaveInterchangeList address that column by the same name, so renaming it here means
        /// changing them too.
        /// </summary>
        private void SetUpInterchange()
        {
            cMaintenanceMultipleGridFields columns = new cMaintenanceMultipleGridFields(CoreController);
            columns.Include(new cMaintenanceMultipleGridField("InterchangeIn", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.InterfaceValue]));
            MaintenanceMultipleList.Include(0, columns);
        }

        /// <summary>
        /// Grid 1 holds project links in a LinkValue column and has UseProfileLinks set. The
        /// project-link helpers read a region set and a hospital set for each occurrence from this
        /// grid through GetRegionLinks and GetHospitalLinks.
        /// </summary>
        private void SetUpProjectLinks()
        {
            cMaintenanceMultipleGridFields columns = new cMaintenanceMultipleGridFields(CoreController);
            columns.Include(new cMaintenanceMultipleGridField("LinkValue", "Project Number"));
            MaintenanceMultipleList.Include(1, columns);
            MaintenanceMultipleList[1].UseProfileLinks = true;
        }

        /// <summary>
        /// Same shape as grid 1, for diagnosis links at index 2. All three link grids use the
        /// column name LinkValue, so the helpers tell them apart only by index.
        /// </summary>
        private void SetUpDiagnosisLinks()
        {
            cMaintenanceMultipleGridFields columns = new cMaintenanceMultipleGridFields(CoreController);
            columns.Include(new cMaintenanceMultipleGridField("LinkValue", "Diagnosis/Problem Code"));
            MaintenanceMultipleList.Include(2, columns);
            MaintenanceMultipleList[2].UseProfileLinks = true;
        }

        /// <summary>
        /// Intervention links at index 3. Clear checks Count before touching indexes 1 to 3 but
        /// addresses index 0 without a check.
        /// </summary>
        private void SetUpInterventionLinks()
        {
            cMaintenanceMultipleGridFields columns = new cMaintenanceMultipleGridFields(CoreController);
            columns.Include(new cMaintenanceMultipleGridField("LinkValue", "Intervention Code"));
            MaintenanceMultipleList.Include(3, columns);
            MaintenanceMultipleList[3].UseProfileLinks = true;
        }

        #endregion

        #region Events Info

        /// <summary>
        /// Raised by OnUpdateRecordState on every state change, including the Idle set by each
        /// Clear. A GetWorkAreaType call fires it once, and New or Fill fire it twice: Idle first,
        /// then New or Read.
        /// </summary>
        public event UpdateMaintenanceStateEventHandler UpdateRecordState;

        /// <summary>
        /// Raised only through OnMaintenanceTerminate.
        /// </summary>
        public event MaintenanceTerminateEventHandler MaintenanceTerminate;

        #endregion

        #region Properties Info

        public ICoreController CoreController { get; private set; }

        public bool UseMultipleWorkArea { get; private set; }

        public IMaintenanceWorkType MaintenanceWorkType { get; set; }

        public IMaintenanceMenuNodes MaintenanceMenuNodes { get; private set; }

        public cMaintenanceProfileLinks RegionalLinks { get; private set; }

        public cMaintenanceProfileLinks HospitalLinks { get; private set; }

        /// <summary>
        /// Replaced as a whole by each GetWorkAreaType call. Its LookUpTableName, RegionTableName,
        /// HospitalTableName, InterchangeTableName and RecordKeyColumn entries supply the table and
        /// key names that every generated statement uses.
        /// </summary>
        public cMaintenanceWorkAreaTypeAttributes MaintenanceWorkAreaTypeAttributes { get; set; }

        public cMaintenanceMultipleList MaintenanceMultipleList { get; set; }

        public IMaintenanceValidate MaintenanceValidate { get; private set; }

        public string Caption { get; private set; }

        /// <summary>
        /// Rebuilt on each read from attribute key "11" and the UserCode and UserDescription
        /// values. For example, "11" set to Sites, UserCode A1 and UserDescription Main give " -
        /// Sites - A1: Main". A missing record value reads as an empty string through this class's
        /// indexer.
        /// </summary>
        public string Label
        {
            get { return " - " + MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] + " - " + this[@"UserCode"] + ": " + this[@"UserDescription"]; }
        }

        /// <summary>
        /// Set to 0 by Clear, to the next lookup key by New, and to the caller's ID by Fill. Every
        /// delete and insert statement that Save builds targets this value.
        /// </summary>
        public long RecordID { get; private set; }

        public eMaintRecordState RecordState { get; set; }

        /// <summary>
        /// Never throws for unknown keys. The getter returns an empty string when the key is
        /// absent. The setter first adds the key with an empty value and then writes only when the
        /// value differs. Because the key is added even when the value is empty, writing "" still
        /// creates an entry that SaveLookUpTable emits as a column.
        /// </summary>
        public string this[string key]
        {
            get
            {
                if (dictionary.ContainsKey(key))
                { return dictionary[key]; }

                return @"";
            }
            set
            {
                if (!dictionary.ContainsKey(key))
                { dictionary.Add(key, @""); }

                if (dictionary[key] != value)
                { dictionary[key] = value; }
            }
        }

        #endregion

        #region Methods Info

        /// <summary>
        /// Starts a work area from attributes the caller supplies. Clear runs before the attributes
        /// are swapped, so values from the previous record never carry into the new work area. The
        /// text under key "10" is parsed into the work-area enum, with None passed as the second
        /// argument. A value that matches no case, None included, reaches the default
        /// MaintLookUpStandard.
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            Clear();
            MaintenanceWorkAreaTypeAttributes = maintenanceWorkAreaTypeAttributes;

            // Several cases share a class and differ only in the second constructor argument.
            // MaintLookUpBasicOption takes a module type, and MaintLookUpShared takes a number
            // that is passed through unchanged.
            switch (cCommonMethods.ParseEnum<eMaintenanceWorkAreaType>(maintenanceWorkAreaTypeAttributes[USER_HEADER], eMaintenanceWorkAreaType.None))
            {
                case eMaintenanceWorkAreaType.CtrlFileMHRSQ:                { return new MaintLookUpROIRequesterID(this); }
                case eMaintenanceWorkAreaType.CtrlFileMHRSC:                { return new MaintLookUpROIAuthorizationType(this); }
                case eMaintenanceWorkAreaType.CtrlFileMHRSD:                { return new MaintLookUpROIContact(this); }

                case eMaintenanceWorkAreaType.CtrlFileOCANC:                { return new MaintLookUpROIRequestType(this); }
                case eMaintenanceWorkAreaType.CtrlFileOCANS:                { return new MaintLookUpROISentItemType(this); }
                case eMaintenanceWorkAreaType.CtrlFileOCANF:                { return new MaintLookUpDEFDeficiencyCode(this); }
                case eMaintenanceWorkAreaType.CtrlFileCCMR:                 { return new MaintLookUpDEFStatus(this); }

                case eMaintenanceWorkAreaType.ChartRelocateVisit:           { return new MaintLookUpLOCBorrower(this); }
                case eMaintenanceWorkAreaType.ChartChange:                  { return new MaintLookUpLOCLocation(this); }
                case eMaintenanceWorkAreaType.ChartMerge:                   { return new MaintLookUpLOCLocationType(this); }
                case eMaintenanceWorkAreaType.ChartUnMerge:                 { return new MaintLookUpLOCRequestPriority(this); }

                case eMaintenanceWorkAreaType.LookUpDummyNode:              { return new MaintLookUpGALNEVIKAdmittingService(this); }
                case eMaintenanceWorkAreaType.LookUpStandard:               { return new MaintLookUpGALNEVIKNursingArea(this); }
                case eMaintenanceWorkAreaType.LookUpSites:                  { return new MaintLookUpFHAORAnaesthesiaTechnique(this); }
                case eMaintenanceWorkAreaType.LookUpInstitutions:           { return new MaintLookUpFHAORASAClass(this); }
                case eMaintenanceWorkAreaType.LookUpMBTransferFacilities:   { return new MaintLookUpFHAORBCDiagConditionCode(this); }
                case eMaintenanceWorkAreaType.LookUpNurseAreas:             { return new MaintLookUpFHAORCancelReason(this); }
                case eMaintenanceWorkAreaType.LookUpPostalCodes:            { return new MaintLookUpFHAOROperateRoom(this); }
                case eMaintenanceWorkAreaType.LookUpResidenceCodes:         { return new MaintLookUpFHAOROutcome(this); }
                case eMaintenanceWorkAreaType.LookUpLanguage:               { return new MaintLookUpFHAORPCATSDiagnosis(this); }
                case eMaintenanceWorkAreaType.LookUpMISCodes:               { return new MaintLookUpFHAORProcedureMapping(this); }
                case eMaintenanceWorkAreaType.LookUpSCUCodes:               { return new MaintLookUpBasicOption(this, eModuleType.DAD); }
                case eMaintenanceWorkAreaType.LookUpPatientServices:        { return new MaintLookUpBasicOption(this, eModuleType.SDS); }
                case eMaintenanceWorkAreaType.LookUpProviderServices:       { return new MaintLookUpBasicOption(this, eModuleType.NACRS); }
                case eMaintenanceWorkAreaType.LookUpBasicOptionVALREFEN:         { return new MaintLookUpBasicOption(this, eModuleType.VALREFEN); }
                case eMaintenanceWorkAreaType.LookUpBasicOptionCCRS:        { return new MaintLookUpBasicOption(this, eModuleType.CCRS); }
                case eMaintenanceWorkAreaType.LookUpBasicOptionMHRS:        { return new MaintLookUpBasicOption(this, eModuleType.MHRS); }

                case eMaintenanceWorkAreaType.LookUpPresComplaint:          { return new MaintLookUpShared(this, 317); }
                case eMaintenanceWorkAreaType.LookUpDiagnosis10:            { return new MaintLookUpShared(this, 318); }
                case eMaintenanceWorkAreaType.LookUpInterventions10:        { return new MaintLookUpShared(this, 319); }
                case eMaintenanceWorkAreaType.LookUpIntervAttributeExtent:  { return new MaintLookUpCCBodyRegion(this); }
                case eMaintenanceWorkAreaType.LookUpIntervAttributeLocation: { return new MaintLookUpCCNHPIPCode(this); }
                case eMaintenanceWorkAreaType.LookUpIntervAttributeStatus:  { return new MaintLookUpCCRTProtocol(this); }

                default:                                                    { return new MaintLookUpStandard(this); }
            }
        }

        /// <summary>
        /// Starts a work area from the enum alone, using a fresh, empty attributes object rather
        /// than the previous one. Each case writes a string resource into key "11", which Label
        /// then shows. An enum value with no case returns null, so callers must check the result
        /// before using it.
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType)
        {
            Clear();
            MaintenanceWorkAreaTypeAttributes = new cMaintenanceWorkAreaTypeAttributes();

            switch (maintenanceWorkAreaType)
            {
                case eMaintenanceWorkAreaType.LookUpSensitivityLevel:       { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpSensitvityLevel];
                                                                              return new MaintLookUpSensitivityLevel(this); }
                case eMaintenanceWorkAreaType.LookUpSites:                  { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpSite];
                                                                              return new MaintLookUpSites(this); }
                case eMaintenanceWorkAreaType.LookUpInstitutions:           { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpInstitution];
                                                                              return new MaintLookUpInstitution(this); }
                case eMaintenanceWorkAreaType.LookUpMBTransferFacilities:   { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpMBFacility];
                                                                              return new MaintLookUpMBTransferFacilities(this); }
                case eMaintenanceWorkAreaType.LookUpNurseAreas:             { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpNursingArea];
                                                                              return new MaintLookUpNurseAreas(this); }
                case eMaintenanceWorkAreaType.LookUpPostalCodes:            { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpPostal];
                                                                              return new MaintLookUpPostalCode(this); }
                case eMaintenanceWorkAreaType.LookUpLanguage:               { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpLanguageIRRS];
                                                                              return new MaintLookUpLanguage(this); }
                case eMaintenanceWorkAreaType.LookUpLanguageIRRS:           { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpLanguage];
                                                                              return new MaintLookUpLanguageIRRS(this); }
                case eMaintenanceWorkAreaType.LookUpMISCodes:               { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpMIS];
                                                                              return new MaintLookUpMIS(this); }
                case eMaintenanceWorkAreaType.LookUpResidenceCodes:         { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpResidence];
                                                                              return new MaintLookUpResidenceCode(this); }
                case eMaintenanceWorkAreaType.LookUpSCUCodes:               { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpSCU];
                                                                              return new MaintLookUpSCUCodes(this); }
                case eMaintenanceWorkAreaType.LookUpPatientServices:        { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpPatServ];
                                                                              return new MaintLookUpPatService(this); }
                case eMaintenanceWorkAreaType.LookUpProviderServices:       { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpProvServ];
                                                                              return new MaintLookUpProviderServices(this); }

                case eMaintenanceWorkAreaType.LookUpPresComplaint:          { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpPresComplaint];
                                                                              return new MaintLookUpPresentComplaint(this); }
                // This case and LookUpDiagnosis10 both return MaintLookUpDiagnosis over the same
                // instance. The ExtraCriteria flag and the label text left in the attributes are
                // the only differences between them.
                case eMaintenanceWorkAreaType.LookUpDiagnosisED:            { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpDiagnosisED];
                                                                              MaintenanceWorkAreaTypeAttributes["ExtraCriteria"] = "1";
                                                                              return new MaintLookUpDiagnosis(this); }
                case eMaintenanceWorkAreaType.LookUpDiagnosis10:            { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpDiagCode];
                                                                              return new MaintLookUpDiagnosis(this); }
                case eMaintenanceWorkAreaType.LookUpInterventions10:        { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpIntervCode];
                                                                              return new MaintLookUpIntervention(this); }
                case eMaintenanceWorkAreaType.LookUpIntervAttributeExtent:  { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpIntervAttExtent];
                                                                              return new MaintLookUpIntervAttributeExtent(this); }
                case eMaintenanceWorkAreaType.LookUpIntervAttributeLocation: { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpIntervAttLocation];
                                                                              return new MaintLookUpIntervAttributeLocation(this); }
                case eMaintenanceWorkAreaType.LookUpIntervAttributeStatus:  { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpIntervAttStatus];
                                                                              return new MaintLookUpIntervAttributeStatus(this); }

                case eMaintenanceWorkAreaType.LookUpBasicOptionVALREFEN:         { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.sProgram];
                                                                              return new MaintLookUpRehabClientGroup(this); }
                case eMaintenanceWorkAreaType.LookUpBasicOptionCCRS:        { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpDiagnosisVALREFEN];
                                                                              return new MaintLookUpDiagnosisVALREFEN(this); }
                case eMaintenanceWorkAreaType.LookUpBasicOptionMHRS:        { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpInterventionVALREFEN];
                                                                              return new MaintLookUpInterventionVALREFEN(this); }
                case eMaintenanceWorkAreaType.LookUpEDInterventionValueSet: { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpEDInterventionValueSet];
                                                                              return new MaintLookUpEDInterventionValueSet(this); }
                case eMaintenanceWorkAreaType.LookUpICDDSMFiveMHRS:         { MaintenanceWorkAreaTypeAttributes[FIELD_ENABLED] = CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LookUpICDDSMFiveMHRS];
                                                                              return new MaintLookUpICDDSMFiveMHRS(this); }
                default:                                                    { return null; }
            }
        }

        /// <summary>
        /// Resets to an empty Idle record: values, RecordID, both link sets and the grid rows. The
        /// Idle event fires before the links and grids are reset, so a handler sees RecordID 0 but
        /// may still see the previous link selections and grid rows.
        /// </summary>
        public void Clear()
        {
            dictionary.Clear();
            RecordID = 0;
            OnUpdateRecordState(eMaintRecordState.Idle);
            RegionalLinks.ReSet();
            HospitalLinks.ReSet();
            MaintenanceMultipleList[0].ClearValues();
            if (MaintenanceMultipleList.Count > 1) { MaintenanceMultipleList[1].ClearValues(); }
            if (MaintenanceMultipleList.Count > 2) { MaintenanceMultipleList[2].ClearValues(); }
            if (MaintenanceMultipleList.Count > 3) { MaintenanceMultipleList[3].ClearValues(); }
        }

        /// <summary>
        /// Starts a new record. After Clear, a fresh key from cDataAccess becomes RecordID. When
        /// attribute key "7" parses to a number above zero, that text is copied into the LookUpID
        /// value so the later insert carries it: "15" gives the record LookUpID 15. A value that
        /// does not parse above zero leaves LookUpID unset. The New state is raised last, after the
        /// key and LookUpID are in place.
        /// </summary>
        public void New(long selectID)
        {
            Clear();

            // Clear has just set RecordID to 0. The key taken here is the RecordID that every
            // insert in Save will use.
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            if (cCommonMethods.ParseLong(MaintenanceWorkAreaTypeAttributes[LOOKUP_ID]) > 0)
            { this[@"LookUpID"] = MaintenanceWorkAreaTypeAttributes[LOOKUP_ID]; }

            OnUpdateRecordState(eMaintRecordState.New);
        }

        /// <summary>
        /// Loads the record with the given ID. The Read state is raised before anything is fetched,
        /// so handlers see the new RecordID but still-empty values. The main row is built first,
        /// then region and hospital links, then the four grids. Each link-grid loader decides from
        /// the table name whether this table type has links.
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
            BuildProjectLinks();
            BuildDiagnosisLinks();
            BuildInterventionLinks();
        }

        /// <summary>
        /// Saves by full replacement. Every dependent table is emptied for RecordID, rows are
        /// rebuilt from the current values, links and grids, and the cache row is marked dirty
        /// last, all in one ExecuteStatements call. Inserts follow the deletes in the batch, so
        /// re-saving a record replaces its old rows instead of adding beside them. Some delete
        /// builders return null when their table does not apply, and those nulls go to Include
        /// unchanged.
        /// </summary>
        public void Save()
        {
            ICommands commands = new cCommands();

            commands.Include(DeleteLookUpTable());
            commands.Include(DeleteRegionTable());
            commands.Include(DeleteHospitalTable());
            commands.Include(DeleteInterchangeTable());
            commands.Include(DeleteProjectLinkTable());
            commands.Include(DeleteProjectLinkRegionLinksTable());
            commands.Include(DeleteProjectLinkHospitalLinksTable());
            commands.Include(DeleteDiagnosisLinkTable());
            commands.Include(DeleteDiagnosisLinkRegionLinksTable());
            commands.Include(DeleteDiagnosisLinkHospitalLinksTable());
            commands.Include(DeleteInterventionLinkTable());
            commands.Include(DeleteInterventionLinkRegionLinksTable());
            commands.Include(DeleteInterventionLinkHospitalLinksTable());

            // SaveLookUpTable yields a single command. Each list helper below adds zero or more
            // commands: one per selected link, or per grid row and that row's selected links.
            commands.Include(SaveLookUpTable());
            SaveRegionLinks(commands);
            SaveHospitalLinks(commands);
            SaveInterchangeList(commands);
            SaveProjectLinkList(commands);
            SaveDiagnosisLinkList(commands);
            SaveInterventionLinkList(commands);
            // Queued after every data write, so the cache flag is set in the same batch that
            // changed the rows.
            commands.Include(SaveCacheStatus());

            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        /// <summary>
        /// Grants access only when the AccessLookUpMaintenance profile element, upper-cased, equals
        /// "F". Both "f" and "F" return true, and any other value returns false.
        /// </summary>
        public bool CheckAccess(eAccessCheck accessCheck)
        {
            if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessLookUpMaintenance).ToUpper() == @"F")
            { }
            else
            { return false; }

            return true;
        }

        /// <summary>
        /// Hands the current attributes to the search, so this must follow GetWorkAreaType. Called
        /// earlier, it receives the empty attributes object created in the constructor.
        /// </summary>
        public IQuerySearch GetQuerySearch()
        {
            return new cMaintLookUpQuerySearch(CoreController, MaintenanceWorkAreaTypeAttributes);
        }

        /// <summary>
        /// No new-record query exists for lookups, so callers get null and must handle it.
        /// </summary>
        public IQuerySearch GetQueryNew()
        {
            return null;
        }

        /// <summary>
        /// Copies every current value into another elements object through that object's indexer.
        /// RecordID is skipped in any letter case so the target keeps its own key. Each value goes
        /// through this class's getter, so it is copied exactly as stored.
        /// </summary>
        public void DefaultElements(IMaintenanceElements elements)
        {
            foreach (KeyValuePair<string, string> keyVal in dictionary)
            {
                if (string.Equals(keyVal.Key, @"RecordID", StringComparison.OrdinalIgnoreCase))
                { continue; }

                elements[keyVal.Key] = this[keyVal.Key];
            }
        }

        /// <summary>
        /// True when the interchange grid at index 0 has no rows, which is the case after Clear and
        /// after a Fill that found no interchange codes.
        /// </summary>
        public bool NeedsInterchangeIn()
        {
            if (MaintenanceMultipleList[0].Occurrences == 0)
            { return true; }

            return false;
        }

        public void Terminate()
        {
        }

        #endregion

        #region Methods supporting building LookUp Page

        /// <summary>
        /// Fetches the main row for RecordID under the current attributes and fills the values from
        /// it by column name. The using block disposes the DataSet once its values have been
        /// copied.
        /// </summary>
        private void BuildLookUp()
        {
            using (DataSet dataSet = cFetchLookUpList.Execute(CoreController, MaintenanceWorkAreaTypeAttributes, RecordID))
            {
                this.FillValuesByColumnName(dataSet);
            }
        }

        /// <summary>
        /// Marks the stored region selections. Column 1 of each row is parsed to a long and used as
        /// the key into RegionalLinks. A using statement accepts a null DataSet, so the null check
        /// inside is what ends the method early. Only Tables[0] is read.
        /// </summary>
        private void BuildRegionLinks()
        {
            DataSet dataSet = cFetchRegionLinks.Execute(MaintenanceWorkAreaTypeAttributes, RecordID);
            using (dataSet)
            {
                if (dataSet == null) { return; }

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    RegionalLinks[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][1].ToString())].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Hospital counterpart of BuildRegionLinks, with the same null handling, and column 1 used
        /// as the key into HospitalLinks.
        /// </summary>
        private void BuildHospitalLinks()
        {
            DataSet dataSet = cFetchHospitalLinks.Execute(MaintenanceWorkAreaTypeAttributes, RecordID);
            using (dataSet)
            {
                if (dataSet == null) { return; }

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    HospitalLinks[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][1].ToString())].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Loads interchange codes into grid 0. Each row adds an occurrence, and column 1 fills
        /// both System and Display, so the stored code and the shown code are the same text.
        /// </summary>
        private void BuildInterchange()
        {
            MaintenanceMultipleList[0].ClearValues();

            DataSet dataSet = cFetchInterchangeList.Execute(MaintenanceWorkAreaTypeAttributes, RecordID);
            using (dataSet)
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    // NewValue returns the index of the row it adds. SaveInterchangeList later
                    // reads occurrences from 1 up to Occurrences.
                    int occurrence = MaintenanceMultipleList[0].NewValue();
                    MaintenanceMultipleList[0][@"InterchangeIn"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = dataSet.Tables[0].Rows[i][1].ToString();
                    MaintenanceMultipleList[0][@"InterchangeIn"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = dataSet.Tables[0].Rows[i][1].ToString();
                }
            }
        }

        /// <summary>
        /// Loads project links only for the three table names that carry them: ICD_Diagnosis10 maps
        /// to 1, ICD_Interventions10 to 2 and LU_PatientServices to 3. Any other table returns at
        /// once and leaves grid 1 as Clear left it. Column 0 is the link ID, kept as System, and
        /// column 1 is the text kept as Display.
        /// </summary>
        private void BuildProjectLinks()
        {
            int IcdType;

            if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"ICD_Diagnosis10")
            { IcdType = 1; }
            else if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"ICD_Interventions10")
            { IcdType = 2; }
            else if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"LU_PatientServices")
            { IcdType = 3; }
            else
            { return; }

            MaintenanceMultipleList[1].ClearValues();

            DataSet dataSet = cFetchProjectLinkList.Execute(RecordID, IcdType);
            using (dataSet)
            {
                if (dataSet == null) { return; }

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    int occurrence = MaintenanceMultipleList[1].NewValue();
                    MaintenanceMultipleList[1][@"LinkValue"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = dataSet.Tables[0].Rows[i][0].ToString();
                    MaintenanceMultipleList[1][@"LinkValue"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = dataSet.Tables[0].Rows[i][1].ToString();

                    // Per-row links are loaded right after NewValue, while occurrence still names
                    // the row just added. For a row ("42", "Project X"), the region and hospital
                    // loaders query with linkID 42.
                    BuildProjectLinkRegionLinks(occurrence, IcdType, RecordID, cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][0].ToString()));
                    BuildProjectLinkHospitalLinks(occurrence, IcdType, RecordID, cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][0].ToString()));
                }
            }
        }

        /// <summary>
        /// Marks the region selections of one project-link row, fetched by table name, ICD type,
        /// RecordID and link ID. Here column 0 carries the region ID, whereas BuildRegionLinks
        /// reads column 1.
        /// </summary>
        private void BuildProjectLinkRegionLinks(int occurrence, int icdType, long recordID, long linkID)
        {
            DataSet dataSet = cFetchRegionLinks.Execute(@"ICD_ProjectLinks_RegionLink", icdType, recordID, linkID);
            using (dataSet)
            {
                if (dataSet == null) { return; }

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    MaintenanceMultipleList[1].GetRegionLinks(occurrence)[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][0].ToString())].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Hospital counterpart of BuildProjectLinkRegionLinks: column 0 of each row keys into the
        /// hospital set of the given grid-1 occurrence.
        /// </summary>
        private void BuildProjectLinkHospitalLinks(int occurrence, int icdType, long recordID, long linkID)
        {
            DataSet dataSet = cFetchHospitalLinks.Execute(@"ICD_ProjectLinks_HospitalLink", icdType, recordID, linkID);
            using (dataSet)
            {
                if (dataSet == null) { return; }

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    MaintenanceMultipleList[1].GetHospitalLinks(occurrence)[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][0].ToString())].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Same type mapping and row layout as BuildProjectLinks, for grid 2 and the diagnosis link
        /// fetch. This mapping is repeated in the matching Save list method, and the copies must
        /// stay in step so rows are saved under the same type they were loaded with.
        /// </summary>
        private void BuildDiagnosisLinks()
        {
            int IcdType;

            if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"ICD_Diagnosis10")
            { IcdType = 1; }
            else if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"ICD_Interventions10")
            { IcdType = 2; }
            else if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"LU_PatientServices")
            { IcdType = 3; }
            else
            { return; }

            MaintenanceMultipleList[2].ClearValues();

            DataSet dataSet = cFetchDiagnosisLinkList.Execute(RecordID, IcdType);
            using (dataSet)
            {
                if (dataSet == null) { return; }

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    int occurrence = MaintenanceMultipleList[2].NewValue();
                    MaintenanceMultipleList[2][@"LinkValue"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = dataSet.Tables[0].Rows[i][0].ToString();
                    MaintenanceMultipleList[2][@"LinkValue"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = dataSet.Tables[0].Rows[i][1].ToString();

                    BuildDiagnosisLinkRegionLinks(occurrence, IcdType, RecordID, cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][0].ToString()));
                    BuildDiagnosisLinkHospitalLinks(occurrence, IcdType, RecordID, cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][0].ToString()));
                }
            }
        }

        /// <summary>
        /// Region selections for one diagnosis-link row of grid 2; column 0 carries the region ID.
        /// </summary>
        private void BuildDiagnosisLinkRegionLinks(int occurrence, int icdType, long recordID, long linkID)
        {
            DataSet dataSet = cFetchRegionLinks.Execute(@"ICD_DiagnosisLinks_RegionLink", icdType, recordID, linkID);
            using (dataSet)
            {
                if (dataSet == null) { return; }

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    MaintenanceMultipleList[2].GetRegionLinks(occurrence)[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][0].ToString())].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Hospital selections for one diagnosis-link row of grid 2; column 0 carries the hospital
        /// ID.
        /// </summary>
        private void BuildDiagnosisLinkHospitalLinks(int occurrence, int icdType, long recordID, long linkID)
        {
            DataSet dataSet = cFetchHospitalLinks.Execute(@"ICD_DiagnosisLinks_HospitalLink", icdType, recordID, linkID);
            using (dataSet)
            {
                if (dataSet == null) { return; }

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    MaintenanceMultipleList[2].GetHospitalLinks(occurrence)[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][0].ToString())].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Same type mapping and row layout again, for grid 3 and the intervention link fetch.
        /// </summary>
        private void BuildInterventionLinks()
        {
            int IcdType;

            if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"ICD_Diagnosis10")
            { IcdType = 1; }
            else if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"ICD_Interventions10")
            { IcdType = 2; }
            else if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"LU_PatientServices")
            { IcdType = 3; }
            else
            { return; }

            MaintenanceMultipleList[3].ClearValues();

            DataSet dataSet = cFetchInterventionLinkList.Execute(RecordID, IcdType);
            using (dataSet)
            {
                if (dataSet == null) { return; }

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    int occurrence = MaintenanceMultipleList[3].NewValue();
                    MaintenanceMultipleList[3][@"LinkValue"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System] = dataSet.Tables[0].Rows[i][0].ToString();
                    MaintenanceMultipleList[3][@"LinkValue"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.Display] = dataSet.Tables[0].Rows[i][1].ToString();

                    BuildInterventionLinkRegionLinks(occurrence, IcdType, RecordID, cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][0].ToString()));
                    BuildInterventionLinkHospitalLinks(occurrence, IcdType, RecordID, cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][0].ToString()));
                }
            }
        }

        /// <summary>
        /// Region selections for one intervention-link row of grid 3; column 0 carries the region
        /// ID.
        /// </summary>
        private void BuildInterventionLinkRegionLinks(int occurrence, int icdType, long recordID, long linkID)
        {
            DataSet dataSet = cFetchRegionLinks.Execute(@"ICD_InterventionLinks_RegionLink", icdType, recordID, linkID);
            using (dataSet)
            {
                if (dataSet == null) { return; }

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    MaintenanceMultipleList[3].GetRegionLinks(occurrence)[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][0].ToString())].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Hospital selections for one intervention-link row of grid 3; column 0 carries the
        /// hospital ID.
        /// </summary>
        private void BuildInterventionLinkHospitalLinks(int occurrence, int icdType, long recordID, long linkID)
        {
            DataSet dataSet = cFetchHospitalLinks.Execute(@"ICD_InterventionLinks_HospitalLink", icdType, recordID, linkID);
            using (dataSet)
            {
                if (dataSet == null) { return; }

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    MaintenanceMultipleList[3].GetHospitalLinks(occurrence)[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][0].ToString())].IsSelected = true;
                }
            }
        }

        #endregion

        #region Save methods

        /// <summary>
        /// Removes the main row. The table name comes from LookUpTableName and the key column is
        /// written as RecordID, while SaveLookUpTable writes its key into RecordKeyColumn. The
        /// delete and the re-insert land on the same row when RecordKeyColumn names that RecordID
        /// column.
        /// </summary>
        private ICommand DeleteLookUpTable()
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"delete ");
            statement.Append(MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"]);
            statement.Append(@" where RecordID = ");
            statement.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        /// <summary>
        /// Builds one insert from the current values. The key column and RecordID open the column
        /// list and the value list. Each entry except RecordID then appends ", name" to one list
        /// and ", value" to the other in the same pass, so the lists stay paired whatever order the
        /// dictionary yields. With RecordKeyColumn RecordID, RecordID 57 and values UserCode A1 and
        /// LookUpID 3, the result is insert into T(RecordID, UserCode, LookUpID) values (57, A1 in
        /// FormatVarchar form, 3).
        /// </summary>
        private ICommand SaveLookUpTable()
        {
            StringBuilder statement = new StringBuilder();
            StringBuilder values = new StringBuilder();

            statement.Append(@"insert into ");
            statement.Append(MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"]);
            statement.Append(@"(");
            statement.Append(MaintenanceWorkAreaTypeAttributes["RecordKeyColumn"]);

            values.Append(@" values (");
            values.Append(RecordID);

            foreach (KeyValuePair<String, String> keyVal in dictionary)
            {
                if (string.Equals(keyVal.Key, @"RecordID", StringComparison.OrdinalIgnoreCase))
                { continue; }

                statement.Append(CheckColumnName(keyVal.Key));
                values.Append(CheckColumnValue(keyVal.Key, keyVal.Value));
            }

            statement.Append(@") ");
            values.Append(@") ");
            statement.Append(values.ToString());

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        private ICommand DeleteRegionTable()
        {
            // No separate delete is queued when the region table name is empty or names the main
            // lookup table itself. SaveRegionLinks applies the same two checks, so region inserts
            // are queued only where the matching delete was.
            if (MaintenanceWorkAreaTypeAttributes[@"RegionTableName"].Length == 0) { return null; }
            if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == MaintenanceWorkAreaTypeAttributes[@"RegionTableName"]) { return null; }

            StringBuilder statement = new StringBuilder();
                
            statement.Append(@"delete ");
            statement.Append(MaintenanceWorkAreaTypeAttributes[@"RegionTableName"]);
            statement.Append(@" where [RecordID] = ");
            statement.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        private void SaveRegionLinks(ICommands commands)
        {
            if (MaintenanceWorkAreaTypeAttributes[@"RegionTableName"].Length == 0) { return; }
            if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == MaintenanceWorkAreaTypeAttributes[@"RegionTableName"]) { return; }

            // Only selected entries are written. The delete queued earlier has removed every old
            // row, so deselecting a region drops its row on save.
            foreach(cMaintenanceProfileLink regionalLink in RegionalLinks)
            {
                if (regionalLink.IsSelected)
                {
                    commands.Include(SaveRegionLink(regionalLink.RecordID));
                }
            }
        }

        /// <summary>
        /// Writes one row per selected region. For RecordID 57 and region 4 the statement is insert
        /// into R([RecordID],[RegionLink]) values (57,4). Both values are longs, so they go in
        /// unquoted.
        /// </summary>
        private ICommand SaveRegionLink(long linkID)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"insert into ");
            statement.Append(MaintenanceWorkAreaTypeAttributes[@"RegionTableName"]);
            statement.Append(@"([RecordID],[RegionLink]) values (");
            statement.Append(RecordID);
            statement.Append(@",");
            statement.Append(linkID);
            statement.Append(@")");

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        /// <summary>
        /// Hospital counterpart of DeleteRegionTable, with the same two guards. SaveHospitalLinks
        /// repeats them.
        /// </summary>
        private ICommand DeleteHospitalTable()
        {
            if (MaintenanceWorkAreaTypeAttributes[@"HospitalTableName"].Length == 0) { return null; }
            if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == MaintenanceWorkAreaTypeAttributes[@"HospitalTableName"]) { return null; }

            StringBuilder statement = new StringBuilder();
                
            statement.Append(@"delete ");
            statement.Append(MaintenanceWorkAreaTypeAttributes[@"HospitalTableName"]);
            statement.Append(@" where [RecordID] = ");
            statement.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        private void SaveHospitalLinks(ICommands commands)
        {
            if (MaintenanceWorkAreaTypeAttributes[@"HospitalTableName"].Length == 0) { return; }
            if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == MaintenanceWorkAreaTypeAttributes[@"HospitalTableName"]) { return; }

            foreach (cMaintenanceProfileLink hospitalLink in HospitalLinks)
            {
                if (hospitalLink.IsSelected)
                {
                    commands.Include(SaveHospitalLink(hospitalLink.RecordID));
                }
            }
        }

        /// <summary>
        /// Writes one row per selected hospital, as RecordID and HospitalLink, both as unquoted
        /// longs.
        /// </summary>
        private ICommand SaveHospitalLink(long linkID)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"insert into ");
            statement.Append(MaintenanceWorkAreaTypeAttributes[@"HospitalTableName"]);
            statement.Append(@"([RecordID],[HospitalLink]) values (");
            statement.Append(RecordID);
            statement.Append(@",");
            statement.Append(linkID);
            statement.Append(@")");

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        /// <summary>
        /// This delete has no guard, unlike the region and hospital deletes. InterchangeTableName
        /// is used as given on every save.
        /// </summary>
        private ICommand DeleteInterchangeTable()
        {
            StringBuilder statement = new StringBuilder();
                
            statement.Append(@"delete ");
            statement.Append(MaintenanceWorkAreaTypeAttributes["InterchangeTableName"]);
            statement.Append(@" where [RecordID] = ");
            statement.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        /// <summary>
        /// The main project-link delete runs only for the three table names that carry links. The
        /// region and hospital project-link deletes that follow have no such check and are queued
        /// on every save.
        /// </summary>
        private ICommand DeleteProjectLinkTable()
        {
            if ((MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] != @"ICD_Diagnosis10") && (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] != @"ICD_Interventions10") && (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] != @"LU_PatientServices"))
            { return null; }

            StringBuilder statement = new StringBuilder();

            statement.Append(@"delete ICD_ProjectLinks where [RecordID] = ");
            statement.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        /// <summary>
        /// Clears the per-row region selections of project links for RecordID across all ICD types,
        /// before SaveProjectLinkRegionLinks re-inserts them.
        /// </summary>
        private ICommand DeleteProjectLinkRegionLinksTable()
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"delete ICD_ProjectLinks_RegionLink where [RecordID] = ");
            statement.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        private ICommand DeleteProjectLinkHospitalLinksTable()
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"delete ICD_ProjectLinks_HospitalLink where [RecordID] = ");
            statement.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        private ICommand DeleteDiagnosisLinkTable()
        {
            if ((MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] != @"ICD_Diagnosis10") && (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] != @"ICD_Interventions10") && (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] != @"LU_PatientServices"))
            { return null; }

            StringBuilder statement = new StringBuilder();

            statement.Append(@"delete ICD_DiagnosisLinks where [RecordID] = ");
            statement.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        private ICommand DeleteDiagnosisLinkRegionLinksTable()
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"delete ICD_DiagnosisLinks_RegionLink where [RecordID] = ");
            statement.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        private ICommand DeleteDiagnosisLinkHospitalLinksTable()
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"delete ICD_DiagnosisLinks_HospitalLink where [RecordID] = ");
            statement.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        private ICommand DeleteInterventionLinkTable()
        {
            if ((MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] != @"ICD_Diagnosis10") && (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] != @"ICD_Interventions10") && (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] != @"LU_PatientServices"))
            { return null; }

            StringBuilder statement = new StringBuilder();

            statement.Append(@"delete ICD_InterventionLinks where [RecordID] = ");
            statement.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        private ICommand DeleteInterventionLinkRegionLinksTable()
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"delete ICD_InterventionLinks_RegionLink where [RecordID] = ");
            statement.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        private ICommand DeleteInterventionLinkHospitalLinksTable()
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"delete ICD_InterventionLinks_HospitalLink where [RecordID] = ");
            statement.Append(RecordID);

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        /// <summary>
        /// Writes one insert per grid-0 occurrence, from 1 to Occurrences, using the System value.
        /// A row is written even when that value is empty.
        /// </summary>
        private void SaveInterchangeList(ICommands commands)
        {
            for (int occurrence = 1; occurrence <= MaintenanceMultipleList[0].Occurrences; occurrence++)
            {
                string interchangeCode = MaintenanceMultipleList[0][@"InterchangeIn"].MaintenanceMultipleGridFieldValues[occurrence][eMaintenanceMultipleGridFieldValue.System];
                commands.Include(SaveInterchangeValue(interchangeCode));
            }
        }

        /// <summary>
        /// Inserts one interchange code. With LOOKUP_ID "12", RecordID 57 and code AB, the
        /// statement is insert into T([RecordID],[InterchangeCode],[LookUpID]) values (57,AB in
        /// FormatVarchar form,12). Without a positive LOOKUP_ID, the LookUpID column and its value
        /// are both left out.
        /// </summary>
        private ICommand SaveInterchangeValue(string value)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"insert into ");
            statement.Append(MaintenanceWorkAreaTypeAttributes["InterchangeTableName"]);
            statement.Append(@"([RecordID],[InterchangeCode]");
            // The same LOOKUP_ID test guards the column name and its value, so the two lists gain
            // or skip LookUpID together.
            if (cCommonMethods.ParseLong(MaintenanceWorkAreaTypeAttributes[LOOKUP_ID]) > 0) { statement.Append(@",[LookUpID]"); }
            statement.Append(@") values (");
            statement.Append(RecordID);
            statement.Append(@",");
            statement.Append(cCommonMethods.FormatVarchar(value));
            if (cCommonMethods.ParseLong(MaintenanceWorkAreaTypeAttributes[LOOKUP_ID]) > 0) { statement.Append(@","); statement.Append(MaintenanceWorkAreaTypeAttributes[LOOKUP_ID]); }
            statement.Append(@")");

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        /// <summary>
        /// Uses the same table-name mapping as BuildProjectLinks. A row whose System value does not
        /// parse above zero is skipped together with its region and hospital selections, so blank
        /// grid rows write nothing.
        /// </summary>
        private void SaveProjectLinkList(ICommands commands)
        {
            int IcdType;

            if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"ICD_Diagnosis10")
            { IcdType = 1; }
            else if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"ICD_Interventions10")
            { IcdType = 2; }
            else if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"LU_PatientServices")
            { IcdType = 3; }
            else
            { return; }

            for (int i = 1; i <= MaintenanceMultipleList[1].Occurrences; i++)
            {
                long linkID = cCommonMethods.ParseLong(MaintenanceMultipleList[1][@"LinkValue"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System]);

                if (linkID > 0)
                {
                    commands.Include(SaveProjectLinkValue(linkID, IcdType));

                    SaveProjectLinkRegionLinks(commands, i, IcdType, RecordID, linkID);
                    SaveProjectLinkHospitalLinks(commands, i, IcdType, RecordID, linkID);
                }
            }
        }

        /// <summary>
        /// The link ID and the type are numbers and go in unquoted. For RecordID 57, type 1 and
        /// link 42 the values are (57,1,42).
        /// </summary>
        private ICommand SaveProjectLinkValue(long value, int icdType)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"insert into ICD_ProjectLinks ([RecordID],[ICDType],[LinkValue]) values (");
            statement.Append(RecordID);
            statement.Append(@",");
            statement.Append(icdType);
            statement.Append(@",");
            statement.Append(value);
            statement.Append(@")");

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        /// <summary>
        /// Walks the region set of one grid-1 occurrence and queues one insert per selected entry.
        /// The occurrence must be the loop index from SaveProjectLinkList so each row's selections
        /// follow that row.
        /// </summary>
        private void SaveProjectLinkRegionLinks(ICommands commands, int occurrence, int icdType, long recordID, long linkID)
        {
            foreach (cMaintenanceProfileLink regionalLink in MaintenanceMultipleList[1].GetRegionLinks(occurrence))
            {
                if (regionalLink.IsSelected)
                {
                    commands.Include(SaveProjectLinkRegionLink(icdType, recordID, linkID, regionalLink.RecordID));
                }
            }
        }

        /// <summary>
        /// Each row carries RecordID, ICDType and LinkValue, the same key
        /// BuildProjectLinkRegionLinks fetches by, plus the region ID.
        /// </summary>
        private ICommand SaveProjectLinkRegionLink(int icdType, long recordID, long linkID, long regionLink)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"insert into ICD_ProjectLinks_RegionLink ([RecordID],[ICDType],[LinkValue],[RegionLink]) values (");
            statement.Append(RecordID);
            statement.Append(@",");
            statement.Append(icdType);
            statement.Append(@",");
            statement.Append(linkID);
            statement.Append(@",");
            statement.Append(regionLink);
            statement.Append(@")");

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        private void SaveProjectLinkHospitalLinks(ICommands commands, int occurrence, int icdType, long recordID, long linkID)
        {
            foreach (cMaintenanceProfileLink hospitalLink in MaintenanceMultipleList[1].GetHospitalLinks(occurrence))
            {
                if (hospitalLink.IsSelected)
                {
                    commands.Include(SaveProjectLinkHospitalLink(icdType, recordID, linkID, hospitalLink.RecordID));
                }
            }
        }

        private ICommand SaveProjectLinkHospitalLink(int icdType, long recordID, long linkID, long hospLink)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"insert into ICD_ProjectLinks_HospitalLink ([RecordID],[ICDType],[LinkValue],[HospitalLink]) values (");
            statement.Append(RecordID);
            statement.Append(@",");
            statement.Append(icdType);
            statement.Append(@",");
            statement.Append(linkID);
            statement.Append(@",");
            statement.Append(hospLink);
            statement.Append(@")");

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        /// <summary>
        /// Diagnosis counterpart of SaveProjectLinkList, over grid 2 with the same mapping and the
        /// same rule that skips rows not above zero.
        /// </summary>
        private void SaveDiagnosisLinkList(ICommands commands)
        {
            int IcdType;

            if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"ICD_Diagnosis10")
            { IcdType = 1; }
            else if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"ICD_Interventions10")
            { IcdType = 2; }
            else if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"LU_PatientServices")
            { IcdType = 3; }
            else
            { return; }

            for (int i = 1; i <= MaintenanceMultipleList[2].Occurrences; i++)
            {
                long linkID = cCommonMethods.ParseLong(MaintenanceMultipleList[2][@"LinkValue"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System]);

                if (linkID > 0)
                {
                    commands.Include(SaveDiagnosisLinkValue(linkID, IcdType));

                    SaveDiagnosisLinkRegionLinks(commands, i, IcdType, RecordID, linkID);
                    SaveDiagnosisLinkHospitalLinks(commands, i, IcdType, RecordID, linkID);
                }
            }
        }

        private ICommand SaveDiagnosisLinkValue(long value, int icdType)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"insert into ICD_DiagnosisLinks ([RecordID],[ICDType],[LinkValue]) values (");
            statement.Append(RecordID);
            statement.Append(@",");
            statement.Append(icdType);
            statement.Append(@",");
            statement.Append(value);
            statement.Append(@")");

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        /// <summary>
        /// Walks the region set of one grid-2 occurrence. Per-row inserts carry RecordID, type,
        /// link ID and region ID.
        /// </summary>
        private void SaveDiagnosisLinkRegionLinks(ICommands commands, int occurrence, int icdType, long recordID, long linkID)
        {
            foreach (cMaintenanceProfileLink regionalLink in MaintenanceMultipleList[2].GetRegionLinks(occurrence))
            {
                if (regionalLink.IsSelected)
                {
                    commands.Include(SaveDiagnosisLinkRegionLink(icdType, recordID, linkID, regionalLink.RecordID));
                }
            }
        }

        private ICommand SaveDiagnosisLinkRegionLink(int icdType, long recordID, long linkID, long regionLink)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"insert into ICD_DiagnosisLinks_RegionLink ([RecordID],[ICDType],[LinkValue],[RegionLink]) values (");
            statement.Append(RecordID);
            statement.Append(@",");
            statement.Append(icdType);
            statement.Append(@",");
            statement.Append(linkID);
            statement.Append(@",");
            statement.Append(regionLink);
            statement.Append(@")");

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        private void SaveDiagnosisLinkHospitalLinks(ICommands commands, int occurrence, int icdType, long recordID, long linkID)
        {
            foreach (cMaintenanceProfileLink hospitalLink in MaintenanceMultipleList[2].GetHospitalLinks(occurrence))
            {
                if (hospitalLink.IsSelected)
                {
                    commands.Include(SaveDiagnosisLinkHospitalLink(icdType, recordID, linkID, hospitalLink.RecordID));
                }
            }
        }

        private ICommand SaveDiagnosisLinkHospitalLink(int icdType, long recordID, long linkID, long hospLink)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"insert into ICD_DiagnosisLinks_HospitalLink ([RecordID],[ICDType],[LinkValue],[HospitalLink]) values (");
            statement.Append(RecordID);
            statement.Append(@",");
            statement.Append(icdType);
            statement.Append(@",");
            statement.Append(linkID);
            statement.Append(@",");
            statement.Append(hospLink);
            statement.Append(@")");

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        /// <summary>
        /// Intervention counterpart over grid 3, with the same mapping and the same skip rule.
        /// </summary>
        private void SaveInterventionLinkList(ICommands commands)
        {
            int IcdType;

            if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"ICD_Diagnosis10")
            { IcdType = 1; }
            else if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"ICD_Interventions10")
            { IcdType = 2; }
            else if (MaintenanceWorkAreaTypeAttributes[@"LookUpTableName"] == @"LU_PatientServices")
            { IcdType = 3; }
            else
            { return; }

            for (int i = 1; i <= MaintenanceMultipleList[3].Occurrences; i++)
            {
                long linkID = cCommonMethods.ParseLong(MaintenanceMultipleList[3][@"LinkValue"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System]);

                if (linkID > 0)
                {
                    commands.Include(SaveInterventionLinkValue(linkID, IcdType));

                    SaveInterventionLinkRegionLinks(commands, i, IcdType, RecordID, linkID);
                    SaveInterventionLinkHospitalLinks(commands, i, IcdType, RecordID, linkID);
                }
            }
        }

        private ICommand SaveInterventionLinkValue(long value, int icdType)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"insert into ICD_InterventionLinks ([RecordID],[ICDType],[LinkValue]) values (");
            statement.Append(RecordID);
            statement.Append(@",");
            statement.Append(icdType);
            statement.Append(@",");
            statement.Append(value);
            statement.Append(@")");

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        private void SaveInterventionLinkRegionLinks(ICommands commands, int occurrence, int icdType, long recordID, long linkID)
        {
            foreach (cMaintenanceProfileLink regionalLink in MaintenanceMultipleList[3].GetRegionLinks(occurrence))
            {
                if (regionalLink.IsSelected)
                {
                    commands.Include(SaveInterventionLinkRegionLink(icdType, recordID, linkID, regionalLink.RecordID));
                }
            }
        }

        private ICommand SaveInterventionLinkRegionLink(int icdType, long recordID, long linkID, long regionLink)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"insert into ICD_InterventionLinks_RegionLink ([RecordID],[ICDType],[LinkValue],[RegionLink]) values (");
            statement.Append(RecordID);
            statement.Append(@",");
            statement.Append(icdType);
            statement.Append(@",");
            statement.Append(linkID);
            statement.Append(@",");
            statement.Append(regionLink);
            statement.Append(@")");

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        private void SaveInterventionLinkHospitalLinks(ICommands commands, int occurrence, int icdType, long recordID, long linkID)
        {
            foreach (cMaintenanceProfileLink hospitalLink in MaintenanceMultipleList[3].GetHospitalLinks(occurrence))
            {
                if (hospitalLink.IsSelected)
                {
                    commands.Include(SaveInterventionLinkHospitalLink(icdType, recordID, linkID, hospitalLink.RecordID));
                }
            }
        }

        private ICommand SaveInterventionLinkHospitalLink(int icdType, long recordID, long linkID, long hospLink)
        {
            StringBuilder statement = new StringBuilder();

            statement.Append(@"insert into ICD_InterventionLinks_HospitalLink ([RecordID],[ICDType],[LinkValue],[HospitalLink]) values (");
            statement.Append(RecordID);
            statement.Append(@",");
            statement.Append(icdType);
            statement.Append(@",");
            statement.Append(linkID);
            statement.Append(@",");
            statement.Append(hospLink);
            statement.Append(@")");

            return new cCommand(eCommandType.TextStatement, statement.ToString(), @"");
        }

        /// <summary>
        /// Fixed statement that sets IsDirty to 1 on the W3_CacheStatus row whose CacheType is 2.
        /// It does not depend on RecordID, so every save flags the same row.
        /// </summary>
        private ICommand SaveCacheStatus()
        {
            return new cCommand(eCommandType.TextStatement, @"update W3_CacheStatus set [IsDirty] = 1 where CacheType = 2", @"");
        }

        #endregion

        #region Check SQL Saving methods

        /// <summary>
        /// Returns ", name" for use after the key column, or an empty string for a null or empty
        /// name. CheckColumnValue returns an empty string for the same names, so a skipped column
        /// never leaves an unmatched value.
        /// </summary>
        private string CheckColumnName(string columnName)
        {
            if (columnName == null || columnName.Length == 0)
            { return @""; }

            StringBuilder statement = new StringBuilder();

            statement.Append(@", ");
            statement.Append(columnName);

            return statement.ToString();
        }

        /// <summary>
        /// Compares upper-cased, so LookUpID, lookupid and LOOKUPID all count as numeric. Only
        /// these four names are written as numbers; every other column is written as quoted text or
        /// as a date.
        /// </summary>
        private bool IsColumnNumericDataType(string columnName)
        {
            if (columnName == null || columnName.Length == 0)
            { return false; }

            string columnNameUpper = columnName.ToUpper();

            if (columnNameUpper == @"LOOKUPID" || columnNameUpper == @"RECORDID" || columnNameUpper == @"REGIONID" || columnNameUpper == @"HOSPITALID")
            { return true; }

            return false;
        }

        /// <summary>
        /// ValidFrom and ValidTo, in any letter case, are the only date columns.
        /// </summary>
        private bool IsColumnDateDataType(string columnName)
        {
            if (columnName == null || columnName.Length == 0)
            { return false; }

            string columnNameUpper = columnName.ToUpper();

            if (columnNameUpper == @"VALIDFROM" || columnNameUpper == @"VALIDTO")
            { return true; }

            return false;
        }

        /// <summary>
        /// Formats one value to match its column. Dates go through FormatDateDataType and are then
        /// quoted, numeric columns go through ParseLong and are written bare, and everything else
        /// is quoted by FormatVarchar. The date test comes first. For ("lookupid", "7") the result
        /// is ", 7"; for ("UserCode", "A1") it is ", " followed by A1 in FormatVarchar form.
        /// </summary>
        private string CheckColumnValue(string columnName, string value)
        {
            if (columnName == null || columnName.Length == 0)
            { return @""; }

            StringBuilder statement = new StringBuilder();

            statement.Append(@", ");

            if (IsColumnDateDataType(columnName))
            {
                statement.Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(value)));
            }
            else if (!IsColumnNumericDataType(columnName))
            {
                statement.Append(cCommonMethods.FormatVarchar(value));
            }
            else
            {
                statement.Append(cCommonMethods.ParseLong(value));
            }

            return statement.ToString();
        }
        #endregion

        #region Event raising

        /// <summary>
        /// Stores the state before raising the event, so a handler that reads RecordState sees the
        /// new value.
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
        /// Copies the delegate to a local before the null test, so a handler removed on another
        /// thread between the test and the call cannot cause a null invocation.
        /// </summary>
        private void OnMaintenanceTerminate()
        {
            MaintenanceTerminateEventHandler handler = MaintenanceTerminate;
            if (handler != null)
            {
                handler();
            }
        }

        #endregion
    }
}
