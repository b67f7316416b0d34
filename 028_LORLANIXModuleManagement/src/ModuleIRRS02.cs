/*
 * Runs one record type through the module framework's lifecycle: load, new, edit, verify, save,
 * delete and purge, with each override adding its own checks around the base call. Status codes
 * kept in fields FK704503 to FK704506 carry state between these stages. Verify writes FK704503 and
 * the VerifyType property reads it back, while the PreSave prompt checks read and rewrite FK704504
 * and FK704506. A private IsUpdateFieldChange value decides whether a save asks for a chart
 * update. IsSubmitFlagSet, raised by the pending submit and pending correct setters, makes
 * PostSave unload the record.
 */
using System;
using System.Collections.Generic;
using System.Data;

using LORLANIX.Utility;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.ModuleManagement;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Passes a new IRRS_RuleSetFactory to the base, so the edit rules used by Verify come from
    /// that factory rather than from the caller.
    /// </summary>
    internal class ModuleIRRS02 : cModule
    {
        internal ModuleIRRS02(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new IRRS_RuleSetFactory())
        {
            // Marks FK700305 as the field whose value the framework uses for the module title.
            Fields["FK700305"].FieldDetail.ModuleTitleField = 1;  //200925DP set ModuleTitle Field.
            // Starts with no pending change state; Fill and PostNew reset this value again before
            // any editing happens.
            IsUpdateFieldChange = 0;
            IsSubmitFlagSet = false;
        }

        /// <summary>
        /// Holds 0, 1 or 2. Fill sets it to 0 and PostNew sets it to 2. OnUpdateValue sets it to 1
        /// or 2 only while it is not already 2, so once it reaches 2 it stays there until the next
        /// Fill. A value of 1 asks CheckUpdatePendingPrompt for a chart update prompt. A value of 2
        /// makes CheckUpdatePendingPrompt and SetFileCorrection write 335532.
        /// </summary>
        private int IsUpdateFieldChange { get; set; }

        /// <summary>
        /// Set only by SetPendingSubmit and SetPendingCorrect, and cleared by Fill and PreNew;
        /// PostSave unloads the record when it is true.
        /// </summary>
        private bool IsSubmitFlagSet { get; set; }

        /// <summary>
        /// Derived on every read from the stored FK704503 code rather than cached, so it always
        /// reflects the last value Verify wrote. The user-side part stays Idle.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                cVerifyType verifyType = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);

                // A record that isn't loaded reports Idle for both parts, whatever FK704503 holds.
                if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                    return verifyType;

                // This maps back the codes Verify writes: 335501 becomes Idle, 335502 becomes Pass
                // and 335503 becomes Information. The 335504 code that PostNew writes also reads
                // as Idle, and any unknown code reads as Information.
                switch (Fields["FK704503"].FieldElements[1][eFieldValueKey.System])
                {
                    case "335504":
                    case "335501":
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                    case "335502":
                        verifyType.VerifyTypeSystem = eVerifyType.Pass;
                        break;
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Information;
                        break;
                }

                return verifyType;
            }
        }

        /// <summary>
        /// Computes the link and encounter keys from the record key before the base load runs.
        /// </summary>
        public override void Fill()
        {
            IsSubmitFlagSet = false;    //190211WS
            IsNoVerify = false;         //201229SW

            // The code takes the first two entries of the list as the link key and the encounter
            // key, so the list must hold at least two entries.
            List<long> idList = cGetLinkID.Execute(ModuleDataAccess.RecordKey);

            ModuleDataAccess.LinkKey = idList[0];
            ModuleDataAccess.EnctrKey = idList[1];

            base.Fill();

            // Cleared after base.Fill, so editing starts from 0 whatever state the loading step
            // left behind.
            IsUpdateFieldChange = 0;
        }

        /// <summary>
        /// Collects the load-time flags first, then merges in the base result, then fills in
        /// defaults or synced values according to ownership and saved state.
        /// </summary>
        public override IOperationElement PostFill()
        {
            cOperationElement operations = new cOperationElement();

            //200921DP Check if there is a chart update pending.
            operations[eOperationElement.InvalidRecordLock] = CheckChartUpdatePending();

            operations[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
                CoreController.CoreControlDetail.Profile.GetProfileElement(
                    ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditMessage), this);

            // CheckFileCreate is true when FK704505 holds 335522, and in that case the caller is
            // asked for a completion prompt.
            operations[eOperationElement.IsCompletePrompt] = CheckFileCreate(); //201122WS
            
            // The historical-chart test feeds IsVerifyLevel3 here; PreEdit and PreSave instead use
            // the IsNoVerify property.
            operations[eOperationElement.IsVerifyLevel3] = CheckHistoricalNoVerify();  //190211WS

            operations.Import(base.PostFill());

            // These values are parsed from the first field element and passed to the default
            // helpers; for this module's own records, they serve as the link and patient
            // arguments.
            long caseID = cCommonMethods.ParseLong(Fields["FK700103"].FieldElements[1][eFieldValueKey.System]);
            long patientID = cCommonMethods.ParseLong(Fields["FK700108"].FieldElements[1][eFieldValueKey.System]);

            // For a module-owned record whose saved status is still Unknown, defaults are applied.
            // For a module-owned record that has been saved before, values are pulled through the
            // sync loaders instead. A record owned by anything else gets neither.
            if ((ModuleOwner == eModuleOwner.Module) && (GetUserSaved() == eUserSavedStatus.Unknown))
            {
                cDefaultIRRS01.Execute(this, caseID, patientID);

                // Despite the variable name, this is the profile's DateFormat element, and it is
                // passed straight to the assessment defaulter.
                string dischargeDate = CoreController.CoreControlDetail.Profile.GetProfileElement(
                    ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat);

                cDefaultAssessmentIRRS.Execute(this, caseID, dischargeDate);

                cDefaultIRRS05.Execute(this, patientID);
            }
            else if (ModuleOwner == eModuleOwner.Module)
            {
                cLoadSyncPatientIRRS.Execute(this);
                cLoadSyncEncounterIRRS.Execute(this);
                cLoadSyncDischargeIRRS.Execute(this);
            }

            // These three steps run for every owner. SetInputFields only acts on module-owned
            // records that have no valid FK704404 date yet.
            cDefaultCoderNumber.Execute(this, "FK700407");

            SetInputFields();

            DefaultVolume();

            return operations;
        }

        /// <summary>
        /// Clears the same two flags that Fill clears, so a new record never inherits submit or
        /// no-verify state from the record shown before it.
        /// </summary>
        public override IOperationElement PreNew()
        {
            IsSubmitFlagSet = false;    //190211WS
            IsNoVerify = false;         //201229SW

            cOperationElement operations = new cOperationElement();

            // Asks the caller to supply a default link; PostNew later receives it as linkID and
            // enctrID.
            operations[eOperationElement.NeedDefaultLink] = true;

            operations.Import(base.PreNew());

            return operations;
        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            //171010 - sets the LinkID and EncounterID for all modules that are independent of accounts
            ModuleDataAccess.LinkKey = linkID;
            // The keys are stored before any defaulter runs, so the helpers called below can read
            // them from ModuleDataAccess.
            ModuleDataAccess.EnctrKey = enctrID;

            //200925DP Default the module title by block index 1 (700000.1).
            Fields["FK700001"].FieldElements[1][eFieldValueKey.System] = "700000";
            Fields["FK700002"].FieldElements[1][eFieldValueKey.System] = "700001";

            //190926DP Set to NotAssessed
            Fields["FK704502"].FieldElements[1][eFieldValueKey.System] = "0";

            //200706MP Default the Status Field to Incomplete.
            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335531";
            // Together with FK704506, these seed the status codes that the later checks test. For
            // example, FK704505 set to 335521 means CheckFileCreate is false and no update prompt
            // is raised, and FK704503 set to 335504 makes VerifyType report Idle.
            Fields["FK704505"].FieldElements[1][eFieldValueKey.System] = "335521";
            Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = "335514";
            Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335504";

            //200914DP Default the Data Source field.
            Fields["FK700110"].FieldElements[1][eFieldValueKey.System] = "330002";

            // Only a value that parses above zero is reset to "0"; any other value is left as it
            // is.
            if (cCommonMethods.ParseLong(Fields["FK700111"].FieldElements[1][eFieldValueKey.System]) > 0)
            {
                Fields["FK700111"].FieldElements[1][eFieldValueKey.System] = "0";
            }

            cDefaultIRRS01.Execute(this, linkID, enctrID); //170703CN

            //190304WS
            string dischargeDate = CoreController.CoreControlDetail.Profile.GetProfileElement(
                ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat);

            cDefaultAssessmentIRRS.Execute(this, linkID, dischargeDate);

            // FK700305 is read after the earlier defaulters have run, so the chart defaulter
            // receives any value they wrote into it.
            cDefaultChartIRRS01.Execute(this, cCommonMethods.ParseLong(Fields["FK700305"].FieldElements[1][eFieldValueKey.System]));

            cDefaultCoderNumber.Execute(this, "FK700407");

            DefaultVolume();

            SetInputFields();

            //190202WS: Check Chart Update
            IsUpdateFieldChange = 2;

            // Setting the value to 2 just before the base call makes it sticky for this record.
            // OnUpdateValue then never changes it, so later saves write 335532 instead of
            // prompting for a chart update.
            return base.PostNew(parentID, linkID, enctrID);
        }

        /// <summary>
        /// A historical record is blocked from editing only when IsNoVerify is set and the
        /// profile's AccessUserProfile element doesn't parse as true. Otherwise the no-verify state
        /// is passed on as IsVerifyLevel3.
        /// </summary>
        public override IOperationElement PreEdit()
        {
            cOperationElement operations = new cOperationElement();

            //201216SW
            operations[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
                CoreController.CoreControlDetail.Profile.GetProfileElement(
                ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditMessage), this);

            //190211WS: Historical Record
            if (CheckHistoricalNoSave())
            {
                operations[eOperationElement.NoEditHistorical] = true;
            }
            else
            {
                operations[eOperationElement.IsVerifyLevel3] = IsNoVerify;
            }

            operations.Import(base.PreEdit());

            return operations;
        }

        /// <summary>
        /// The order of steps matters. SetFileCorrection runs first so the prompt checks see its
        /// status. CheckSubmitPendingPrompt rewrites FK704504 before CheckUpdatePendingPrompt and
        /// CheckCorrectPendingPrompt read and may rewrite FK704506.
        /// </summary>
        public override IOperationElement PreSave()
        {
            // This step is skipped during batch verify. When it runs, it only acts while FK704505
            // holds 335522.
            if (!IsBatchVerify && CheckFileCorrectAuto())
            {
                SetFileCorrection();
            }

            cOperationElement operations = new cOperationElement();

            operations[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
                CoreController.CoreControlDetail.Profile.GetProfileElement(
                    ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditMessage), this);

            operations[eOperationElement.IsCompletePrompt] = CheckDuplicate();

            // This call has side effects: for a module-owned record it always overwrites FK704504,
            // and it may stamp finish date fields.
            operations[eOperationElement.InvalidEditSubmit] = CheckSubmitPendingPrompt();

            // This call can also rewrite FK704506 to 335531, 335532 or 335533, depending on the
            // submit state and IsUpdateFieldChange.
            operations[eOperationElement.IsChartUpdatePending] = CheckUpdatePendingPrompt();

            operations[eOperationElement.NeedDefaultChart] = CheckCorrectPendingPrompt();

            //190211WS: Historical Record
            if (CheckHistoricalNoSave())
            {
                operations[eOperationElement.NoEditHistorical] = true;
            }
            else
            {
                operations[eOperationElement.IsVerifyLevel3] = IsNoVerify;
            }

            operations.Import(base.PreSave());

            return operations;
        }

        /// <summary>
        /// Each call appends the SetCurrentFlagIRRS procedure to the base commands, keyed by
        /// FK700103's valid value. It adds the assessment link reset only when VerifyType reads
        /// Information and FK704505 still holds 335521.
        /// </summary>
        public override ICommands Commands()
        {
            ICommands commands = base.Commands();

            //If there is a reset in the Assessment, then reset the Sync IRRS05 link to unavailable.
            if ((VerifyType.VerifyTypeSystem == eVerifyType.Information)
                && (Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == "335521"))
            {
                commands.Import(cSetAssessmentLinkErrorIRRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey,
                    Fields["FK700005"].FieldElements[1][eFieldValueKey.System]));
            }

            //commandSet to update the current flag in IRRS02
            cCommand command = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagIRRS", "");

            command.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0,
                cCommonMethods.GetFieldValidValue(this, "FK700103", 1)));

            commands.Include(command);

            return commands;
        }

        /// <summary>
        /// Runs the base post-save first. Then, if a pending submit or pending correct was
        /// requested, it unloads the record.
        /// </summary>
        public override IOperationElement PostSave()
        {
            cOperationElement operations = new cOperationElement();

            operations.Import(base.PostSave());

            if (IsSubmitFlagSet)
            {
                ModuleAction = eModuleAction.Load;

                Messages.Close();

                // The record key is zeroed before the events are raised, so anything reading
                // ModuleDataAccess during them sees key 0.
                ModuleDataAccess.RecordKey = 0;

                OnUpdateRecordState(eRecordState.Idle);
                
                OnRecordInfoChanged();
                OnRecordDeleted();
                OnModuleTitleChanged(ModuleElement.ModuleTitle);

                IsUpdateValue = false;
            }

            return operations;
        }

        /// <summary>
        /// A linked assessment takes priority: when the link check is true, InvalidDeleteLock is
        /// set and the file-correct test is not consulted at all.
        /// </summary>
        public override IOperationElement PreDelete()
        {
            cOperationElement operations = new cOperationElement();

            operations[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(
                CoreController.CoreControlDetail.Profile.GetProfileElement(
                    ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditMessage), this);

            // Delete repeats this same check and returns without deleting, so both paths agree on
            // which records are locked.
            if (cCheckAssessmentLinkFileIRRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey,
                Fields["FK700005"].FieldElements[1][eFieldValueKey.System]))
            {
                operations[eOperationElement.InvalidDeleteLock] = true;
            }

            //170829CN - Delete File process
            //190304WS
            else if (CheckFileCorrectDelete())
            {
                operations[eOperationElement.IsFileCorrectDelete] = true;
            }
            
            operations.Import(base.PreDelete());

            return operations;
        }

        /// <summary>
        /// Records are removed in two steps, base.Delete first and then the module's own delete
        /// helper; neither step runs if the assessment link check is true.
        /// </summary>
        public override void Delete()
        {
            if (cCheckAssessmentLinkFileIRRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey,
                Fields["FK700005"].FieldElements[1][eFieldValueKey.System]))
            {
                return;
            }
            
            base.Delete();

            cRecordDeleteIRRS.Execute(this);
        }

        /// <summary>
        /// Does not call the base purge; the record and link keys are handed straight to the purge
        /// helper.
        /// </summary>
        public override void Purge()
        {
            cPurgeIRRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
        }

        public override IOperationElement PreVerify()
        {
            cOperationElement operations = new cOperationElement();

            //190211WS: Prevent Verify during Bulk Verify
            operations[eOperationElement.IsVerifyLevel3] = IsNoVerify;

            operations.Import(base.PreVerify());

            return operations;
        }

        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Both shorter overloads forward to the four-argument one with allowDisableClear set
            // to true, so the FK704503 status is written back on every verify path.
            return Verify(Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

            // The result is stored as a code that the VerifyType property can read back: Idle and
            // Warn give 335501, Pass gives 335502, and Critical and Information give 335503. Any
            // other value leaves FK704503 unchanged.
            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Idle:
                case eVerifyType.Warn: // stands for VerifyNoChange: no declared member of its own
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335501";
                    break;

                case eVerifyType.Pass:
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335502";
                    break;

                case eVerifyType.Critical: // stands for VerifyChange: no declared member of its own
                case eVerifyType.Information: // stands for NotVerifed: no declared member of its own
                    Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335503";
                    break;
            }

            return verifyType;
        }

        public override void SaveChartDefaultValue()
        {
            cSaveSyncPatientIRRS.Execute(this);
            cSaveSyncEncounterIRRS.Execute(this);
        }

        /// <summary>
        /// Sets FK704504 to 335511. The finish date and time are stamped only when FK704407 isn't
        /// already a valid date, so an earlier finish stamp survives a repeat call. The time is
        /// written in 24-hour form, for example 14:05.
        /// </summary>
        public override void SetComplete()
        {
            Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = "335511";

            // 20200925MP Prevents the FinishDate and Time from being reset.
            if (!cCommonMethods.IsDate(Fields["FK704407"].FieldElements[1][eFieldValueKey.System]))
            {
                // 20200707MP Added default finish Date and Time when user goes from no data to complete.
                Fields["FK704407"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
                Fields["FK704408"].FieldElements[1][eFieldValueKey.System] = System.DateTime.Now.ToString("HH:mm");
            }
        }

        /// <summary>
        /// Besides completing the record, this writes 335523 to FK704505, which makes
        /// CheckSubmitPendingPrompt return false. It also records the current user ID in FK700015,
        /// and raises the flag that makes PostSave unload the record.
        /// </summary>
        public override void SetPendingSubmit()
        {
            SetComplete();
            Fields["FK704505"].FieldElements[1][eFieldValueKey.System] = "335523";
            Fields["FK700015"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
            IsSubmitFlagSet = true;
        }

        public override void SetPendingCorrect()
        {
            // The 335535 code makes both CheckUpdatePendingPrompt and CheckCorrectPendingPrompt
            // return false on later saves.
            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335535";

            Fields["FK700015"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
            IsSubmitFlagSet = true;
        }

        public override void SetPendingUpdate()
        {
            // Unlike the other pending setters, this one doesn't raise IsSubmitFlagSet, so the
            // record stays loaded after the save; 335536 also suppresses both prompts.
            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335536";
        }

        /// <summary>
        /// Leaves 335534 untouched. Otherwise it acts only when FK704505 holds 335522 and FK704506
        /// holds 335533. With IsUpdateFieldChange at 2 it writes 335532; with 1 it keeps 335533;
        /// with 0 it changes nothing.
        /// </summary>
        public override void SetFileCorrection()
        {
            if (Fields["FK704506"].FieldElements[1][eFieldValueKey.System]
                == "335534")
            {
                return;
            }

            if (CheckFileCreate() && (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335533"))
            {
                if (IsUpdateFieldChange == 1) //Correction is required
                {
                    Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335533"; //Need to update
                }
                else if (IsUpdateFieldChange == 2)
                {
                    Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335532"; //No need to update
                }
            }
        }

        /// <summary>
        /// A change is tracked only when the value actually changed, the state is not yet 2, and
        /// the field has a non-empty CIHI_ID. cCheckUpdateIRRS then picks 1 for true or 2 for
        /// false; once 2, later edits are ignored.
        /// </summary>
        protected override void OnUpdateValue(IField field, IFieldElement fieldElement, bool valueChanged)
        {
            //If IRRS is submitted , field marked to change and IRRS doesn't required correction
            if (valueChanged && (IsUpdateFieldChange != 2) && (field.FieldDetail.CIHI_ID.Length > 0))
            {
                //user may change their mind
                if (!cCheckUpdateIRRS.Execute(field))
                {
                    IsUpdateFieldChange = 2;
                }
                else
                {
                    IsUpdateFieldChange = 1;
                }
            }

            // The base handler runs after the tracking state is updated, whatever branch was
            // taken.
            base.OnUpdateValue(field, fieldElement, valueChanged);
        }

        /// <summary>
        /// Stamps the input date, time and user together, and only when FK704404 isn't already a
        /// valid date, so reloading an existing record keeps its original stamp.
        /// </summary>
        private void SetInputFields()
        {
            if (ModuleOwner == eModuleOwner.Module)
            {
                if (!cCommonMethods.IsDate(Fields["FK704404"].FieldElements[1][eFieldValueKey.System]))
                {
                    Fields["FK704404"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
                    Fields["FK704405"].FieldElements[1][eFieldValueKey.System] = System.DateTime.Now.ToString("HH:mm");
                    Fields["FK704406"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
                }
            }
        }

        private void DefaultVolume()
        {
        }

        private bool CheckDuplicate()
        {
            //currently not duplicate check

            return false;
        }

        /// <summary>
        /// Returns false at once for records this module doesn't own. Otherwise it rewrites
        /// FK704504 from the verify state and returns whether to prompt. For example, a Pass result
        /// with FK704504 already at 335511 keeps 335511, and any other Pass result gives 335512.
        /// </summary>
        private bool CheckSubmitPendingPrompt()
        {
            if (ModuleOwner != eModuleOwner.Module)
            {
                return false;
            }
            
            bool Result = true;
            // This is the fallback written to FK704504 for verify results not handled in the
            // switch, such as Warn or Critical.
            string strStatus = "335514";

            switch (VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Information: // stands for NotVerifed: no declared member of its own
                    Result = false;
                    strStatus = "335513";
                    break;

                case eVerifyType.Pass:
                    if (Fields["FK704504"].FieldElements[1][eFieldValueKey.System] == "335511")
                    {
                        strStatus = "335511";
                    }
                    else
                    {
                        strStatus = "335512";
                    }

                    // This tests the field's DefaultValue, not its current value, before stamping
                    // the finish date.
                    if (Fields["FK704504"].FieldDetail.DefaultValue == "335511")
                    {
                        SetFinishDate("FK704407", "FK704408");
                    }

                    break;

                case eVerifyType.Idle:
                    strStatus = "335511";
                    if ((Fields["FK704504"].FieldElements[1][eFieldValueKey.System] != "335511")
                        || (!cCommonMethods.IsDate((Fields["FK704407"].FieldElements[1][eFieldValueKey.System]))))
                    {
                        // SetComplete writes 335511 and may stamp the finish date; the assignment
                        // after the switch writes 335511 again.
                        SetComplete();   // Change 0926 BD
                    }

                    break;
            }

            Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = strStatus;   // Change 0926 BD

            // A record already in submit-pending-save (FK704505 at 335522) or pending submit
            // (335523) never prompts, even after FK704504 has been rewritten above.
            if ((CheckFileCreate() || (Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == "335523")))
            {
                Result = false;
            }

            return Result;
        }

        /// <summary>
        /// True only when FK704505 holds exactly 335522. CheckFileCorrectAuto,
        /// CheckFileCorrectDelete and the prompt checks all depend on this single test.
        /// </summary>
        protected override bool CheckFileCreate()
        {
            if (Fields["FK704505"].FieldElements[1][eFieldValueKey.System] == 
                "335522")
            {
                return true; //submit pending save
            }

            return false;
        }

        private bool CheckFileCorrectAuto()
        {
            if (CheckFileCreate())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only for 335534. PostFill reports it as InvalidRecordLock, and SetFileCorrection
        /// leaves that code untouched.
        /// </summary>
        private bool CheckChartUpdatePending()
        {
            if (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335534")
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Returns true only when the submit state is 335522, IsUpdateFieldChange is not 2,
        /// FK704506 is none of 335532, 335535 or 335536, and there is a pending change. For
        /// example, with IsUpdateFieldChange at 0 and FK704506 at 335531, nothing matches, so it
        /// writes 335533 and returns false.
        /// </summary>
        private bool CheckUpdatePendingPrompt()
        {
            if (!CheckFileCreate())
            {
                Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335531";
                return false;
            }

            if (IsUpdateFieldChange == 2)
            {
                Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335532";
                return false;
            }

            //if user answer no to previous prompt, no prompt anymore after the first prompt
            if ((Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335532")
                || (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335535")
                || (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335536"))
            {
                return false;
            }

            if ((IsUpdateFieldChange == 1) //causes an update request
                || (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335533")
                || (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335534"))
            {
                // The prompt is raised only when VerifyType reads Idle or Pass. When it reads
                // Information, execution falls through and 335533 is written.
                if ((VerifyType.VerifyTypeSystem == eVerifyType.Idle)
                    || (VerifyType.VerifyTypeSystem == eVerifyType.Pass))
                    return true;
            }

            Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335533";
            return false;
        }

        //if it has changes already, don't prompt anymore
        private bool CheckCorrectPendingPrompt()
        {
            // Prompts only for a record in submit-pending-save whose FK704506 isn't already 335535
            // or 335536, and only when verify reads Idle or Pass.
            if (!CheckFileCreate()
                || (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335535")
                || (Fields["FK704506"].FieldElements[1][eFieldValueKey.System] == "335536"))
            {
                return false;
            }

            if ((VerifyType.VerifyTypeSystem == eVerifyType.Idle)
                || (VerifyType.VerifyTypeSystem == eVerifyType.Pass))
            {
                return true;
            }

            return false;
        }

        private bool CheckFileCorrectDelete()
        {
            if (CheckFileCreate())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The date from GetClinicSearchDateBase is formatted as "yyyy/MM/dd", for example
        /// 2021/03/07, before being compared by the helper with the clinic submission date setting.
        /// </summary>
        private bool CheckHistoricalNoVerify()
        {
            //200915JC Returns true if the IRRS chart is historical.
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateIRRS);
        }

        /// <summary>
        /// Needs both conditions: IsNoVerify must be set, and the profile's AccessUserProfile
        /// element must not parse as true.
        /// </summary>
        private bool CheckHistoricalNoSave()
        {
            return (IsNoVerify
                && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(
                    ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AccessUserProfile)));
        }
    }
}
