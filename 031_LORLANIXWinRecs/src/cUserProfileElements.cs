/*
 * Holds one user profile record as a case-insensitive map of string fields and moves it to and
 * from a set of USER_ tables with SQL text built in code. Fill clears the instance, then reads the
 * profile row, region and hospital links, interchange codes, free-form elements, authentication
 * columns and module permissions, in that order, into the map, the two link collections and slot 0
 * of the multiple list. Save queues deletes for those tables and then inserts that rebuild them
 * from current state, and sends the whole batch in one ExecuteStatements call. When RoleID parses
 * to 0 the record acts as a role, and extra statements copy its settings to every profile whose
 * RoleID equals this RecordID. New fills a second instance from a base record and copies its
 * non-identity fields into this one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;


namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Serves the user-profile maintenance screen: it hands out work areas, checks access, and
    /// loads or saves one record at a time through the instance state below.
    /// </summary>
    public class cUserProfileElements : IMaintenanceElements
    {
        /// <summary>
        /// Field store behind the string indexer. It is filled by the Build* methods and by
        /// DefaultElements, and read by every Save* statement builder.
        /// </summary>
        private Dictionary<string, string> dictionary;
        /// <summary>
        /// Raw backing value for BaseID. Clear sets it to 0, New sets it to the chosen source
        /// record, and Fill sets it to the parsed RoleID.
        /// </summary>
        private long baseID;

        /// <summary>
        /// Order matters here: MaintenanceMultipleList has to exist before SetUpInterchange
        /// registers slot 0, and that slot is later indexed by Clear, BuildInterchange,
        /// NeedsInterchangeIn and SaveInterchangeList.
        /// </summary>
        internal cUserProfileElements(ICoreController coreController)
        {
            CoreController = coreController;
            UseMultipleWorkArea = true;
            MaintenanceWorkType = null;

            // The menu nodes get the controller, not this instance.
            MaintenanceMenuNodes = new cUserProfileMenuNodes(coreController);

            // Both link collections are built once here and only have their selection flags reset
            // or set afterwards, by Clear, the Build*Links methods and the Default*Profile
            // methods.
            RegionalLinks = new cMaintenanceProfileLinks(true);
            RegionalLinks.Build(eMaintenanceProfileLink.Region);
            HospitalLinks = new cMaintenanceProfileLinks(true);
            HospitalLinks.Build(eMaintenanceProfileLink.Hospital);

            MaintenanceWorkAreaTypeAttributes = new cMaintenanceWorkAreaTypeAttributes();
            MaintenanceMultipleList = new cMaintenanceMultipleList();

            // The validator gets a reference to this instance, so it sees whatever field values
            // the indexer holds when it runs.
            MaintenanceValidate = new cUserProfileValidate(CoreController, this);

            Caption = "WinRecs Options - User Profile";

            // Loads the screen layout for the UserProfile look-up type into the attributes object
            // that was created just above.
            cFetchLookUpLayout.Execute((long)eLookUpType.UserProfile, MaintenanceWorkAreaTypeAttributes);
            // Raises UpdateRecordState from inside the constructor. Only handlers already attached
            // could receive it, and in the shown code none can be attached yet, so the call in
            // effect just sets RecordState to Idle.
            OnUpdateRecordState(eMaintRecordState.Idle);

            // Keys ignore case: the column names that fill it (select *) come back in the database's case.
            dictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            // Registers the single InterchangeIn grid column in slot 0 of the multiple list.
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

        public String Caption { get; private set; }

        /// <summary>
        /// Read-only caption text built from two map fields. A missing key reads as an empty
        /// string, so a UserCode of "AB1" with no description gives "AB1: ".
        /// </summary>
        public String Label
        {
            get
            {
                return this["UserCode"] + ": " + this["UserDescription"];
            }
        }

        public long RecordID { get; private set; }

        public eMaintRecordState RecordState { get; set; }

        /// <summary>
        /// String access to any field by name. Names compare without case, so "roleid" and "RoleID"
        /// reach the same entry.
        /// </summary>
        public String this[string key]
        {
            get
            {
                // An unknown key returns an empty string instead of throwing. Every Save* builder
                // relies on this when a field was never loaded.
                if (dictionary.ContainsKey(key))
                    return dictionary[key];
                else
                    return "";
            }
            set
            {
                // The setter adds a missing key with an empty value first, so the assignment below
                // always finds the key.
                if (dictionary.ContainsKey(key) == false)
                    dictionary.Add(key, "");

                // Assigns only when the value differs. Nothing else hangs off the assignment.
                if (dictionary[key] != value)
                    dictionary[key] = value;
            }
        }

        /// <summary>
        /// Creates a fresh work-area object on every call, each bound to this instance so it reads
        /// and writes the same field map.
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(eMaintenanceWorkAreaType maintenanceWorkAreaType)
        {
            switch (maintenanceWorkAreaType)
            {
                case eMaintenanceWorkAreaType.UserLookUp:
                    return new UserProfileLookUp(this);

                case eMaintenanceWorkAreaType.UserOptions:
                    return new UserProfileOptions(this);

                case eMaintenanceWorkAreaType.UserAccessOptions:
                    return new UserProfileAccessOptions(this);

                case eMaintenanceWorkAreaType.UserAccessTools:
                    return new UserProfileAccessTools(this);

                case eMaintenanceWorkAreaType.UserAccessMaint:
                    return new UserProfileAccessMaint(this);

                case eMaintenanceWorkAreaType.UserFilePath:
                    return new UserFilePaths(this);

                case eMaintenanceWorkAreaType.UserNTAuth:
                    return new UserNTAuth(this);

                case eMaintenanceWorkAreaType.UserCPI:
                    return new UserProfileCPI(this);

                case eMaintenanceWorkAreaType.UserVOL:
                    return new UserProfileVOL(this);

                case eMaintenanceWorkAreaType.UserVHST:
                    return new UserProfileVHST(this);

                case eMaintenanceWorkAreaType.UserLOC:
                    return new UserProfileLOC(this);

                case eMaintenanceWorkAreaType.UserDEF:
                    return new UserProfileDEF(this);

                case eMaintenanceWorkAreaType.UserROI:
                    return new UserProfileROI(this);

                case eMaintenanceWorkAreaType.UserNACRS:
                    return new UserProfileNACRS(this);

                case eMaintenanceWorkAreaType.UserNACRS0:
                    return new UserProfileNACRS0(this);

                case eMaintenanceWorkAreaType.UserNACRS1:
                    return new UserProfileNACRS1(this);

                case eMaintenanceWorkAreaType.UserNACRS2:
                    return new UserProfileNACRS2(this);

                case eMaintenanceWorkAreaType.UserNACRS3:
                    return new UserProfileNACRS3(this);

                case eMaintenanceWorkAreaType.UserCCR:
                    return new UserProfileCCR(this);

                case eMaintenanceWorkAreaType.UserDAD:
                    return new UserProfileDAD(this);

                case eMaintenanceWorkAreaType.UserSDS:
                    return new UserProfileSDS(this);

                case eMaintenanceWorkAreaType.UserCJRR:
                    return new UserProfileCJRR(this);

                case eMaintenanceWorkAreaType.UserVALREFEN:
                    return new UserProfileVALREFEN(this);

                // The UserMDS value is answered with a UserProfileCCRS instance.
                case eMaintenanceWorkAreaType.UserMDS:
                    return new UserProfileCCRS(this);

                case eMaintenanceWorkAreaType.UserIRRS:
                    return new UserProfileIRRS(this);

                case eMaintenanceWorkAreaType.UserMHRS:
                    return new UserProfileMHRS(this);

                case eMaintenanceWorkAreaType.UserOCAN:
                    return new UserProfileOCAN(this);

                case eMaintenanceWorkAreaType.UserZENVAFEN:
                    return new UserProfileZENVAFEN(this);
            }

            // Any enum value not listed above falls through to null, so callers must handle a
            // missing work area.
            return null;
        }

        /// <summary>
        /// This overload ignores its argument and returns null in every case.
        /// </summary>
        public IMaintenanceWorkAreaType GetWorkAreaType(cMaintenanceWorkAreaTypeAttributes maintenanceWorkAreaTypeAttributes)
        {
            return null;
        }

        /// <summary>
        /// Resets the instance to an empty record. Fill and New both start with it, so no value or
        /// link selection carries over from a previous record.
        /// </summary>
        public void Clear()
        {
            dictionary.Clear();
            RecordID = 0;
            // Zeroes the backing field, but the BaseID getter maps anything at or below 0 to 1, so
            // reads after Clear give 1.
            BaseID = 0;
            OnUpdateRecordState(eMaintRecordState.Idle);

            RegionalLinks.ReSet();
            HospitalLinks.ReSet();

            // Empties the interchange values in slot 0 while keeping the grid column that the
            // constructor registered.
            MaintenanceMultipleList[0].ClearValues();
        }

        /// <summary>
        /// Starts a new record whose settings are copied from the record selectID. The new record
        /// takes a fresh key from GetNextLookUpKey, and is in the New state before the copy starts.
        /// </summary>
        public void New(long selectID)
        {
            Clear();
            RecordID = cDataAccess.GetInstance().GetNextLookUpKey();
            OnUpdateRecordState(eMaintRecordState.New);

            // Goes through the BaseID getter, so a selectID of 0 or less makes the template record
            // 1.
            BaseID = selectID;
            // A separate instance is used as the source so that its Fill, which starts with Clear,
            // cannot wipe this record's new RecordID and state.
            cUserProfileElements thisElements = new cUserProfileElements(CoreController);
            thisElements.Fill(BaseID);
            // Copies every template field except the identity, name, password, NT authentication
            // and description keys listed in DefaultElements. RoleID, region, hospital and
            // ModuleOperation keys carry over. The template's link selections are not copied here.
            thisElements.DefaultElements(this);
        }

        /// <summary>
        /// Loads record recordID from the database. Each Build step writes into the same
        /// case-insensitive map, so a key read by a later step replaces the value from an earlier
        /// step.
        /// </summary>
        public void Fill(long recordID)
        {
            Clear();

            RecordID = recordID;
            // The Read state is raised before any data is loaded, so UpdateRecordState handlers
            // run while the map is still empty.
            OnUpdateRecordState(eMaintRecordState.Read);

            BuildLookUp();
            BuildRegionLinks();
            BuildHospitalLinks();
            BuildInterchange();
            // Element rows come after the profile columns, so an element whose KeyCode matches a
            // profile column name replaces that column's value.
            BuildElements();
            BuildUserAuthentication();
            BuildModuleOperations();

            // BaseID becomes the role this user belongs to. Because of the BaseID getter, a RoleID
            // of 0 means later reads give 1.
            BaseID = cCommonMethods.ParseLong(this["RoleID"]);
        }

        /// <summary>
        /// Rewrites the whole record. Deletes for each table come first and inserts follow in the
        /// same batch, so the stored rows end up matching the in-memory state. Nothing reaches the
        /// database until ExecuteStatements runs at the end.
        /// </summary>
        public void Save()
        {
            ICommands commands = new cCommands();

            // The nine deletes cover the profile, links, interchange, elements, authentication and
            // module tables, plus, when RoleID is nonzero, the FLD_ field list and visit history
            // for this RecordID.
            commands.Include(DeleteLookUpTable());
            commands.Include(DeleteRegionTable());
            commands.Include(DeleteHospitalTable());
            commands.Include(DeleteInterchangeTable());
            commands.Include(DeleteElementValue());
            commands.Include(DeleteUserAuthenticateRecord());
            commands.Include(DeleteModuleOperations());
            commands.Include(DeleteUserFieldList());
            commands.Include(DeleteUserVisitHistory());

            // CheckUserDescription runs inside SaveLookUpTable, so a blank UserDescription is
            // filled in before it is written and before the element loop below reads the map.
            commands.Include(SaveLookUpTable());
            SaveRegionLinks(commands);
            SaveHospitalLinks(commands);
            SaveInterchangeList(commands);
            commands.Include(SaveUserAuthenticateRecord());
            // Returns null instead of a statement when RoleID parses to 0.
            commands.Include(SaveUserRoleChangeLink());

            // One USER_ModuleOperations row is inserted for each module ID listed here. Permission
            // keys loaded for any other AppID are deleted by DeleteModuleOperations and not
            // written back.
            commands.Include(SaveModuleOperations(eModuleID.CentralPatientIndex)); // 1
            commands.Include(SaveModuleOperations(eModuleID.ReleaseInformation)); // 2080000
            commands.Include(SaveModuleOperations(eModuleID.ChartDeficiency)); // 2070000
            commands.Include(SaveModuleOperations(eModuleID.ChartLocator)); // 2060000
            commands.Include(SaveModuleOperations(eModuleID.Volumes)); // 2040000
            commands.Include(SaveModuleOperations(eModuleID.VisitHistory)); // 2050000

            commands.Include(SaveModuleOperations(eModuleID.CurrentCCR)); // 10001
            commands.Include(SaveModuleOperations(eModuleID.CurrentDAD)); // 10000
            commands.Include(SaveModuleOperations(eModuleID.CurrentSDS)); // 20000
            commands.Include(SaveModuleOperations(eModuleID.CurrentNACRS0)); // 30003
            commands.Include(SaveModuleOperations(eModuleID.CurrentNACRS1)); // 30001
            commands.Include(SaveModuleOperations(eModuleID.CurrentNACRS2)); // 30002
            commands.Include(SaveModuleOperations(eModuleID.CurrentNACRS3)); // 30000

            commands.Include(SaveModuleOperations(eModuleID.CurrentCJRRH)); // 40000
            commands.Include(SaveModuleOperations(eModuleID.CurrentCJRRK)); // 50000

            commands.Include(SaveModuleOperations(eModuleID.CurrentVALREFEN_Admit)); // 100000
            commands.Include(SaveModuleOperations(eModuleID.CurrentVALREFEN_Interim)); // 100003
            commands.Include(SaveModuleOperations(eModuleID.CurrentVALREFEN_Disch)); // 100001
            commands.Include(SaveModuleOperations(eModuleID.CurrentVALREFEN_Post)); // 100004
            commands.Include(SaveModuleOperations(eModuleID.CurrentVALREFEN_Follow)); // 100002

            commands.Include(SaveModuleOperations(eModuleID.CurrentCCRS_0A)); // 200000
            commands.Include(SaveModuleOperations(eModuleID.CurrentCCRS_01)); // 200005
            commands.Include(SaveModuleOperations(eModuleID.CurrentCCRS_02)); // 200006
            commands.Include(SaveModuleOperations(eModuleID.CurrentCCRS_03)); // 200007
            commands.Include(SaveModuleOperations(eModuleID.CurrentCCRS_05)); // 200003
            commands.Include(SaveModuleOperations(eModuleID.CurrentCCRS_06)); // 200009
            commands.Include(SaveModuleOperations(eModuleID.CurrentCCRS_07)); // 200010
            commands.Include(SaveModuleOperations(eModuleID.CurrentCCRS_08)); // 200011
            commands.Include(SaveModuleOperations(eModuleID.CurrentCCRS_09)); // 200001
            commands.Include(SaveModuleOperations(eModuleID.CurrentCCRS_17)); // 200002

            commands.Include(SaveModuleOperations(eModuleID.CurrentIRRS_01)); // 700000
            commands.Include(SaveModuleOperations(eModuleID.CurrentIRRS_02)); // 700001

            commands.Include(SaveModuleOperations(eModuleID.CurrentIRRS_03)); // 700002
            commands.Include(SaveModuleOperations(eModuleID.CurrentIRRS_04)); // 700003

            commands.Include(SaveModuleOperations(eModuleID.CurrentIRRS_05)); // 700004
            commands.Include(SaveModuleOperations(eModuleID.CurrentIRRS_06)); // 700005

            commands.Include(SaveModuleOperations(eModuleID.CurrentIRRS_0R)); // 700015

            commands.Include(SaveModuleOperations(eModuleID.CurrentMHRSQ)); // 300003
            commands.Include(SaveModuleOperations(eModuleID.CurrentMHRSA)); // 300000
            commands.Include(SaveModuleOperations(eModuleID.CurrentMHRSS)); //300001
            commands.Include(SaveModuleOperations(eModuleID.CurrentMHRSD)); // 300004
            commands.Include(SaveModuleOperations(eModuleID.CurrentMHRSC)); // 300002

            commands.Include(SaveModuleOperations(eModuleID.CurrentOCAN_Full)); // 600002 ( FileInUse)
            commands.Include(SaveModuleOperations(eModuleID.CurrentOCAN_Self)); // 600001
            commands.Include(SaveModuleOperations(eModuleID.CurrentOCAN_Core)); // 600000

            commands.Include(SaveModuleOperations(eModuleID.CurrentZENVAFEN_Register)); // 400000

            // Added on every save, whatever changed.
            commands.Include(SaveCacheStatus());

            // Every map entry that is not a USER_Profile column, an authentication credential or a
            // ModuleOperation key is written as its own USER_Elements row.
            foreach (KeyValuePair<string, string> kvp in dictionary)
            {
                // The keys compare without case, as the dictionary holds them.
                switch (kvp.Key.ToUpperInvariant())
                {
                    case "RECORDID":
                        break;
                    case "REGIONID":
                        break;
                    case "LASTNAME":
                        break;
                    case "USERCODE":
                        break;
                    case "USERNAME":
                        break;
                    case "HOSPITALID":
                        break;
                    case "MIDDLENAME":
                        break;
                    case "ROLEID":
                        break;
                    case "ISADMIN":
                        break;
                    case "VALIDTO":
                        break;
                    case "CHARTPREFIX":
                        break;
                    case "CODERNUMBER":
                        break;
                    case "SENSITVITYLEVEL":
                        break;
                    case "USERDESCRIPTION":
                        break;
                    case "USERPASSWORDNEW":
                        break;
                    case "FIRSTNAME":
                        break;
                    case "VALIDFROM":
                        break;
                    case "VALIDATEDESCRIPTION":
                        break;
                    case "USERPASSWORD":
                        break;
                    case "INTERFACEOUT":
                        break;
                    default:
                        // "ModuleOperation" is 15 characters long, so shorter keys cannot carry
                        // the prefix, and the length test keeps Substring from throwing. For
                        // example "ModuleOperation10000Read" is skipped, while "FontSize" (8
                        // characters) is saved. This prefix test is case-sensitive, unlike the
                        // switch.
                        if (kvp.Key.Length < 15 || kvp.Key.Substring(0, 15) != "ModuleOperation")
                        {

                            commands.Include(SaveElementValue(kvp.Key, kvp.Value));
                        }
                        break;
                }
            }

            // True only for a role record (RoleID 0) that has no FLD_UsersFields rows yet. The
            // field list and visit history are then copied from BaseID.
            if (CheckUserFieldList() == true)
            {
                commands.Include(SaveUserFieldList());
                commands.Include(SaveUserVisitHistory());
            }

            // A RoleID of 0 marks this record as a role. The statements below act on every
            // USER_Profile row whose RoleID equals this RecordID.
            if (cCommonMethods.ParseLong(this["RoleID"]) == 0)
            {
                // Member link, element and permission rows are cleared first, so the copies below
                // do not pile up on top of old rows.
                commands.Include(DeleteRegionTableRole());
                commands.Include(DeleteHospitalTableRole());
                commands.Include(DeleteElementValueRole());
                commands.Include(DeleteModuleOperationsRole());

                // Pushes only IsAdmin, ChartPrefix and SensitvityLevel onto the member profiles.
                commands.Include(SaveLookUpTableRole());
                // These inserts join members to the role's own rows. The role's rows were
                // re-inserted earlier in this same batch, so members receive the settings being
                // saved now.
                commands.Include(SaveRegionLinksRole());
                commands.Include(SaveHospitalLinksRole());
                // Copies every role element except the per-user keys that DeleteElementValueRole
                // kept, so those keys stay single per member.
                commands.Include(SaveElementValuesRole());
                commands.Include(SaveModuleOperationsRole());
            }

            // All queued statements go out in one call.
            cDataAccess.GetInstance().ExecuteStatements(commands);
        }

        /// <summary>
        /// Grants access by the current user's AccessUserProfile level after upper-casing it. "F"
        /// grants in every case. "A" grants only a New check or an action on a record in the New
        /// state. Any other level is refused.
        /// </summary>
        public bool CheckAccess(eAccessCheck accessCheck)
        {
            string accessLevel = CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.AccessUserProfile).ToUpper();

            // For example, a level of "a" becomes "A" and passes this check.
            if (accessCheck == eAccessCheck.New)
                return accessLevel == "A" ? true : accessLevel == "F" ? true : false;

            // With level "A", an existing record that is being read or edited is refused, while a
            // record still in the New state is allowed.
            if (RecordState == eMaintRecordState.New && accessLevel == "A")
                return true;
            else if (RecordState != eMaintRecordState.New && accessLevel == "A")
                return false;
            else
                return accessLevel == "F" ? true : false;
        }

        public IQuerySearch GetQuerySearch()
        {
            return new cUserQuerySearch(CoreController);
        }

        public IQuerySearch GetQueryNew()
        {
            return new cUserQueryNew(CoreController);
        }

        /// <summary>
        /// Copies this record's region selection flags, one by one, into another link collection,
        /// matched by link RecordID.
        /// </summary>
        public void DefaultRegionProfile(cMaintenanceProfileLinks links)
        {
            foreach (cMaintenanceProfileLink lnk in RegionalLinks)
            {
                links[lnk.RecordID].IsSelected = lnk.IsSelected;
            }
        }

        /// <summary>
        /// Same copy as DefaultRegionProfile, for the hospital links.
        /// </summary>
        public void DefaultHospitalProfile(cMaintenanceProfileLinks links)
        {
            foreach (cMaintenanceProfileLink lnk in HospitalLinks)
            {
                links[lnk.RecordID].IsSelected = lnk.IsSelected;
            }
        }

        /// <summary>
        /// Writes this record's fields into elements, skipping the keys listed below. Keys that
        /// elements already holds are overwritten, and other keys in elements are left alone.
        /// </summary>
        public void DefaultElements(IMaintenanceElements elements)
        {
            foreach (KeyValuePair<string, string> kvp in dictionary)
            {
                // The keys compare without case, as the dictionary holds them.
                switch (kvp.Key.ToUpperInvariant())
                {
                    case "RECORDID":
                        break;
                    case "USERNAME":
                        break;
                    case "USERCODE":
                        break;
                    case "LASTNAME":
                        break;
                    case "ROLEID":
                        break;
                    case "USERPASSWORD":
                        break;
                    case "VALIDATECODE":
                        break;
                    case "INTERFACEOUT":
                        break;
                    case "USERPASSWORDNEW":
                        break;
                    case "USERDESCRIPTION":
                        break;
                    case "SKIPLOGINSCREEN":
                        break;
                    case "CODERNUMBER":
                        break;
                    case "NTAUTHPASS1":
                        break;
                    case "NTAUTHPASS2":
                        break;
                    case "NTAUTHPASS3":
                        break;
                    case "NTAUTHPASS4":
                        break;
                    case "NTAUTHPASS5":
                        break;
                    case "VALIDATEDESCRIPTION":
                        break;
                    case "FIRSTPASSWORDACCESS":
                        break;
                    case "VALIDFROM":
                        break;
                    case "FIRSTNAME":
                        break;
                    case "VALIDTO":
                        break;
                    case "NTAUTH1":
                        break;
                    case "NTAUTH2":
                        break;
                    case "NTAUTH3":
                        break;
                    case "NTAUTH4":
                        break;
                    case "NTAUTH5":
                        break;
                    case "MIDDLENAME":
                        break;
                    case "NTAUTHPASS1NEW":
                        break;
                    case "NTAUTHPASS2NEW":
                        break;
                    case "NTAUTHPASS3NEW":
                        break;
                    case "NTAUTHPASS4NEW":
                        break;
                    case "NTAUTHPASS5NEW":
                        break;
                    default:
                        // Reads through this indexer and writes through the target's indexer, so
                        // the target adds any key it lacks.
                        elements[kvp.Key] = this[kvp.Key];
                        break;
                }
            }
        }

        /// <summary>
        /// True when slot 0 holds no interchange codes, for example straight after Clear or after a
        /// record with no USER_Interchange rows is filled.
        /// </summary>
        public bool NeedsInterchangeIn()
        {
            if (MaintenanceMultipleList[0].Occurrences == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Does nothing. Nothing in this class raises MaintenanceTerminate.
        /// </summary>
        public void Terminate()
        {
        }

        #region Private Methods

        /// <summary>
        /// Source record for the New copy and for the field-list and visit-history copies. Zero or
        /// negative stored values read as 1. For example, New(0) takes the template from record 1.
        /// </summary>
        private long BaseID
        {
            get { return baseID <= 0 ? 1 : baseID; }
            set { baseID = value; }
        }

        /// <summary>
        /// Fills in UserDescription only when it is blank. It prefers "Last, First", falls back to
        /// whichever of the two names is present, and then to UserName. For example, LastName "X"
        /// with no FirstName gives "X".
        /// </summary>
        private void CheckUserDescription()
        {
            if (this["UserDescription"].Trim().Length > 0)
                return;

            StringBuilder s = new StringBuilder();

            // The comma is added only when both names are non-blank, so a single name never gets a
            // stray separator.
            if (this["LastName"].Trim().Length > 0)
            {
                s.Append(this["LastName"].Trim());
                if (this["FirstName"].Trim().Length > 0)
                    s.Append(", ");
            }

            s.Append(this["FirstName"].Trim());

            // Reached only when both names are blank. UserName may also be blank, in which case
            // the description stays empty.
            if (s.ToString().Trim().Length == 0)
                s.Append(this["UserName"].Trim());

            this["UserDescription"] = s.ToString();
        }

        /// <summary>
        /// Creates the one-column grid for interchange codes and puts it in slot 0. The other
        /// methods only ever use slot 0.
        /// </summary>
        private void SetUpInterchange()
        {
            cMaintenanceMultipleGridFields mmGridFields = new cMaintenanceMultipleGridFields(CoreController);
            mmGridFields.Include(new cMaintenanceMultipleGridField("InterchangeIn", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.InterchangeIn]));
            MaintenanceMultipleList.Include(0, mmGridFields);
        }

        /// <summary>
        /// Hands the USER_Profile row set to FillValuesByColumnName, called on this instance. The
        /// using block disposes the DataSet afterwards.
        /// </summary>
        private void BuildLookUp()
        {
            using (DataSet dataSet = GetLookUpDataSet())
            {
                this.FillValuesByColumnName(dataSet);
            }
        }

        /// <summary>
        /// Marks a region link as selected for each USER_RegionLink row of this record. Links
        /// without a row keep the state Clear gave them.
        /// </summary>
        private void BuildRegionLinks()
        {
            DataSet dataSet = GetRegionDataSet();

            using (dataSet)
            {
                // A using block over a null reference is legal in C#, and this check returns
                // before Tables is touched.
                if (dataSet == null)
                    return;

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    // Column index 1 is the second column that select * returns, which is where
                    // SaveRegionLink puts the RegionLink value.
                    RegionalLinks[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][1].ToString())].IsSelected = true;
                }
            }
        }

        private void BuildHospitalLinks()
        {
            DataSet dataSet = GetHospitalDataSet();

            using (dataSet)
            {
                if (dataSet == null)
                    return;

                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    HospitalLinks[cCommonMethods.ParseLong(dataSet.Tables[0].Rows[i][1].ToString())].IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds slot 0 from the USER_Interchange rows. Both the stored System value and the
        /// shown Display value come from column 1, the InterchangeCode column in
        /// SaveInterchangeValue.
        /// </summary>
        private void BuildInterchange()
        {
            // Clears slot 0 first so that repeated fills do not add the same codes twice.
            MaintenanceMultipleList[0].ClearValues();
            DataSet dataSet = GetInterchangeDataSet();

            using (dataSet)
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    // NewValue returns the index of the entry it adds. Both writes below go to
                    // that entry.
                    int newElement = MaintenanceMultipleList[0].NewValue();

                    MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[newElement][eMaintenanceMultipleGridFieldValue.System] = dataSet.Tables[0].Rows[i][1].ToString();
                    MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[newElement][eMaintenanceMultipleGridFieldValue.Display] = dataSet.Tables[0].Rows[i][1].ToString();
                }
            }
        }

        /// <summary>
        /// Turns each USER_Elements row into a map entry named by KeyCode, with KeyValue as its
        /// value.
        /// </summary>
        private void BuildElements()
        {
            DataSet dataSet = GetElementsDataSet();

            using (dataSet)
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    this[dataSet.Tables[0].Rows[i]["KeyCode"].ToString()] = dataSet.Tables[0].Rows[i]["KeyValue"].ToString();
                }
            }
        }

        /// <summary>
        /// Copies every column of the first USER_Authenticate row into the map, such as UserName
        /// and the password fields. That is where Save later reads them for
        /// SaveUserAuthenticateRecord.
        /// </summary>
        private void BuildUserAuthentication()
        {
            DataSet dataSet = GetUserAuthDataSet();

            using (dataSet)
            {
                for (int i = 0; i < dataSet.Tables[0].Columns.Count; i++)
                {
                    // RecordID is skipped, so the RecordID entry loaded from USER_Profile is kept.
                    if (dataSet.Tables[0].Columns[i].ColumnName != "RecordID")
                        this[dataSet.Tables[0].Columns[i].ColumnName] = dataSet.Tables[0].Rows[0][dataSet.Tables[0].Columns[i].ColumnName].ToString();
                }
            }
        }

        /// <summary>
        /// Flattens each permission row into keys built from "ModuleOperation", the AppID and the
        /// column name. SaveModuleOperations reads the same key pattern back.
        /// </summary>
        private void BuildModuleOperations()
        {
            DataSet dataSet = GetModuleOperationsDataSet();

            using (dataSet)
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    string sApp = dataSet.Tables[0].Rows[i]["AppID"].ToString();

                    // Every column is stored, AppID and RecordID included. For example, AppID
                    // 10000 with column Read gives the key "ModuleOperation10000Read".
                    for (int c = 0; c < dataSet.Tables[0].Columns.Count; c++)
                        this["ModuleOperation" + sApp + dataSet.Tables[0].Columns[c].ColumnName] = dataSet.Tables[0].Rows[i][dataSet.Tables[0].Columns[c].ColumnName].ToString();
                }
            }
        }

        /// <summary>
        /// Each of these Get*DataSet builders selects all columns of one USER_ table for the
        /// current RecordID. RecordID is a long, so it is appended as plain digits.
        /// </summary>
        private DataSet GetLookUpDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from ");
            sb.Append("USER_Profile  with(nolock)");
            sb.Append(" where RecordID = ");
            sb.Append(RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private DataSet GetRegionDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from ");
            sb.Append("USER_RegionLink with(nolock) "); 
            sb.Append(" where RecordID = ");
            sb.Append(RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private DataSet GetHospitalDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from ");
            sb.Append("USER_HospitalLink with(nolock) ");
            sb.Append(" where RecordID = ");
            sb.Append(RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private DataSet GetInterchangeDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from ");
            sb.Append("USER_Interchange with(nolock) ");
            sb.Append(" where RecordID = ");
            sb.Append(RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private DataSet GetElementsDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from ");
            sb.Append("USER_Elements with(nolock) ");
            sb.Append(" where RecordID = ");
            sb.Append(RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));

        }

        private DataSet GetUserAuthDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from ");
            sb.Append("USER_Authenticate with(nolock) ");
            sb.Append(" where RecordID = ");
            sb.Append(RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        private DataSet GetModuleOperationsDataSet()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from ");
            sb.Append("dbo.USER_ModuleOperations with(nolock) ");
            sb.Append(" where RecordID = ");
            sb.Append(RecordID);
            return cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));
        }

        /// <summary>
        /// This and the other plain Delete* builders remove this RecordID's rows from one table
        /// before the matching insert in the same batch.
        /// </summary>
        private ICommand DeleteLookUpTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete USER_Profile");
            sb.Append(" where RecordID = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Builds the single USER_Profile insert. Ids go in as parsed longs, text goes through
        /// FormatVarchar, and the two validity dates are first passed through FormatDateDataType.
        /// </summary>
        private ICommand SaveLookUpTable()
        {
            // Must run before the values are read, so that the generated description is the one
            // inserted.
            CheckUserDescription();

            StringBuilder sb = new StringBuilder();
            sb.Append("insert into ");
            sb.Append("[USER_Profile] ");
            sb.Append("([RecordID],[RegionID],[HospitalID],[RoleID],[IsAdmin],[ChartPrefix],[SensitvityLevel],");
            sb.Append("[LastName],[MiddleName],[FirstName],[UserCode],[CoderNumber],[UserDescription],[ValidateDescription],[ValidFrom],[ValidTo],");
            sb.Append("[InterfaceOut]) ");
            sb.Append(" values")
                .Append(" ( ")
                .Append(RecordID).Append(",")
                .Append(cCommonMethods.ParseLong(this["RegionID"])).Append(",")
                .Append(cCommonMethods.ParseLong(this["HospitalID"])).Append(",")
                .Append(cCommonMethods.ParseLong(this["RoleID"])).Append(",")
                .Append(cCommonMethods.FormatVarchar(this["IsAdmin"])).Append(",")
                .Append(cCommonMethods.FormatVarchar(this["ChartPrefix"])).Append(",")
                .Append(cCommonMethods.FormatVarchar(this["SensitvityLevel"])).Append(",")
                .Append(cCommonMethods.FormatVarchar(this["LastName"])).Append(",")
                .Append(cCommonMethods.FormatVarchar(this["MiddleName"])).Append(",")
                .Append(cCommonMethods.FormatVarchar(this["FirstName"])).Append(",")
                .Append(cCommonMethods.FormatVarchar(this["UserCode"])).Append(",")
                .Append(cCommonMethods.FormatVarchar(this["CoderNumber"])).Append(",")
                .Append(cCommonMethods.FormatVarchar(this["UserDescription"])).Append(",")
                .Append(cCommonMethods.FormatVarchar(this["ValidateDescription"])).Append(",")
                .Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(this["ValidFrom"]))).Append(",")
                .Append(cCommonMethods.FormatVarchar(cCommonMethods.FormatDateDataType(this["ValidTo"]))).Append(",")
                .Append(cCommonMethods.FormatVarchar(this["InterfaceOut"]))
                .Append(")");

            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }


        /// <summary>
        /// Updates the member profiles of this role, meaning rows whose RoleID equals this
        /// RecordID, with the role's three access fields.
        /// </summary>
        private ICommand SaveLookUpTableRole()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("update ");
            sb.Append("[USER_Profile] set ")
                .Append("[IsAdmin] = ").Append(cCommonMethods.FormatVarchar(this["IsAdmin"]))
                .Append(",[ChartPrefix] = ").Append(cCommonMethods.FormatVarchar(this["ChartPrefix"]))
                .Append(",[SensitvityLevel] = ").Append(cCommonMethods.FormatVarchar(this["SensitvityLevel"]))
                .Append("where [RoleID] = ").Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand DeleteRegionTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete USER_RegionLink");
            sb.Append(" where [RecordID] = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Removes the region links of every profile whose RoleID is this RecordID. It runs only in
        /// Save's role branch.
        /// </summary>
        private ICommand DeleteRegionTableRole()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete USER_RegionLink where RecordID in (");
            sb.Append("select RecordID from USER_Profile where RoleID = ");
            sb.Append(RecordID).Append(") ");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }


        private ICommand DeleteHospitalTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete USER_HospitalLink");
            sb.Append(" where [RecordID] = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand DeleteHospitalTableRole()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete USER_HospitalLink where RecordID in (");
            sb.Append("select RecordID from USER_Profile where RoleID = ");
            sb.Append(RecordID).Append(") ");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand DeleteInterchangeTable()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete USER_Interchange");
            sb.Append(" where [RecordID] = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Adds one insert per selected region link. Links that are not selected get no row, and
        /// the earlier delete removes their old rows.
        /// </summary>
        private void SaveRegionLinks(ICommands commands)
        {
            foreach (cMaintenanceProfileLink lnk in RegionalLinks)
            {
                if (lnk.IsSelected)
                    commands.Include(SaveRegionLink(lnk.RecordID));
            }
        }

        /// <summary>
        /// Writes one USER_RegionLink row that pairs this RecordID with linkID.
        /// </summary>
        private ICommand SaveRegionLink(long linkID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into USER_RegionLink ")
                .Append("([RecordID],[RegionLink]) ")
                .Append("values (")
                .Append(RecordID).Append(",")
                .Append(linkID)
                .Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Gives each member profile a copy of every region link stored under the role's RecordID.
        /// </summary>
        private ICommand SaveRegionLinksRole()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into USER_RegionLink ");
            sb.Append("([RecordID],[RegionLink]) ");
            sb.Append("select p.RecordID, l.RegionLink from ");
            sb.Append("USER_Profile p inner join USER_RegionLink l on p.RoleID = l.RecordID ");
            sb.Append("where RoleID = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }


        private void SaveHospitalLinks(ICommands commands)
        {
            foreach (cMaintenanceProfileLink lnk in HospitalLinks)
            {
                if (lnk.IsSelected)
                    commands.Include(SaveHospitalLink(lnk.RecordID));
            }
        }

        private ICommand SaveHospitalLink(long linkID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into USER_HospitalLink (");
            sb.Append("[RecordID],[HospitalLink]");
            sb.Append(") values (");
            sb.Append(RecordID).Append(",");
            sb.Append(linkID);
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand SaveHospitalLinksRole()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into USER_HospitalLink ");
            sb.Append("([RecordID],[HospitalLink]) ");
            sb.Append("select p.RecordID, l.HospitalLink from ");
            sb.Append("USER_Profile p inner join USER_HospitalLink l on p.RoleID = l.RecordID ");
            sb.Append("where RoleID = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Adds one insert per interchange code in slot 0, reading entries 1 through Occurrences.
        /// When Occurrences is 0, nothing is added.
        /// </summary>
        private void SaveInterchangeList(ICommands commands)
        {
            for (int i = 1; i <= MaintenanceMultipleList[0].Occurrences; i++)
            {
                string value = MaintenanceMultipleList[0]["InterchangeIn"].MaintenanceMultipleGridFieldValues[i][eMaintenanceMultipleGridFieldValue.System];
                commands.Include(SaveInterchangeValue(value));
            }
        }

        /// <summary>
        /// Writes one USER_Interchange row for this RecordID. The code value goes through
        /// FormatVarchar.
        /// </summary>
        private ICommand SaveInterchangeValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into USER_Interchange (");
            sb.Append("[RecordID], [InterchangeCode]");
            sb.Append(") values ( ");
            sb.Append(RecordID).Append(",");
            sb.Append(cCommonMethods.FormatVarchar(value));
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }


        private ICommand DeleteElementValue()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete USER_Elements");
            sb.Append(" where [RecordID] = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Deletes member element rows whose KeyCode is not in the per-user list. Members keep
        /// their own FontSize, login and NT authentication settings.
        /// </summary>
        private ICommand DeleteElementValueRole()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" delete e from USER_Elements e inner join USER_Profile p on e.RecordID = p.RecordID where KeyCode not in ( ");
            sb.Append(" 'FirstPasswordAccess',");
            sb.Append(" 'FontSize',");
            sb.Append(" 'SkipLoginScreen',");
            sb.Append(" 'NTAuth1', 'NTAuth2', 'NTAuth3', 'NTAuth4', 'NTAuth5',");
            sb.Append(" 'NTAuthPass1', 'NTAuthPass2', 'NTAuthPass3', 'NTAuthPass4', 'NTAuthPass5' ");
            sb.Append(" , 'NTAuthPass1New', 'NTAuthPass2New', 'NTAuthPass3New', 'NTAuthPass4New', 'NTAuthPass5New' ");
            sb.Append(" ) and p.RoleID = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Writes one key/value pair as a USER_Elements row. Both the key and the value go through
        /// FormatVarchar.
        /// </summary>
        private ICommand SaveElementValue(string key, string value)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into USER_Elements (");
            sb.Append("[RecordID], [KeyCode], [KeyValue]");
            sb.Append(") values (");
            sb.Append(RecordID).Append(",");
            sb.Append(cCommonMethods.FormatVarchar(key)).Append(",");
            sb.Append(cCommonMethods.FormatVarchar(value));
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }
        /// <summary>
        /// Gives each member a copy of the role's element rows except the per-user keys. This
        /// mirrors the exclusion list in DeleteElementValueRole, so member keys are neither lost
        /// nor duplicated.
        /// </summary>
        private ICommand SaveElementValuesRole()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into USER_Elements ");
            sb.Append("([RecordID], [KeyCode], [KeyValue]) ");
            sb.Append("select p.RecordID, l.KeyCode, l.KeyValue from ");
            sb.Append("USER_Profile p inner join USER_Elements l on p.RoleID = l.RecordID ");
            sb.Append(" where KeyCode not in ( ");
            sb.Append(" 'FirstPasswordAccess',");
            sb.Append(" 'FontSize',");
            sb.Append(" 'SkipLoginScreen',");
            sb.Append(" 'NTAuth1', 'NTAuth2', 'NTAuth3', 'NTAuth4', 'NTAuth5',");
            sb.Append(" 'NTAuthPass1', 'NTAuthPass2', 'NTAuthPass3', 'NTAuthPass4', 'NTAuthPass5' ");
            sb.Append(" , 'NTAuthPass1New', 'NTAuthPass2New', 'NTAuthPass3New', 'NTAuthPass4New', 'NTAuthPass5New' ");
            sb.Append(" ) and p.RoleID = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }


        private ICommand DeleteUserAuthenticateRecord()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete USER_Authenticate");
            sb.Append(" where [RecordID] = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Re-inserts the authentication row from the UserName and password map fields. The attempt
        /// count, change-days and expiry columns are set to fixed literal values on every save.
        /// </summary>
        private ICommand SaveUserAuthenticateRecord()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into dbo.USER_Authenticate (");
            sb.Append("[RecordID],[UserName], [UserPassword],[UserPasswordNew],[PasswordAttempt],[PasswordChangeDays],[PasswordExpiryDate]) ");
            sb.Append("values ( ");
            sb.Append(RecordID).Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["UserName"])).Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["UserPassword"])).Append(",");
            sb.Append(cCommonMethods.FormatVarchar(this["UserPasswordNew"]));
            sb.Append(", 0, 0, '2099-04-01 00:00:00.000')");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        private ICommand DeleteModuleOperations()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete dbo.USER_ModuleOperations");
            sb.Append(" where RecordID = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Removes permission rows of every profile whose RoleID is this RecordID, ready for
        /// SaveModuleOperationsRole.
        /// </summary>
        private ICommand DeleteModuleOperationsRole()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("delete USER_ModuleOperations where RecordID in (");
            sb.Append("select RecordID from USER_Profile where RoleID = ");
            sb.Append(RecordID).Append(") ");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Builds one permission row for a module. Its eight flags come from the keys written by
        /// BuildModuleOperations. A key that was never loaded reads as an empty string, and that is
        /// what ParseLong receives.
        /// </summary>
        private ICommand SaveModuleOperations(eModuleID moduleID)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into [USER_ModuleOperations] (");
            sb.Append("[RecordID],[AppID],[Read],[New],[Edit],[Delete],[Purge],[Print],[Submit],[Correct]) values (");
            sb.Append(RecordID).Append(",");
            // The enum's integer value is the AppID stored in the row and used in the key names.
            sb.Append(cCommonMethods.ParseLong(((int)moduleID).ToString())).Append(",");
            sb.Append(cCommonMethods.ParseLong(this["ModuleOperation" + ((int)moduleID).ToString() + "Read"])).Append(",");
            sb.Append(cCommonMethods.ParseLong(this["ModuleOperation" + ((int)moduleID).ToString() + "New"])).Append(",");
            sb.Append(cCommonMethods.ParseLong(this["ModuleOperation" + ((int)moduleID).ToString() + "Edit"])).Append(",");
            sb.Append(cCommonMethods.ParseLong(this["ModuleOperation" + ((int)moduleID).ToString() + "Delete"])).Append(",");
            sb.Append(cCommonMethods.ParseLong(this["ModuleOperation" + ((int)moduleID).ToString() + "Purge"])).Append(",");
            sb.Append(cCommonMethods.ParseLong(this["ModuleOperation" + ((int)moduleID).ToString() + "Print"])).Append(",");
            sb.Append(cCommonMethods.ParseLong(this["ModuleOperation" + ((int)moduleID).ToString() + "Submit"])).Append(",");
            sb.Append(cCommonMethods.ParseLong(this["ModuleOperation" + ((int)moduleID).ToString() + "Correct"]));
            sb.Append(")");
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Gives each member a copy of every permission row stored under the role's RecordID.
        /// </summary>
        private ICommand SaveModuleOperationsRole()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("insert into [USER_ModuleOperations] ");
            sb.Append("([RecordID],[AppID],[Read],[New],[Edit],[Delete],[Purge],[Print],[Submit],[Correct]) ");
            sb.Append("select p.RecordID, l.AppID, l.[Read], l.[New], l.[Edit], l.[Delete], l.[Purge], l.[Print], l.[Submit], l.[Correct] ");
            sb.Append("from USER_Profile p inner join USER_ModuleOperations l on p.RoleID = l.RecordID ");
            sb.Append("where RoleID = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// When this record has a nonzero RoleID, every profile whose RoleID was this RecordID is
        /// moved to that RoleID.
        /// </summary>
        private ICommand SaveUserRoleChangeLink()
        {
            if (cCommonMethods.ParseLong(this["RoleID"]) == 0)
                return null;

            StringBuilder sb = new StringBuilder();
            sb.Append(" update [USER_Profile] set [RoleID] = ");
            sb.Append(cCommonMethods.ParseLong(this["RoleID"]));
            sb.Append(" where [RoleID] = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Produces a statement only when RoleID is nonzero, and otherwise returns null. This is
        /// the reverse of CheckUserFieldList, which only allows the copy when RoleID is 0 or less.
        /// </summary>
        private ICommand DeleteUserFieldList()
        {
            if (cCommonMethods.ParseLong(this["RoleID"]) == 0)
                return null;

            StringBuilder sb = new StringBuilder();
            sb.Append("delete FLD_UsersFields");
            sb.Append(" where [UserID] = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Same RoleID rule as DeleteUserFieldList, for FLD_VisitHistory.
        /// </summary>
        private ICommand DeleteUserVisitHistory()
        {
            if (cCommonMethods.ParseLong(this["RoleID"]) == 0)
                return null;

            StringBuilder sb = new StringBuilder();
            sb.Append("delete FLD_VisitHistory");
            sb.Append(" where [UserID] = ");
            sb.Append(RecordID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Queries the database while Save is still building its batch, so it sees rows as they
        /// were before this save.
        /// </summary>
        private bool CheckUserFieldList()
        {
            if (cCommonMethods.ParseLong(this["RoleID"]) > 0)
                return false;

            StringBuilder sb = new StringBuilder();
            sb.Append("select distinct UserID from ");
            sb.Append("FLD_UsersFields where UserID = ");
            sb.Append(RecordID);
            DataSet dataSet = cDataAccess.GetInstance().RetrieveStatement(new cCommand(eCommandType.TextStatement, sb.ToString(), ""));

            using (dataSet)
            {
                // A null result counts the same as an empty one, which allows the copy.
                if (dataSet == null || dataSet.Tables[0].Rows.Count == 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Copies every FLD_UsersFields row of the BaseID user to this RecordID, changing only
        /// UserID.
        /// </summary>
        private ICommand SaveUserFieldList()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" insert into FLD_UsersFields ([AppID],[UserID],[FieldID],[GroupID],[SortOrder],[UserHeader],[UserNote],[FieldStatus],[FieldEnabled],[FieldVisible],[DefaultField],[DefaultValue],[InheritValue],[SearchField],[RecordInfoField]) select AppID,");
            sb.Append(RecordID);
            sb.Append(",[FieldID],[GroupID],[SortOrder],[UserHeader],[UserNote],[FieldStatus],[FieldEnabled],[FieldVisible],[DefaultField],[DefaultValue],[InheritValue],[SearchField],[RecordInfoField] ");
            sb.Append("from FLD_UsersFields where UserID = ");
            // BaseID reads as 1 when its stored value is 0 or less, so a record with no source
            // copies from user 1.
            sb.Append(BaseID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Copies the BaseID user's visit-history column layout to this RecordID.
        /// </summary>
        private ICommand SaveUserVisitHistory()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" insert into FLD_VisitHistory (UserID, ListType, VisitColumnID, Header, SortOrder) select ");
            sb.Append(RecordID);
            sb.Append(", ListType, VisitColumnID, Header, SortOrder from FLD_VisitHistory where UserID = ");
            sb.Append(BaseID);
            return new cCommand(eCommandType.TextStatement, sb.ToString(), "");
        }

        /// <summary>
        /// Marks the CacheType 1 rows of W3_CacheStatus as dirty. The statement has no RecordID in
        /// it.
        /// </summary>
        private ICommand SaveCacheStatus()
        {
            return new cCommand(eCommandType.TextStatement, "update W3_CacheStatus set [IsDirty] = 1 where CacheType = 1", "");
        }

        /// <summary>
        /// RecordState is set before the event is raised, so handlers that read it see the new
        /// state.
        /// </summary>
        protected void OnUpdateRecordState(eMaintRecordState recordState)
        {
            RecordState = recordState;

            if (UpdateRecordState!= null)
                UpdateRecordState(recordState);
        }

        /// <summary>
        /// Raises MaintenanceTerminate only when a handler is attached.
        /// </summary>
        private void OnMaintenanceTerminate()
        {
            if (MaintenanceTerminate != null)
                MaintenanceTerminate();
        }

        #endregion
    }
}
