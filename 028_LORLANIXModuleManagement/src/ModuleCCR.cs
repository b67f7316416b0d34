using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using System;
using System.Linq;
using System.Text;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Functions and Methods for DAD Module.
    /// </summary>
    internal class ModuleCCR : cModule
    {
        #region Fields

        /// <summary>
        /// This class represents customer screen..
        /// </summary>
        private GALNEVIK_CustomerScreen customerScreen;

        #endregion
        #region Constructors 

        /// <summary>
        /// Initializes an instance of the <see cref="ModuleCCR"/> class.
        /// </summary>
        /// <param name="userID">The user ID.</param>
        /// <param name="coreController">The core controller.</param>
        /// <param name="moduleElement">The module element.</param>
        /// <param name="moduleDataAccess">The module data access.</param>
        /// <param name="moduleTrigger">The module trigger.</param>
        /// <param name="moduleGrouper">The module grouper.</param>
        internal ModuleCCR(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new DAD_RuleSetFactory())
        {
            // Marks the patient field FK10020 as the module's title field for every instance.
            Fields["FK10020"].FieldDetail.ModuleTitleField = 1;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Get VerifyType including VerifyTypeSystem and VerifyTypeEMT.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                cVerifyType VT = new cVerifyType(eVerifyType.Pass, eVerifyType.Pass);
                // A cleared record has no stored verify codes to read, so it reports Auto for both
                // system and EMT.
                if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                {
                    return VT;
                }

                // Any code other than auto or batch, including an empty value, aborts the system
                // verify.
                switch (Fields["FK12602"].FieldElements[1][eFieldValueKey.System])
                {
                    // auto
                    case "2061":
                        VT.VerifyTypeSystem = eVerifyType.Pass;
                        break;

                    // batch
                    case "2062":
                        VT.VerifyTypeSystem = eVerifyType.Idle;
                        break;

                    // others
                    default:
                        VT.VerifyTypeSystem = eVerifyType.Error;
                        break;
                }

                // The auto and auto-reject EMT codes both read back as Auto, so reading a stored
                // auto-reject does not give back AutoReject.
                switch (Fields["FK12608"].FieldElements[1][eFieldValueKey.System])
                {
                    // auto
                    case "2176":
                    // auto reject
                    case "2179":
                        VT.VerifyTypeEMT = eVerifyType.Pass;
                        break;

                    // batch
                    case "2177":
                        VT.VerifyTypeEMT = eVerifyType.Idle;
                        break;

                    // others
                    default:
                        VT.VerifyTypeEMT = eVerifyType.Error;
                        break;
                }

                return VT;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills this module element in.
        /// </summary>
        public override void Fill()
        {
            base.Fill();
        }

        /// <summary>
        /// This event will be fired after FillModule using in user action only.
        /// </summary>
        /// <returns>The return value is a IOperationElement type object.</returns>
        public override IOperationElement PostFill()
        {
            // Stores the profile flag as "1" or "0" on every fill, so it follows the loaded record
            // and not what was last saved.
            Fields["FK19997"].FieldElements[1][eFieldValueKey.System] = Convert.ToInt32(ModuleElement.IsProfile).ToString();
            cOperationElement Operation = new cOperationElement()
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat), this),
                [eOperationElement.IsFileCreate] = CheckFileCreate(),
            };

            // The base results are imported after the lock-date and file-create checks are set.
            Operation.Import(base.PostFill());

            //Custom Screen
            BuildCustomScreen_GALNEVIK();
            cDefaultCoderNumber.Execute(this, "FK10019");
            SetInputFields();
            DefaultVolume();

            cCommonMethods.AutoFillProject12DAD(this);
            return Operation;
        }

        /// <summary>
        /// Pre Fill Custom screen
        /// </summary>
        /// <remarks>
        /// Jira No.EPR-1215
        /// </remarks>
        private void BuildCustomScreen_GALNEVIK()
        {
            // The screen is built only for GALNEVIK and only while FK12802 is shown; otherwise
            // customerScreen keeps its old value.
            if (ModuleOwner == eModuleOwner.GALNEVIK && Fields["FK12802"].FieldDetail.FieldVisible == eFieldVisible.VISIBLE)
            {
                customerScreen = new GALNEVIK_CustomerScreen(this);
                // Each count field is set only if its list is present; when a list is null the
                // stored count is kept. For example, three admitting areas give "3".
                if (customerScreen.AdmittingArea != null) { Fields["FK12802"].FieldElements[1][eFieldValueKey.System] = customerScreen.AdmittingArea.Count().ToString(); }
                if (customerScreen.NursingArea != null) { Fields["FK12803"].FieldElements[1][eFieldValueKey.System] = customerScreen.NursingArea.Count().ToString(); }
                if (customerScreen.ORProcedure != null) { Fields["FK12807"].FieldElements[1][eFieldValueKey.System] = customerScreen.ORProcedure.Count().ToString(); }
            }
        }

        /// <summary>
        /// This event will be fired before new method allowing developer to change the default values and
        /// making module containing enough data to satisfy valid visit that will be saved automatically and completion status
        /// to indicate this module should be directly used.
        /// </summary>
        /// <returns>The return value is a IOperationElement type object.</returns>
        public override IOperationElement PreNew()
        {
            cOperationElement Operation = new cOperationElement()
            {
                [eOperationElement.NeedDefaultChart] = !ModuleElement.IsProfile
            };

            Operation.Import(base.PreNew());
            return Operation;
        }

        /// <summary>
        /// This event will be fired after new method allowing developer to change the default values and the module's
        /// status. The module will be displayed directly to users after this event and coder will be able to change the 
        /// values as they want.
        /// </summary>
        /// <param name="parentID">ID of the parent visit. -1 if labeled as no valid visit exists.</param>
        /// <param name="linkID">The ID of the matched patient.</param>
        /// <param name="enctrID">The ID of the matched encounter.</param>
        /// <returns>The return value is a IOperationElement type object.</returns>
        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            Fields["FK19997"].FieldElements[1][eFieldValueKey.System] = Convert.ToInt32(ModuleElement.IsProfile).ToString();
            // Fixed starting codes for a new record. FK12602 and FK12608 start at codes that
            // VerifyType reads as Abort until a verify sets them.
            Fields["FK10002"].FieldElements[1][eFieldValueKey.System] = "10000";
            Fields["FK10003"].FieldElements[1][eFieldValueKey.System] = "10001";
            Fields["FK12606"].FieldElements[1][eFieldValueKey.System] = "0";
            Fields["FK12605"].FieldElements[1][eFieldValueKey.System] = "2091";
            Fields["FK12604"].FieldElements[1][eFieldValueKey.System] = "2081";
            Fields["FK12603"].FieldElements[1][eFieldValueKey.System] = "2074";
            Fields["FK12602"].FieldElements[1][eFieldValueKey.System] = "2064";
            Fields["FK12608"].FieldElements[1][eFieldValueKey.System] = "2180";
            // This module is designed to support Complete status, EMT.
            cDefaultChartDAD.Execute(this, parentID);
            cDefaultCoderNumber.Execute(this, "FK10019");
            DefaultVolume();
            SetInputFields();

            // The base PostNew runs last, after all the defaults above are set.
            return base.PostNew(parentID, linkID, enctrID);
        }

        /// <summary>
        /// This event will be fired before edit method allowing pre-fix status and fields.
        /// </summary>
        /// <returns>The return value is a IOperationElement type object.</returns>
        public override IOperationElement PreEdit()
        {
            cOperationElement Operation = new cOperationElement()
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat), this)
            };

            Operation.Import(base.PreEdit());
            return Operation;
        }

        /// <summary>
        /// This event will be fired before save method allowing pre-fix complete status to ensure data integraty.
        /// </summary>
        /// <returns>The return value is a IOperationElement type object.</returns>
        public override IOperationElement PreSave()
        {
            // File correction is set before the operation checks below run, so
            // CheckFileCorrectPrompt and the base pre-save see FK12605 already changed. Batch
            // verify skips this step.
            if (!IsBatchVerify && CheckFileCorrectAuto())
            {
                SetFileCorrection();
            }

            cOperationElement Operation = new cOperationElement()
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat), this),
                [eOperationElement.WarnDuplicateRecord] = CheckDuplicate(),
                [eOperationElement.IsCompletePrompt] = CheckCompletePrompt(),
                [eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt()
            };

            Operation.Import(base.PreSave());
            return Operation;
        }

        /// <summary>
        /// This event will be fired after saved method allowing post-fix module record for editing/addiing associated information,
        /// i.e. add relationship among modules.
        /// </summary>
        /// <returns>The return value is a IOperationElement type object.</returns>
        public override IOperationElement PostSave()
        {
            // Runs right after the save so the stored procedure reads the record as it now is in
            // the database; the record key is sent as an Int32 parameter.
            ICommand cmd = new cCommand(eCommandType.StoredProcedure, "DAD_ReplicateIntervention", "");
            cmd.Parameters.Include(new cParameter("@RecordID", System.Data.ParameterDirection.Input, System.Data.DbType.Int32, 0, ModuleDataAccess.RecordKey.ToString()));
            cDataAccess.GetInstance().ExecuteStatement(cmd);
            cOperationElement Operation = new cOperationElement();

            // Records searched before this date always pass "0" as the registry-link profile
            // value, so only records on or after it use the profile setting.
            if (ModuleElement.RecordElement.SearchDate < DateTime.Parse("2018-04-01"))
            {
                Operation[eOperationElement.LaunchCJRR] = cCheckCJRRLink.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile, "0", ModuleDataAccess.RecordKey, 0);
            }
            else
            {
                Operation[eOperationElement.LaunchCJRR] = cCheckCJRRLink.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile, CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ShowCompleteCJRR), ModuleDataAccess.RecordKey, 0);
            }

            Operation.Import(base.PostSave());

            // The custom screen exists only if PostFill built it or SetCustomScreen set it, so
            // records that never met those conditions skip this save.
            if (customerScreen != null)
            {
                customerScreen.Save();
            }

            // Runs last, after the base save and the custom screen save, so it reads the saved
            // FK10021 value.
            UpdateDeficiencyVolume();
            return Operation;
        }

        /// <summary>
        /// This event will be fired before delete method allowing pre-fix status for deleted module.
        /// </summary>
        /// <returns>The return value is a IOperationElement type object.</returns>
        public override IOperationElement PreDelete()
        {
            cOperationElement Operation = new cOperationElement();
            Operation[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat), this);

            // When a file-creation record is deleted, it is marked as a file correction and the
            // user is asked to save.
            if (CheckFileCorrectDelete())
            {
                SetFileCorrection();
                Operation[eOperationElement.IsCompletePrompt] = true;
            }

            Operation.Import(base.PreDelete());
            return Operation;
        }

        /// <summary>
        /// Execute Purge.
        /// </summary>
        public override void Purge()
        {
            cPurgeDAD.Execute(ModuleDataAccess.RecordKey);
        }

        /// <summary>
        /// Runs the base pre-verify operations.
        /// </summary>
        /// <returns>An instance class inherited from the IOperationElement.</returns>
        public override IOperationElement PreVerify()
        {
            cOperationElement operation = new cOperationElement();

            operation.Import(base.PreVerify());
            return operation;
        }

        /// <summary>
        /// This event will be fired before verify method allowing apply sub rule correction.
        /// </summary>
        /// <param name="verifyLevel">Current level of EMT and its combination.</param>
        /// <param name="editLibrary">Current edit library of EMT.</param>
        /// <returns>The return value is a IVerifyType type object.</returns>
        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(Messages, verifyLevel, editLibrary, true);
        }

        /// <summary>
        /// This event will be fired before verify method allowing apply sub rule correction.
        /// </summary>
        /// <param name="messages">The user messages.</param>
        /// <param name="verifyLevel">Current level of EMT and its combination.</param>
        /// <param name="editLibrary">Current edit library of EMT.</param>
        /// <returns>The return value is a IVerifyType type object.</returns>
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        /// <summary>
        /// This event will be fired before verify method allowing apply sub rule correction.
        /// </summary>
        /// <param name="messages">The user messages.</param>
        /// <param name="verifyLevel">Current level of EMT and its combination.</param>
        /// <param name="editLibrary">Current edit library of EMT.</param>
        /// <param name="allowDisableClear">The value whether allow disable clear</param>
        /// <returns>The return value is a IVerifyType type object.</returns>
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            // The base verify runs first; the fields are then set from its result, so VerifyType
            // read later shows this run.
            IVerifyType VT = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

            // System and custom results are written back on their own, so a verify that runs only
            // one library leaves the other field as it was.
            if (editLibrary == eEditLibrary.Both || editLibrary == eEditLibrary.System)
            {
                SetSystemVerify(VT.VerifyTypeSystem);
            }

            if (editLibrary == eEditLibrary.Custom || editLibrary == eEditLibrary.Both)
            {
                SetCustomVerify(VT.VerifyTypeEMT);
            }

            return VT;
        }

        /// <summary>
        /// Save the data to [CN_Chart] Table.
        /// </summary>
        public override void SaveChartDefaultValue()
        {
            cSaveChartDAD.Execute(this);
        }

        /// <summary>
        /// Set Module Complete Status.
        /// </summary>
        public override void SetComplete()
        {
            Fields["FK12603"].FieldElements[1][eFieldValueKey.System] = "2071";

            // Completion date and time are set together, and only when FK10029 does not hold a
            // valid date, so an earlier completion is kept.
            if (!cCommonMethods.IsDate(Fields["FK10029"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK10029"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK10030"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        /// <summary>
        /// Set this module as file correction.
        /// </summary>
        public override void SetFileCorrection()
        {
            if (CheckFileCreate())
            {
                // Only records whose FK12604 holds the file-create code become a file correction;
                // otherwise this does nothing.
                Fields["FK12605"].FieldElements[1][eFieldValueKey.System] = "2092";
            }
        }

        /// <summary>
        /// Get customScreen
        /// </summary>
        /// <returns>An instance class of GALNEVIK_CustomerScreen class.</returns>
        public override object GetCustomScreen()
        {
            return customerScreen;
        }

        /// <summary>
        /// Set customScreen
        /// </summary>
        /// <param name="screen">An instance class of GALNEVIK_CustomerScreen class.</param>
        public override void SetCustomScreen(object screen)
        {
            // The cast throws if the object is not a GALNEVIK_CustomerScreen; null is accepted and
            // turns off the custom screen save.
            customerScreen = (GALNEVIK_CustomerScreen)screen;
        }

        /// <summary>
        /// Set Clinical Review Date and time for GALNEVIK Admin[Clinical Review-Communication-Tab] if it is empty
        /// </summary>
        private void SetInputFields()
        {
            if (ModuleOwner == eModuleOwner.GALNEVIK)
            {
                // Review date, time and user are filled together, and only when the date is not a
                // valid date, so an entered review is never overwritten.
                if (!cCommonMethods.IsDate(Fields["FK10026"].FieldElements[1][eFieldValueKey.System]))
                {
                    Fields["FK10026"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                    Fields["FK10027"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                    Fields["FK10028"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
                }
            }
        }

        /// <summary>
        /// Default Visit VOL.
        /// </summary>
        private void DefaultVolume()
        {
            // Volume defaulting is skipped when the profile's VOL_CM permission is Delete.
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE)
            {
                cDefaultVisitVOL.Execute(this, "FK10020", "FK10021", "FK10013");
            }
        }

        /// <summary>
        /// Update Deficiency Volume.
        /// </summary>
        /// <remarks>
        /// Jira ID: AWC-7999
        /// </remarks>
        private void UpdateDeficiencyVolume()
        {
            // Both VOL_CM and DEF_CM must be something other than Delete. A non-numeric FK10021 is
            // parsed with ParseLong.
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE &&
                CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartDeficiency] != eCDKeyPermission.NONE)
            {
                cUpdateDeficiencyVOL.Execute(ModuleDataAccess.RecordKey, cCommonMethods.ParseLong(Fields["FK10021"].FieldElements[1][eFieldValueKey.System]));
            }
        }

        /// <summary>
        /// Checks the duplicate.
        /// </summary>
        /// <returns>
        /// <c>true</c> if existing the same record, otherwise <c>false</c>.
        /// </returns>
        private bool CheckDuplicate()
        {
            // Looks for another record with the same combination of Regional Organization,
            // Hospital, Institution Number, Patient and Admit Date.
            // Application Type must be 10000 (DAD).

            // Profiles cannot be duplicate.
            if (ModuleElement.IsProfile)
            {
                return false;
            }

            // Regional and hospital links match either a null column or an exact value, so records
            // with no region or hospital still count as duplicates.
            ICommand cmdSQL = new cCommand(eCommandType.TextStatement, "", "");
            StringBuilder sbSql = new StringBuilder();

            sbSql.Append(" select r.RecordID from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            // Profile records are excluded unless IsProfile is null; @isProfile is always 0 here.
            sbSql.Append(" where (r.IsProfile is null or r.IsProfile = @isProfile) and r.AppType = @appType ");
            sbSql.Append(" and r.RecordID <> @recordKey ");
            sbSql.Append(" and (r.RegionID is null or r.RegionID = @regionalLink) ");
            sbSql.Append(" and (r.HospitalID is null or r.HospitalID = @hospitalLink) ");
            sbSql.Append(" and r.PatientID = @patientID ");
            sbSql.Append(" and v.InstitutionNumber = @institutionNumber ");
            sbSql.Append(" and v.AdmitDate = @admitDate ");
            cmdSQL.CommandText = sbSql.ToString();

            // Empty region, hospital, institution and record key values become 0 through
            // IsNullDefaultZero. Patient ID and admit date are sent as they are.
            cmdSQL.Parameters.Include(new cParameter("@isProfile", System.Data.DbType.Int32, 0, 0));
            cmdSQL.Parameters.Include(new cParameter("@AppType", System.Data.DbType.Int32, 0, 10000));

            cmdSQL.Parameters.Include(new cParameter("@recordKey", System.Data.DbType.Int64, 0, cCommonMethods.IsNullDefaultZero(ModuleDataAccess.RecordKey.ToString())));
            cmdSQL.Parameters.Include(new cParameter("@regionalLink", System.Data.DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK10012"].FieldElements[1][eFieldValueKey.System])));
            cmdSQL.Parameters.Include(new cParameter("@hospitalLink", System.Data.DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK10013"].FieldElements[1][eFieldValueKey.System])));

            cmdSQL.Parameters.Include(new cParameter("@patientID", System.Data.DbType.Int64, 0, Fields["FK10020"].FieldElements[1][eFieldValueKey.System]));
            cmdSQL.Parameters.Include(new cParameter("@institutionNumber", System.Data.DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK10014"].FieldElements[1][eFieldValueKey.System])));
            // The admit date is compared as a string of up to 50 characters, so the stored text
            // format must match exactly.
            cmdSQL.Parameters.Include(new cParameter("@admitDate", System.Data.DbType.String, 50, Fields["FK10302"].FieldElements[1][eFieldValueKey.System]));

            return cCheckRecordDuplicate.Execute(cmdSQL);
        }

        /// <summary>
        /// Sets the system verify.
        /// </summary>
        /// <param name="verifyType">Type of the verify.</param>
        private void SetSystemVerify(eVerifyType verifyType)
        {
            // None leaves the stored code untouched. Test is saved with the same code as Abort, so
            // the two cannot be told apart later.
            switch (verifyType)
            {
                case eVerifyType.Information: // stands for None: no declared member of its own
                    break;
                case eVerifyType.Pass:
                case eVerifyType.Critical: // stands for AutoReject: no declared member of its own
                    Fields["FK12602"].FieldElements[1][eFieldValueKey.System] = "2061";
                    break;
                case eVerifyType.Idle:
                    Fields["FK12602"].FieldElements[1][eFieldValueKey.System] = "2062";
                    break;
                case eVerifyType.Error:
                case eVerifyType.Warn: // stands for Test: no declared member of its own
                    Fields["FK12602"].FieldElements[1][eFieldValueKey.System] = "2063";
                    break;
            }
        }

        /// <summary>
        /// Sets the custom verify.
        /// </summary>
        /// <param name="verifyType">Type of the verify.</param>
        private void SetCustomVerify(eVerifyType verifyType)
        {
            // Unlike the system field, auto-reject has its own code here. None leaves the field
            // unchanged.
            switch (verifyType)
            {
                case eVerifyType.Information: // stands for None: no declared member of its own
                    break;
                case eVerifyType.Critical: // stands for AutoReject: no declared member of its own
                    Fields["FK12608"].FieldElements[1][eFieldValueKey.System] = "2179";
                    break;
                case eVerifyType.Pass:
                    Fields["FK12608"].FieldElements[1][eFieldValueKey.System] = "2176";
                    break;
                case eVerifyType.Idle:
                    Fields["FK12608"].FieldElements[1][eFieldValueKey.System] = "2177";
                    break;
                case eVerifyType.Error:
                case eVerifyType.Warn: // stands for Test: no declared member of its own
                    Fields["FK12608"].FieldElements[1][eFieldValueKey.System] = "2178";
                    break;
            }
        }

        /// <summary>
        /// Checks the complete prompt.
        /// </summary>
        /// <returns>true: yes, false: no.</returns>
        private bool CheckCompletePrompt()
        {
            // Only GALNEVIK records have their completion status changed here; for every other
            // owner FK12603 is left as is and no prompt is asked.
            if (ModuleOwner != eModuleOwner.GALNEVIK)
            {
                return false;
            }

            bool Prompt = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.PromptLoc));
            // Starts from the same FK12603 value that PostNew gives new records; each verify
            // branch below may replace it, and the result is always written back at the end.
            string complete = "2074";
            switch (VerifyType.VerifyTypeSystem)
            {
                // An aborting system verify never prompts, whatever the profile says, and stores
                // the status used for abort.
                case eVerifyType.Error:
                    Prompt = false;
                    complete = "2073";
                    break;
                // Batch keeps "2071" only if it was already set, so a batch save can keep a
                // completed record but never mark one complete.
                case eVerifyType.Idle:
                    if (Fields["FK12603"].FieldElements[1][eFieldValueKey.System] == "2071")
                    {
                        complete = "2071";
                    }
                    else
                    {
                        complete = "2072";
                    }

                    break;
                case eVerifyType.Pass:
                    // With no prompt the record is completed now. SetComplete runs only when the
                    // status or the completion date FK10029 is missing, so an existing completion
                    // date is never overwritten.
                    if (!Prompt)
                    {
                        complete = "2071";
                        if (Fields["FK12603"].FieldElements[1][eFieldValueKey.System] != "2071" || !cCommonMethods.IsDate(Fields["FK10029"].FieldElements[1][eFieldValueKey.System]))
                        {
                            SetComplete();
                        }
                    }

                    break;
                default:
                    break;
            }

            // Also undoes any status that SetComplete wrote if a different value was chosen above;
            // in the Auto branch both values are "2071".
            Fields["FK12603"].FieldElements[1][eFieldValueKey.System] = complete;
            return Prompt;
        }

        /// <summary>
        /// Checks the record create file correction.
        /// </summary>
        /// <returns>
        /// <c>true</c> if Yes, otherwise <c>false</c>.
        /// </returns>
        protected override bool CheckFileCreate()
        {
            if (Fields["FK12604"].FieldElements[1][eFieldValueKey.System] == "2082")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks the file correct.
        /// </summary>
        /// <returns><c>true</c> prompt editor, otherwise <c>false</c>.</returns>
        private bool CheckFileCorrectAuto()
        {
            if (CheckFileCreate())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks the Record create/file correction to promp.
        /// </summary>
        /// <returns>
        /// Always <c>false</c>.
        /// </returns>
        private bool CheckFileCorrectPrompt()
        {
            // Always false, so PreSave never asks for a file correction prompt.
            return false;
        }

        /// <summary>
        /// Checks the record create file correction.
        /// </summary>
        /// <returns>
        /// The <c>true</c> if Yes, otherwise <c>false</c>.
        /// </returns>
        private bool CheckFileCorrectDelete()
        {
            if (CheckFileCreate())
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
