/*
 * Adapts the shared cModule record lifecycle to one kind of abstract. It overrides the new, fill,
 * edit, save, delete, purge and verify hooks to read and write coded values in keyed Fields,
 * always at element index 1 except where FK32905/FK32917 also use index 2. Each Pre/Post hook that
 * builds a cOperationElement of flags merges the base result through Import and returns the
 * combined flags. Verify writes the system status (FK32302) and view status (FK32308) from the
 * edit result; VerifyType later reads these codes back, and PreSave and PostSave act on them.
 * IsNoVerify is reset in Fill and PreNew, may be set in PostFill, and is then read by PreVerify,
 * PreEdit and PreSave.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// The base receives a NACRS_RuleSetFactory, so verification through base.Verify uses that rule
    /// set.
    /// </summary>
    internal class ModuleNACRS3 : cModule
    {
        /// <summary>
        /// Fields already exists once the base constructor has run, so FK30022 can be flagged here
        /// as the module title field.
        /// </summary>
        internal ModuleNACRS3(Int64 userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper) : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new NACRS_RuleSetFactory())
        {
            this.Fields["FK30022"].FieldDetail.ModuleTitleField = 1;

        }
        #region "IModule Members"

        /// <summary>
        /// Builds the verification pair from the stored status codes instead of rerunning edits.
        /// For example, FK32302 "3985" with FK32308 "3989" gives system Pass and EMT Pass.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                cVerifyType verify = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);
                // An idle record skips both lookups and reports Idle for both parts.
                if (this.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                {
                    return verify;
                }
                //System Verification Status
                switch (this.Fields["FK32302"].FieldElements[1][eFieldValueKey.System])
                {
                    // The system switch has no default, so an unmatched code such as the "4005"
                    // seeded in PostNew leaves the system part at Idle.
                    case "3981":
                        verify.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                    case "3982":
                    case "3985":
                        verify.VerifyTypeSystem = eVerifyType.Pass;
                        break;
                    case "3983":
                    case "3984":
                    case "3986":
                    case "3987":
                        verify.VerifyTypeSystem = eVerifyType.Information;
                        break;
                }
                //View Verification Status
                switch (this.Fields["FK32308"].FieldElements[1][eFieldValueKey.System])
                {
                    // Codes "3988" and "4010" are the values SetCustomVerify writes for Idle and
                    // Warn, so both read back as Idle.
                    case "3988":
                    case "4010":
                        verify.VerifyTypeEMT = eVerifyType.Idle;
                        break;
                    case "3989":
                        verify.VerifyTypeEMT = eVerifyType.Pass;
                        break;
                    // Any other code, including the "4006" seeded in PostNew and the "3990"
                    // written for Information or Critical, is reported as Information.
                    default:
                        verify.VerifyTypeEMT = eVerifyType.Information;
                        break;
                }
                return verify;
            }
        }

        /// <summary>
        /// IsNoVerify is cleared before base.Fill loads the record. This keeps a historical flag
        /// from a previous record from carrying over; PostFill may set it again.
        /// </summary>
        public override void Fill()
        {
            this.IsNoVerify = false; //make sure it is safe to set to new records

            base.Fill();
        }

        /// <summary>
        /// Convert.ToInt32 on the profile boolean stores "1" or "0" in FK39997. The operation flags
        /// are computed in initializer order before base.PostFill. CheckHistoricalNoVerify also
        /// sets IsNoVerify as a side effect.
        /// </summary>
        public override IOperationElement PostFill()
        {
            this.Fields["FK39997"].FieldElements[1][eFieldValueKey.System] = Convert.ToInt32(this.ModuleElement.IsProfile).ToString();

            cOperationElement operations = new cOperationElement
            {
                //Retrieve from profile
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.NACRSLevelNotMatch] = this.CheckNACRSLevelNotMatch(),
                [eOperationElement.IsFileCreate] = this.CheckFileCreate(),
                [eOperationElement.NACRSLiteFlag] = this.CheckNACRSLiteFlag(),
                [eOperationElement.NACRSLiteFileL3] = this.CheckNACRSLiteSubmit(),
                [eOperationElement.IsNoVerifyClinicHist] = this.CheckHistoricalNoVerify()

            };
            // Base flags are merged before the defaults below run, so those defaults do not affect
            // the returned flags.
            operations.Import(base.PostFill());

            //Default Defaults
            cDefaultCoderNumber.Execute(this, "FK30021");
            // Both defaults apply only under their own conditions: volume permission, and an empty
            // received date for module-owned records.
            this.DefaultVolume();
            this.SetInputFields();

            return operations;
        }

        /// <summary>
        /// Cleared here as in Fill, because a new record must not inherit the historical no-verify
        /// state.
        /// </summary>
        public override IOperationElement PreNew()
        {
            this.IsNoVerify = false; //make sure it is safe to set to new records

            // A default chart is requested only for non-profile records.
            cOperationElement operations = new cOperationElement
            {
                [eOperationElement.NeedDefaultChart] = !this.ModuleElement.IsProfile

            };
            operations.Import(base.PreNew());
            return operations;
        }

        /// <summary>
        /// The profile flag and the status codes are seeded first. The chart, coder and volume
        /// defaults run afterwards, so any of those fields they write replaces the seeds.
        /// </summary>
        public override IOperationElement PostNew(Int64 parentID, Int64 linkID, Int64 enctrID)
        {
            //Set Profile Flag
            this.Fields["FK39997"].FieldElements[1][eFieldValueKey.System] = Convert.ToInt32(this.ModuleElement.IsProfile).ToString();

            //Set Default Values
            this.Fields["FK30002"].FieldElements[1][eFieldValueKey.System] = "30000";
            this.Fields["FK30003"].FieldElements[1][eFieldValueKey.System] = "30000";
            this.Fields["FK32306"].FieldElements[1][eFieldValueKey.System] = "0";
            // "4011" is the value SetFileCorrection labels ORIGINAL.
            this.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4011";
            this.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4001";
            // "3994" is the completion code that CheckCompletePrompt labels Incomplete.
            this.Fields["FK32303"].FieldElements[1][eFieldValueKey.System] = "3994";
            // These seeds match no VerifyType case. A fresh record therefore reads as system Idle
            // and, through the default branch, EMT Information until Verify writes real codes.
            this.Fields["FK32302"].FieldElements[1][eFieldValueKey.System] = "4005";
            this.Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "4006";
            this.Fields["FK32309"].FieldElements[1][eFieldValueKey.System] = "4552";

            //Default Chart Defaults
            cDefaultChartNACRS.Execute(this, parentID);

            //Default Defaults
            cDefaultCoderNumber.Execute(this, "FK30021");
            this.DefaultVolume();
            this.SetInputFields();

            // No local flags are built here, so the base result is returned as is.
            return base.PostNew(parentID, linkID, enctrID);
        }

        public override IOperationElement PreEdit()
        {
            // The object initializer evaluates in order: the lock-down check runs before the
            // historical no-save check.
            cOperationElement operations = new cOperationElement
            {
                //Retrieve from profile
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.IsNoSaveClinicHist] = this.CheckHistoricalNoSave()

            };
            operations.Import(base.PreEdit());
            return operations;
        }

        /// <summary>
        /// Field corrections run before the flags are built, so CheckCompletePrompt and
        /// base.PreSave see the corrected values.
        /// </summary>
        public override IOperationElement PreSave()
        {
            // Automatic file correction is skipped during batch verification; the reciprocal
            // billing reset below still runs.
            if (this.IsBatchVerify == false)
            {
                // Auto correction applies when FK32304 is "4002", or "4003" without a "P" or "M"
                // PromptLoc. For example, "4003" with PromptLoc "P" is left for the prompt flag
                // instead.
                if (this.CheckFileCorrectAuto()) this.SetFileCorrection();
            }

            // Only FK32307 values 4111 or 4114 are changed, to "4113".
            this.SetReciporBillFileCorrection();

            // Need to check for duplicates before the records are saved
            cOperationElement operations = new cOperationElement
            {
                //Retrieve from profile
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.WarnDuplicateRecord] = this.CheckDuplicate(),
                [eOperationElement.IsCompletePrompt] = this.CheckCompletePrompt(),
                [eOperationElement.IsFileCorrectPrompt] = this.CheckFileCorrectPrompt(),
                [eOperationElement.IsNoSaveClinicHist] = this.CheckHistoricalNoSave()

            };
            // Local flags are merged with the base pre-save flags.
            operations.Import(base.PreSave());
            return operations;
        }

        /// <summary>
        /// Runs after the record is stored, so the stored procedure works from the saved RecordKey.
        /// </summary>
        public override IOperationElement PostSave()
        {
            //Replicate Intervention and Source fields from Abstract to Search
            ICommand command = new cCommand(eCommandType.StoredProcedure, "NACRS_ReplicateIntervention", "");

            // RecordKey is passed as text with DbType.Int32.
            command.Parameters.Include(new cParameter("@RecordID", 
                                                    System.Data.ParameterDirection.Input, 
                                                    System.Data.DbType.Int32,
                                                    0,
                                                    this.ModuleDataAccess.RecordKey.ToString()));
            // The procedure runs synchronously before any launch flags are worked out.
            cDataAccess.GetInstance().ExecuteStatement(command);

            cOperationElement operations = new cOperationElement();

            //CJRR-CIHI Migration
            if (this.ModuleElement.RecordElement.SearchDate < DateTime.Parse("2022-04-01"))
            { 
                operations[eOperationElement.LaunchCJRR] = cCheckCJRRLink.Execute(this.CoreController.CoreControlDetail.UserModuleOperations, this.ModuleOwner, this.ModuleElement.IsProfile, "0", this.ModuleDataAccess.RecordKey, 0); // Global
            }
            else
            {
                operations[eOperationElement.LaunchCJRR] = cCheckCJRRLink.Execute(this.CoreController.CoreControlDetail.UserModuleOperations, this.ModuleOwner, this.ModuleElement.IsProfile, this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ProvinceNumber), this.ModuleDataAccess.RecordKey, 0); // Global
            }

            //Locator
            if (this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.PromptLoc) == "1" || 
                this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.PromptLoc).ToUpper() == "Y")
            {
                if (cCheckLocatorPermission.Execute(this.CoreController.CoreControlDetail.UserModuleOperations, this.ModuleOwner, this.ModuleElement.IsProfile)) operations[eOperationElement.LaunchLocator] = true;
            }

            //Deficiency
            if (this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.MininumDeficiency) == "1" || 
                this.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.MininumDeficiency).ToUpper() == "Y")
            {
                if (cCheckDeficiencyPermission.Execute(this.CoreController.CoreControlDetail.UserModuleOperations, this.ModuleOwner, this.ModuleElement.IsProfile)) operations[eOperationElement.LaunchDeficiency] = true;
            }
            // Base flags are merged before the deficiency volume update and the completion call,
            // so those two steps add no flags.
            operations.Import(base.PostSave());

            //Migration: Update deficiency status when chart changed
            this.UpdateDeficiencyVolume();

            //Update A&Q complete status.
            if (!this.ModuleElement.IsProfile)
            {
                // A&Q completion runs only for non-profile records whose system status is one of
                // the three codes labelled ACF, AQIP and AQ F in SetSystemVerify.
                if (this.Fields["FK32302"].FieldElements[1][eFieldValueKey.System] == "3981" ||
                    this.Fields["FK32302"].FieldElements[1][eFieldValueKey.System] == "3982" ||
                    this.Fields["FK32302"].FieldElements[1][eFieldValueKey.System] == "3985")
                {
                    cAQ_Complete.Execute(this.CoreController.CoreControlDetail, this.ModuleDataAccess.RecordKey);
                }
            }

            return operations;
        }

        public override IOperationElement PreDelete()
        {
            // Delete is blocked by the lock-down check or by the file-correction lock below.
            cOperationElement operations = new cOperationElement();

            //Delete Check
            operations[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);

            // Once a file exists (FK32304 "4002" or "4003"), the record is switched to a
            // correction file and InvalidDeleteLock is raised instead.
            if (this.CheckFileCorrectDelete())
            {
                this.SetFileCorrection();
                operations[eOperationElement.InvalidDeleteLock] = true;
            }
            operations.Import(base.PreDelete());
            return operations;
        }

        public override void Delete()
        {
            // The NACRS CJRR log entry is written only after base.Delete has finished.
            base.Delete();  //first delete the record and all linked entries.

            //Delete CJRR LOG
            cRecordDeleteNACRS_CJRR.Execute(this); //next add the log entry for CIHI NACRS data.
        }

        /// <summary>
        /// The purge log is built from in-memory field values, mixing Display and System keys,
        /// before cPurgeNACRS removes the record. The empty string fills one fixed slot in the
        /// argument list.
        /// </summary>
        public override void Purge()
        {
            string providerNbrType = "";

            // The three provider fields are passed in the order FK30117, FK30119, FK30118.
            providerNbrType = cGetFullName.Execute(this.Fields["FK30117"].FieldElements[1][eFieldValueKey.System], this.Fields["FK30119"].FieldElements[1][eFieldValueKey.System], this.Fields["FK30118"].FieldElements[1][eFieldValueKey.System]);


            cSavePurgeLog.Execute(this.CoreController.CoreControlDetail,
                this.ModuleOwner, 
                (int) this.ModuleElement.ModuleType, 
                (int) this.ModuleElement.ModuleID, 
                this.ModuleDataAccess.RecordKey, 
                this.Fields["FK30015"].FieldElements[1][eFieldValueKey.Display],
                this.Fields["FK30022"].FieldElements[1][eFieldValueKey.Display], 
                providerNbrType,
                this.Fields["FK30403"].FieldElements[1][eFieldValueKey.Display], 
                this.Fields["FK30404"].FieldElements[1][eFieldValueKey.Display],
                this.Fields["FK30007"].FieldElements[1][eFieldValueKey.System],
                this.Fields["FK30008"].FieldElements[1][eFieldValueKey.System], 
                this.Fields["FK30018"].FieldElements[1][eFieldValueKey.System],
                this.Fields["FK30016"].FieldElements[1][eFieldValueKey.Display], 
                this.Fields["FK30017"].FieldElements[1][eFieldValueKey.Display],
                "",
                this.Fields["FK30020"].FieldElements[1][eFieldValueKey.Display],
                this.Fields["FK32303"].FieldElements[1][eFieldValueKey.Display],
                this.Fields["FK32302"].FieldElements[1][eFieldValueKey.Display],
                this.Fields["FK32304"].FieldElements[1][eFieldValueKey.Display],
                this.Fields["FK32305"].FieldElements[1][eFieldValueKey.Display],
                this.Fields["FK30037"].FieldElements[1][eFieldValueKey.Display]);

            cPurgeNACRS.Execute(this.ModuleDataAccess.RecordKey);
        }

        /// <summary>
        /// Reports the IsNoVerify state left by PostFill, so verification can be refused for
        /// historical records.
        /// </summary>
        public override IOperationElement PreVerify()
        {
            cOperationElement operations = new cOperationElement
            {
                [eOperationElement.IsNoVerifyClinicHist] = this.IsNoVerify
            };
            operations.Import(base.PreVerify());
            return operations;
        }

        /// <summary>
        /// Uses the module's own Messages collection and allowDisableClear true.
        /// </summary>
        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return this.Verify(this.Messages, verifyLevel, editLibrary, true);
        }

        /// <summary>
        /// Keeps the caller's message collection but always passes allowDisableClear as true.
        /// </summary>
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return this.Verify(messages, verifyLevel, editLibrary, true);
        }

        /// <summary>
        /// The edit result from base is written back into the status fields. A System library run
        /// updates FK32302 and FK32308, Custom updates only FK32308, and any other library updates
        /// neither. The pair is returned unchanged.
        /// </summary>
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            IVerifyType verify;
            verify = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);
            if (editLibrary == eEditLibrary.System || editLibrary == eEditLibrary.System)
            {
                this.SetSystemVerify(verify.VerifyTypeSystem);
            }
            if (editLibrary == eEditLibrary.Custom || editLibrary == eEditLibrary.System)
            {
                this.SetCustomVerify(verify.VerifyTypeEMT);
            }
            return verify;
        }

        public override void SaveChartDefaultValue()
        {
            // The chart default is saved under FK30022 parsed as a long.
            cSaveChartNACRS.Execute(this, cCommonMethods.ParseLong(this.Fields["FK30022"].FieldElements[1][eFieldValueKey.System]));
        }

        /// <summary>
        /// Marks the record complete with "3991" and stamps the finish date and time only when no
        /// valid date is present yet.
        /// </summary>
        public override void SetComplete()
        {
            this.Fields["FK32303"].FieldElements[1][eFieldValueKey.System] = "3991"; //complete

            if (!cCommonMethods.IsDate(this.Fields["FK30029"].FieldElements[1][eFieldValueKey.System])) //If a date has already been entered do not supersede
            {
                this.Fields["FK30029"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                // Time is stored as 24-hour "HH:mm", e.g. 14:05.
                this.Fields["FK30030"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        /// <summary>
        /// Chooses the next file code for FK32305 from the current file state (FK32304) and the
        /// record's submit province.
        /// </summary>
        public override void SetFileCorrection()
        {
            // Default is "4011"; a "4002" file becomes "4012".
            string newFile = "4011"; // ORIGINAL

            if (this.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4002") //Transferred File
            {
                newFile = "4012"; // TRANSFER
            }

            switch (this.ModuleElement.RecordElement[eRecordSettingKey.SubmitProvince])
            {
                // Provinces C and A turn any "4003" file into "4015". E and D do so only when
                // RecordType is "ED"; otherwise a "4003" file stays "4011". Other provinces never
                // get "4015".
                case "C":
                case "A":
                    if (this.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4003") //Deleted file
                    {
                        newFile = "4015"; 
                    }
                    break;
                case "E":
                case "D":
                    if (this.ModuleElement.RecordElement[eRecordSettingKey.RecordType] == "ED" && this.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4003") //Deleted file
                    {
                        newFile = "4015"; 
                    }
                    break;

            }

            this.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = newFile;
            
            //MIQ#1142, reset patient flag
            if (newFile == "4012")
            {
                if (cCommonMethods.ParseInteger(cCommonMethods.GetFieldElementSystem(this.Fields["FK32905"], 1)) > 0)
                {
                    this.Fields["FK32917"].FieldElements[1][eFieldValueKey.System] = "1";
                }
                
                if (cCommonMethods.ParseInteger(cCommonMethods.GetFieldElementSystem(this.Fields["FK32905"], 2)) > 0)
                {
                    this.Fields["FK32917"].FieldElements[2][eFieldValueKey.System] = "1";
                }
            }
        }
        #endregion

        #region "Internal Methods"
        /// <summary>
        /// Only module-owned records are stamped, and only when FK30026 holds no valid date. Date,
        /// time and current user ID are written together, so reloading an existing record keeps its
        /// original values.
        /// </summary>
        private void SetInputFields()
        {
            if (this.ModuleOwner == eModuleOwner.Module)
            {
                if (!cCommonMethods.IsDate(this.Fields["FK30026"].FieldElements[1][eFieldValueKey.System]))
                {
                    this.Fields["FK30026"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                    this.Fields["FK30027"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                    this.Fields["FK30028"].FieldElements[1][eFieldValueKey.System] = this.CoreController.CoreControlDetail.User.UserID.ToString();
                }
            }
        }

        /// <summary>
        /// Volume defaults need any volume permission other than NONE; the call is given FK30022,
        /// FK30023 and FK30013.
        /// </summary>
        private void DefaultVolume()
        {
            //The configure condition stops the general default from updating volume when data is copied.

            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE)
            {
                cDefaultVisitVOL.Execute(this, "FK30022", "FK30023", "FK30013");
            }
        }

        /// <summary>
        /// Both volume and chart-deficiency permissions must be other than NONE. The volume ID
        /// comes from FK30023 parsed as a long.
        /// </summary>
        private void UpdateDeficiencyVolume()
        {
            if (this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE && 
                this.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartDeficiency] != eCDKeyPermission.NONE)
            {
                cUpdateDeficiencyVOL.Execute(this.ModuleDataAccess.RecordKey, cCommonMethods.ParseLong(this.Fields["FK30023"].FieldElements[1][eFieldValueKey.System]));
            }
        }

        /// <summary>
        /// Profile records are never reported as duplicates. For other records, a parameterized
        /// text query looks for another record with the same patient, institution, admit date and
        /// time, encounter number and sequence, and abstract number.
        /// </summary>
        private bool CheckDuplicate()
        {
            if (this.ModuleElement.IsProfile) return false;

            //MIQ#3601. The search query is a performance offender and the general purpose cCheckRecordDuplicate is not constructed well.  Created a customized sql to query and double check the database later.
            cCommand command = new cCommand(eCommandType.TextStatement, "", "");

            StringBuilder sb = new StringBuilder();

            sb.Append(" select r.RecordID from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(" inner join NACRS_Abstract a with (nolock) on r.RecordID = a.RecordID ");
            // Null IsProfile, RegionID or HospitalID on a stored record counts as a match, so
            // older rows with unset links are still compared.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = @isProfile) and r.AppType = @appType ");
            // Excludes the record being saved, so it cannot match itself.
            sb.Append(" and r.RecordID <> @recordKey ");
            sb.Append(" and (r.RegionID is null or r.RegionID = @regionalLink) ");
            sb.Append(" and (r.HospitalID is null or r.HospitalID = @hospitalLink) ");
            sb.Append(" and r.PatientID = @patientID ");
            sb.Append(" and v.InstitutionNumber = @institutionNumber ");
            sb.Append(" and v.AdmitDate = @admitDate ");
            sb.Append(" and v.AdmitTime = @admitTime ");
            sb.Append(" and v.EncounterNumber = @encounterNumber ");
            sb.Append(" and v.EncounterSequence = @encounterSequence ");
            // A null stored abstract number compares as 0, matching the IsNullDefaultZero
            // treatment of an empty FK30020.
            sb.Append(" and isnull(a.AbstractNumber, 0) = @abstractNumber ");

            command.CommandText = sb.ToString();

            // The query compares against profile value 0 only.
            command.Parameters.Include(new cParameter("@isProfile", DbType.Int32, 0, 0));
            command.Parameters.Include(new cParameter("@AppType", DbType.Int32, 0, (int)eModuleID.CurrentNACRS3)); 
            command.Parameters.Include(new cParameter("@recordKey", DbType.Int64, 0, cCommonMethods.IsNullDefaultZero(this.ModuleDataAccess.RecordKey.ToString())));
            command.Parameters.Include(new cParameter("@regionalLink", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(this.Fields["FK30012"].FieldElements[1][eFieldValueKey.System])));
            command.Parameters.Include(new cParameter("@hospitalLink", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(this.Fields["FK30013"].FieldElements[1][eFieldValueKey.System])));
            command.Parameters.Include(new cParameter("@patientID", DbType.Int64, 0, this.Fields["FK30022"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new cParameter("@institutionNumber", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(this.Fields["FK30015"].FieldElements[1][eFieldValueKey.System])));
            command.Parameters.Include(new cParameter("@admitDate", DbType.String, 50, this.Fields["FK30210"].FieldElements[1][eFieldValueKey.System])); 
            command.Parameters.Include(new cParameter("@admitTime", DbType.String, 50, this.Fields["FK30211"].FieldElements[1][eFieldValueKey.System])); 
            command.Parameters.Include(new cParameter("@encounterNumber", DbType.String, 50, this.Fields["FK30403"].FieldElements[1][eFieldValueKey.System])); 
            command.Parameters.Include(new cParameter("@encounterSequence", DbType.String, 50, this.Fields["FK30404"].FieldElements[1][eFieldValueKey.System])); 
            command.Parameters.Include(new cParameter("@abstractNumber", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(this.Fields["FK30020"].FieldElements[1][eFieldValueKey.System])));

            // cCheckRecordDuplicate.Execute runs the query and gives the final answer.
            return cCheckRecordDuplicate.Execute(command);

        }

        /// <summary>
        /// Works in two steps: the current FK32302 code is grouped into "Y", "W" or "E", then
        /// combined with the new verify type. For example, a current "4005" matches no case and
        /// stays "E"; with Pass it becomes "3982".
        /// </summary>
        private void SetSystemVerify(eVerifyType verifyType)
        {
            string status = "E";
            string databystatus = "";
            string qarequired = "D";
            bool useqar = false;

            if (qarequired == "D" || qarequired == "E")
            {
                useqar = true;
            }

            // Codes not listed here keep the initial status "E".
            switch (this.Fields["FK32302"].FieldElements[1][eFieldValueKey.System])
            {
                case "3981": //ACF
                case "3984": //SAF
                case "3985": //AQ F
                case "3986": //AA F
                    status = "Y";
                    break;
                case "3982": //AQIP
                case "3987": //AAIP
                case "4007": //CA
                    status = "W";
                    break;
                case "3983": //ASH
                case "4008": //CSH
                    status = "E";
                    break;
            }

            switch (verifyType)
            {
                // Warn and Idle always write "3981", whatever the current status.
                case eVerifyType.Warn: // stands for VerifyAll: no declared member of its own
                case eVerifyType.Idle:
                    //Setting verification status to all fields verified assume the others flags are ignored
                    databystatus = "3981"; //System Generated "ACF"
                    break;
                // With Pass, status "Y" gives "3985" and status "W" or "E" gives "3982".
                case eVerifyType.Pass:
                    if (useqar)
                    {
                        if (status == "Y")
                        {
                            databystatus = "3985"; //Element Cleared AQ F
                        }
                        else if (status == "W" || status == "E")
                        {
                            databystatus = "3982"; //AQIP
                        }
                    }
                    else
                    {
                        databystatus = "3982"; //AQIP
                    }
                    break;
                // With Information or Critical, "Y" gives "3986", "W" gives "3987" and "E" gives
                // "3983".
                case eVerifyType.Information: // stands for Column: no declared member of its own
                case eVerifyType.Critical: // stands for Custom: no declared member of its own
                    if (useqar)
                    {
                        if (status == "Y")
                        {
                            databystatus = "3986"; //System Generated "AA F"
                        }
                        else if (status == "W")
                        {
                            databystatus = "3987"; //AAIP
                        }
                        else if (status == "E")
                        {
                            databystatus = "3983"; //ASH
                        }
                    }
                    else
                    {
                        databystatus = "3983"; //ASH
                    }
                    break;
                default:  // Unrecognized Verify Type
                    break;
            }
            // Written unconditionally, so a verify type outside the listed cases stores an empty
            // string.
            this.Fields["FK32302"].FieldElements[1][eFieldValueKey.System] = databystatus;

        }

        /// <summary>
        /// Maps the verify type to an FK32308 code. VerifyType reads these back as Idle (for "4010"
        /// and "3988"), Pass ("3989") or Information ("3990"). Unlisted types leave the field
        /// unchanged.
        /// </summary>
        private void SetCustomVerify(eVerifyType verifyType)
        {
            switch (verifyType)
            {
                case eVerifyType.Warn: // stands for VerifyAll: no declared member of its own
                    this.Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "4010"; // EMT Verification Partially Complete
                    break;
                case eVerifyType.Idle:
                    this.Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "3988"; // O : Not Coded
                    break;
                case eVerifyType.Pass: 
                    this.Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "3989"; // Q : EMT Verification (QA)
                    break;
                case eVerifyType.Information: // stands for Column: no declared member of its own
                case eVerifyType.Critical: // stands for Custom: no declared member of its own
                    this.Fields["FK32308"].FieldElements[1][eFieldValueKey.System] = "3990"; // E : EMT Verification In Progress
                    break;
                default:  // Unrecognized Verify Type
                    break;
            }
        }

        /// <summary>
        /// Returns whether the user should be asked to confirm completion, and writes FK32303 in
        /// every case for module-owned records. The prompt setting comes from the PromptLoc profile
        /// element parsed as a boolean. It depends on VerifyType, so it reflects the FK32302 code
        /// written by the last Verify.
        /// </summary>
        private bool CheckCompletePrompt()
        {
            if (this.ModuleOwner != eModuleOwner.Module) return false;

            bool completePrompt = cCommonMethods.ParseBoolean(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.PromptLoc));
            string complete = "3994"; //Incomplete

            // VerifyType only yields Idle, Pass or Information for the system part, so one of
            // these three branches always runs.
            switch (this.VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Information: //ASH has missing data don't set anything // stands for Column: no declared member of its own
                    completePrompt = false;
                    complete = "3993"; //Don't Know
                    break;
                // With Pass, the value is "3992" unless FK32303 was already "3991". The finish
                // date is stamped when no prompt is set and the field's default is "3991".
                case eVerifyType.Pass: //AQIP
                    complete = "3992"; //Unknown
                    if (this.Fields["FK32303"].FieldElements[1][eFieldValueKey.System] == "3991") complete = "3991"; //Complete
                    if (!completePrompt && this.Fields["FK32303"].FieldDetail.DefaultValue == "3991") this.SetFinishDate("FK30029", "FK30030"); //Complete
                    break;
                // With Idle and no prompt, the record is completed directly. With a prompt,
                // FK32303 becomes "3994" and the method returns true.
                case eVerifyType.Idle: //ACF
                    if (!completePrompt)
                    {
                        complete = "3991"; //Complete
                        this.SetFinishDate("FK30029", "FK30030");
                    }
                    break; 
            }
            this.Fields["FK32303"].FieldElements[1][eFieldValueKey.System] = complete;
            return completePrompt;
        }

        /// <summary>
        /// True only for FK32304 "4002", the code SetFileCorrection treats as a transferred file.
        /// </summary>
        protected override bool CheckFileCreate()
        {
            if (this.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4002") 
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Also true for "4003", the deleted-file code.
        /// </summary>
        private bool CheckFileCreateAny()
        {
            if (this.CheckFileCreate() || this.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4003")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Auto correction needs an existing file ("4002" or "4003") and neither the prompt case
        /// nor the manual case.
        /// </summary>
        private bool CheckFileCorrectAuto()
        {
            //Avoid auto file correction when tranferring from NACRS to ED.
            if (!this.CheckFileCorrectPrompt() && !this.CheckFileCorrectManual() && this.CheckFileCreateAny()) return true;

            return false;
        }

        /// <summary>
        /// Manual correction: profile PromptLoc is exactly "M" and the file is "4003".
        /// </summary>
        private bool CheckFileCorrectManual()
        {
            if (this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.PromptLoc) == "M" && this.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4003") //Deleted file
                return true;
            return false;
        }

        /// <summary>
        /// Prompted correction: profile PromptLoc is exactly "P" and the file is "4003"; PreSave
        /// returns this as IsFileCorrectPrompt.
        /// </summary>
        private bool CheckFileCorrectPrompt()
        {
            if (this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.PromptLoc) == "P" && this.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] == "4003") //Deleted file
                return true;

            return false;
        }

        /// <summary>
        /// Same test as CheckFileCreateAny, so PreDelete forces a correction for both "4002" and
        /// "4003" files.
        /// </summary>
        private bool CheckFileCorrectDelete()
        {
            // MICD-510:
            //  - Only the data that has finished being sent to NACRS needs a file correction.
            //    When a record hasn't been sent, then the "Deleted" status indicates to
            //    NACRS that the record has been inactivated and should no longer be sent.
            return this.CheckFileCreateAny();
        }

        private bool CheckNACRSLevelNotMatch()
        {
            // Institution number FK30015 is parsed as a long and checked against the report level
            // for CurrentNACRS3.
            return cCheckInstitutionReportLevel.Execute(eModuleID.CurrentNACRS3, cCommonMethods.ParseLong(this.Fields["FK30015"].FieldElements[1][eFieldValueKey.System]));
        }

        private bool CheckNACRSLiteFlag()
        {
            // Each of the two lite checks tests a single FK32309 code; the "4552" seeded in
            // PostNew matches neither.
            if (this.Fields["FK32309"].FieldElements[1][eFieldValueKey.System] == "4550") // NACRS-LITE Flag
                return true;
            
            return false;
        }

        private bool CheckNACRSLiteSubmit()
        {
            if (this.Fields["FK32309"].FieldElements[1][eFieldValueKey.System] == "4551") // NACRS-LITE Submit
                return true;
            
            return false;
        }

        /// <summary>
        /// Besides returning the flag, this sets IsNoVerify, which PreVerify, PreEdit and PreSave
        /// later read.
        /// </summary>
        private bool CheckHistoricalNoVerify()
        {
            int intYear = this.ModuleElement.RecordElement.FiscalYear;

            // Unverified Historical Data Applies Only to fiscal years up to 2012
            if (intYear <= 0 || intYear > 2012) return false;

            this.IsNoVerify = true;

            return true;
        }

        private bool CheckHistoricalNoSave()
        {
            // Saving is blocked only for historical records whose profile AccessUpdateHistory
            // element does not parse as true.
            return (this.IsNoVerify && !cCommonMethods.ParseBoolean(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AccessUpdateHistory)));
        }

        private void SetReciporBillFileCorrection()
        {
            // FK32307 is parsed as a long before the comparison, so only the numeric values 4111
            // and 4114 trigger the change.
            long reciprocalBilling = cCommonMethods.ParseLong(this.Fields["FK32307"].FieldElements[1][eFieldValueKey.System]);

            if (reciprocalBilling == 4111 || reciprocalBilling == 4114)
            {
                this.Fields["FK32307"].FieldElements[1][eFieldValueKey.System] = "4113";
            }
        }
        #endregion
    }
}
