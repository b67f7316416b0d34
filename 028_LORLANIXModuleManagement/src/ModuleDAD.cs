/*
 * Adapts the shared record module for one record type by seeding and stamping field values in the
 * lifecycle hooks that the base class exposes (fill, new, edit, save, delete, verify, purge). Each
 * Pre/Post hook returns an operation element that combines its own flags with the base hook's
 * result through Import. Verify writes its outcome as codes into FK12602 (system library) and
 * FK12608 (custom library), and the VerifyType property reads those codes back, so the two
 * mappings have to stay in step. The historical flag IsNoVerify is cleared in Fill and PreNew, may
 * be set in PostFill, and is read by PreEdit, PreSave and PreVerify. For the GALNEVIK owner,
 * PostFill can build a customer screen, and PostSave saves that same screen later.
 */
using System;
using System.Data;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Passes the caller's collaborators straight to the base constructor and adds a new
    /// DAD_RuleSetFactory as the rule set source.
    /// </summary>
    internal class ModuleDAD : cModule
    {
        #region | Attribule

        /// <summary>
        /// Set only by BuildCustomScreen_GALNEVIK or SetCustomScreen and otherwise null.
        /// GetCustomScreen returns whatever reference is held, null included.
        /// </summary>
        private GALNEVIK_CustomerScreen customerScreen;
        #endregion

        #region | Constructor

        internal ModuleDAD(
            long userID,
            ICoreController coreController,
            IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess,
            IModuleTrigger moduleTrigger,
            IModuleGrouper moduleGrouper
        )
            : base(
                userID,
                coreController,
                moduleElement,
                moduleDataAccess,
                moduleTrigger,
                moduleGrouper,
                new DAD_RuleSetFactory()
            )
        {
            // Sets ModuleTitleField to 1 on FK10020. The same field supplies the patient ID in
            // CheckDuplicate, the first argument to cDefaultVisitVOL and a description in the
            // purge log.
            Fields["FK10020"].FieldDetail.ModuleTitleField = 1;
        }
        #endregion
        #region    | Verify

        /// <summary>
        /// Derives the status from the stored codes and does not re-run edits. An idle record
        /// reports Pass for both libraries; otherwise FK12602 and FK12608 are mapped back. For
        /// example, "2063", which SetSystemVerify writes for Idle or Warn, falls to default and
        /// reads as Idle, so a Warn result is not recovered as Warn.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                // Both parts start as Pass, and an idle record returns them unchanged.
                cVerifyType verifyType = new(eVerifyType.Pass, eVerifyType.Pass);
                if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                {
                    return verifyType;
                }

                // Reverses SetSystemVerify: 2061 reads as Pass and 2062 as Error. Any other code,
                // such as 2063 or the 2064 that PostNew seeds, reads as Idle.
                switch (Fields["FK12602"].FieldElements[1][eFieldValueKey.System])
                {
                    case "2061":
                        verifyType.VerifyTypeSystem = eVerifyType.Pass;
                        break;
                    case "2062":
                        verifyType.VerifyTypeSystem = eVerifyType.Error;
                        break;
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                }

                // Reverses SetCustomVerify: 2176 and 2179 both read as Pass, so an Information
                // result stored as 2179 comes back as Pass. 2177 reads as Error, and anything
                // else, such as 2178 or PostNew's 2180, reads as Idle.
                switch (Fields["FK12608"].FieldElements[1][eFieldValueKey.System])
                {
                    case "2176":
                    case "2179":
                        verifyType.VerifyTypeEMT = eVerifyType.Pass;
                        break;
                    case "2177":
                        verifyType.VerifyTypeEMT = eVerifyType.Error;
                        break;
                    default:
                        verifyType.VerifyTypeEMT = eVerifyType.Idle;
                        break;
                }

                return verifyType;
            }
        }

        /// <summary>
        /// Clears the historical flag before the base load so it does not carry over from the
        /// previously loaded record. PostFill may set it again.
        /// </summary>
        public override void Fill()
        {
            IsNoVerify = false;
            base.Fill();
        }
        /// <summary>
        /// Runs after a record is loaded. It gathers lock-down, file-create and historical flags,
        /// merges the base result, then applies the GALNEVIK screen counts, coder number, input
        /// stamps, volume and finally auto-fill.
        /// </summary>
        public override IOperationElement PostFill()
        {
            // Convert.ToInt32 on a bool gives 1 or 0, so FK19997 holds "1" for a profile record
            // and "0" otherwise.
            Fields["FK19997"].FieldElements[1][eFieldValueKey.System] = Convert.ToInt32(ModuleElement.IsProfile).ToString();

            // These checks run before base.PostFill and before any defaults below are written, so
            // they see the loaded values. CheckHistoricalNoVerify also sets IsNoVerify as a side
            // effect.
            cOperationElement operationElement = new cOperationElement()
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.IsFileCreate] = CheckFileCreate(),
                [eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify()
            };
            operationElement.Import(base.PostFill());

            BuildCustomScreen_GALNEVIK();
            cDefaultCoderNumber.Execute(this, "FK10019");
            SetInputFields();
            DefaultVolume();

            // Auto-fill runs only when GetUserSaved reports Unknown, and it comes after every
            // other default in this method.
            if (GetUserSaved() == eUserSavedStatus.Unknown)
            {
                cCommonMethods.AutoFillProject12DAD(this);
            }

            return operationElement;
        }
        /// <summary>
        /// Acts only for the GALNEVIK owner and only when FK12802 is visible. It creates the
        /// customer screen and writes the item counts of its three collections as text into
        /// FK12802, FK12803 and FK12807. A null collection leaves its field unchanged, while an
        /// empty one writes "0"; for example, three admitting-area items give FK12802 = "3".
        /// </summary>
        private void BuildCustomScreen_GALNEVIK()
        {
            if (ModuleOwner == eModuleOwner.GALNEVIK
                && Fields["FK12802"].FieldDetail.FieldVisible == eFieldVisible.VISIBLE)
            {
                customerScreen = new GALNEVIK_CustomerScreen(this);
                if (customerScreen.AdmittingArea != null)
                {
                    Fields["FK12802"].FieldElements[1][eFieldValueKey.System] = customerScreen.AdmittingArea.Count().ToString();
                }

                if (customerScreen.NursingArea != null)
                {
                    Fields["FK12803"].FieldElements[1][eFieldValueKey.System] = customerScreen.NursingArea.Count().ToString();
                }

                if (customerScreen.ORProcedure != null)
                {
                    Fields["FK12807"].FieldElements[1][eFieldValueKey.System] = customerScreen.ORProcedure.Count().ToString();
                }
            }
        }
        /// <summary>
        /// Resets the historical flag for the new record and asks for a default chart only when the
        /// record is not a profile.
        /// </summary>
        public override IOperationElement PreNew()
        {
            IsNoVerify = false;
            cOperationElement operationElement = new cOperationElement()
            {
                [eOperationElement.NeedDefaultChart] = !ModuleElement.IsProfile
            };
            operationElement.Import(base.PreNew());
            return operationElement;
        }

        /// <summary>
        /// Seeds a new record with fixed starting codes, then applies chart, coder number, volume
        /// and input stamps before the base PostNew. FK12602 starts at 2064 and FK12608 at 2180,
        /// and VerifyType maps neither, so a non-idle new record reads as Idle in both libraries
        /// until Verify runs.
        /// </summary>
        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            Fields["FK19997"].FieldElements[1][eFieldValueKey.System] = Convert.ToInt32(ModuleElement.IsProfile).ToString();

            Fields["FK10002"].FieldElements[1][eFieldValueKey.System] = "10000";
            Fields["FK10003"].FieldElements[1][eFieldValueKey.System] = "10000";
            Fields["FK12606"].FieldElements[1][eFieldValueKey.System] = "0";
            Fields["FK12605"].FieldElements[1][eFieldValueKey.System] = "2091";
            Fields["FK12604"].FieldElements[1][eFieldValueKey.System] = "2081";
            Fields["FK12603"].FieldElements[1][eFieldValueKey.System] = "2074";
            Fields["FK12602"].FieldElements[1][eFieldValueKey.System] = "2064";
            Fields["FK12608"].FieldElements[1][eFieldValueKey.System] = "2180";

            cDefaultChartDAD.Execute(this, parentID);
            cDefaultCoderNumber.Execute(this, "FK10019");
            // Unlike PostFill, volume is defaulted before the input stamps here. The two calls
            // touch different fields: FK10020, FK10021 and FK10013 against FK10026 to FK10028.
            DefaultVolume();
            SetInputFields();

            return base.PostNew(parentID, linkID, enctrID);
        }
        /// <summary>
        /// Reports only the lock-down flag and the historical no-save flag. The duplicate and
        /// complete checks are added in PreSave.
        /// </summary>
        public override IOperationElement PreEdit()
        {
            cOperationElement operationElement = new cOperationElement()
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoSave()
            };
            operationElement.Import(base.PreEdit());
            return operationElement;
        }
        /// <summary>
        /// Applies the file-correction and reciprocal-billing code changes first, then builds the
        /// flags. CheckCompletePrompt inside the initializer also rewrites FK12603 and may stamp
        /// the finish date, so building the result changes fields for GALNEVIK records.
        /// </summary>
        public override IOperationElement PreSave()
        {
            // Skipped during batch verify. Otherwise, when FK12604 is 2082, SetFileCorrection
            // moves FK12605 to 2092.
            if (!IsBatchVerify && CheckFileCorrectAuto())
            {
                SetFileCorrection();
            }

            SetReciporBillFileCorrection();

            cOperationElement operationElement = new cOperationElement()
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.WarnDuplicateRecord] = CheckDuplicate(),
                [eOperationElement.IsCompletePrompt] = CheckCompletePrompt(),
                [eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt(),
                [eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoSave()
            };
            operationElement.Import(base.PreSave());
            return operationElement;
        }
        /// <summary>
        /// After the record is written, runs the DAD_ReplicateIntervention procedure for this
        /// record key and then collects follow-up actions. It then saves the customer screen,
        /// updates deficiency volume and, for non-profile records with a verified system status,
        /// runs completion.
        /// </summary>
        public override IOperationElement PostSave()
        {
            ICommand command = new cCommand(eCommandType.StoredProcedure, "DAD_ReplicateIntervention");
            command.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, 0, ModuleDataAccess.RecordKey.ToString()));
            cDataAccess.GetInstance().ExecuteStatement(command);

            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.HL7OutSend] = CheckHL7OutSend();

            // Records whose search date falls before the cutoff pass "0" as the show-complete
            // setting; later records pass the profile's ShowCompleteCJRR value.
            if (ModuleElement.RecordElement.SearchDate < DateTime.Parse("2018-04-01"))
            {
                operationElement[eOperationElement.LaunchCJRR] = cCheckCJRRLink.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile, "0", ModuleDataAccess.RecordKey, 0L);
            }
            else
            {
                operationElement[eOperationElement.LaunchCJRR] = cCheckCJRRLink.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile,
                    CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ShowCompleteCJRR), ModuleDataAccess.RecordKey, 0L);
            }

            // PromptLoc enables the prompt when it is "1" or a case-insensitive "Y". LaunchLocator
            // is then set only if the user has locator permission, and stays unset otherwise.
            if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.PromptLoc) == "1"
                || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.PromptLoc).ToUpper() == "Y")
            {
                if (cCheckLocatorPermission.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile))
                {
                    operationElement[eOperationElement.LaunchLocator] = true;
                }
            }

            if (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.PromptLoc) == "1"
                || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.PromptLoc).ToUpper() == "Y")
            {
                // The deficiency launch reads the same PromptLoc setting but is gated by its own
                // permission check.
                if (cCheckDeficiencyPermission.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile))
                {
                    operationElement[eOperationElement.LaunchDeficiency] = true;
                }
            }

            operationElement.Import(base.PostSave());

            // The customer screen exists only if BuildCustomScreen_GALNEVIK ran in PostFill or
            // SetCustomScreen was called; records opened through PostNew save none.
            if (customerScreen != null)
            {
                customerScreen.Save();
            }

            UpdateDeficiencyVolume();

            if (!ModuleElement.IsProfile)
            {
                // Completion runs only when the stored system status is 2061 or 2062, the two
                // codes that VerifyType maps to Pass and Error. Any other code skips it.
                if (Fields["FK12602"].FieldElements[1][eFieldValueKey.System] == "2061"
                    || Fields["FK12602"].FieldElements[1][eFieldValueKey.System] == "2062")
                {
                    cAQ_Complete.Execute(CoreController.CoreControlDetail, ModuleDataAccess.RecordKey);
                }
            }

            return operationElement;
        }
        /// <summary>
        /// When FK12604 is 2082, deleting first sets the file-correction code and reports
        /// IsFileCorrectDelete, so the caller learns that a correction was recorded.
        /// </summary>
        public override IOperationElement PreDelete()
        {
            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            if (CheckFileCorrectDelete())
            {
                SetFileCorrection();
                operationElement[eOperationElement.IsFileCorrectDelete] = true;
            }

            operationElement.Import(base.PreDelete());
            return operationElement;
        }

        /// <summary>
        /// Writes a purge log from the current field values before cPurgeDAD deletes the record, so
        /// the fields must still be loaded when this runs. Coded fields are logged by description
        /// and the others by system value.
        /// </summary>
        public override void Purge()
        {
            // Name parts go to cGetFullName in the order FK10115, FK10117, FK10116.
            string patientName = cGetFullName.Execute(Fields["FK10115"].FieldElements[1][eFieldValueKey.System], Fields["FK10117"].FieldElements[1][eFieldValueKey.System], Fields["FK10116"].FieldElements[1][eFieldValueKey.System]);

            cSavePurgeLog.Execute(CoreController.CoreControlDetail, ModuleOwner, (int)ModuleElement.ModuleType,
            (int)ModuleElement.ModuleID, ModuleDataAccess.RecordKey, Fields["FK10014"].FieldElements[1][eFieldValueKey.Description], Fields["FK10020"].FieldElements[1][eFieldValueKey.Description], patientName,
            Fields["FK10507"].FieldElements[1][eFieldValueKey.Description], "", Fields["FK10007"].FieldElements[1][eFieldValueKey.System], Fields["FK10008"].FieldElements[1][eFieldValueKey.System],
            Fields["FK12607"].FieldElements[1][eFieldValueKey.System], Fields["FK10015"].FieldElements[1][eFieldValueKey.Description], Fields["FK10016"].FieldElements[1][eFieldValueKey.Description],
            Fields["FK10017"].FieldElements[1][eFieldValueKey.Description], Fields["FK10018"].FieldElements[1][eFieldValueKey.Description],
            Fields["FK12603"].FieldElements[1][eFieldValueKey.Description], Fields["FK12602"].FieldElements[1][eFieldValueKey.Description],
            Fields["FK12604"].FieldElements[1][eFieldValueKey.Description], Fields["FK12605"].FieldElements[1][eFieldValueKey.Description],
            Fields["FK10034"].FieldElements[1][eFieldValueKey.Description]);

            cPurgeDAD.Execute(ModuleDataAccess.RecordKey);
        }
        /// <summary>
        /// Reports the historical flag as it stands without re-checking the fiscal year, so it
        /// depends on the value that Fill, PreNew or PostFill last left.
        /// </summary>
        public override IOperationElement PreVerify()
        {
            cOperationElement operationElement = new cOperationElement()
            {
                [eOperationElement.IsNoVerifyClinicHist] = IsNoVerify
            };
            operationElement.Import(base.PreVerify());
            return operationElement;
        }
        /// <summary>
        /// Both shorter overloads delegate to the four-argument form with allowDisableClear true;
        /// this one uses the module's own Messages.
        /// </summary>
        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(Messages, verifyLevel, editLibrary, true);
        }
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }
        /// <summary>
        /// Runs the base edits, then writes the outcome into FK12602, FK12608 or both, depending on
        /// which library ran. For example, editLibrary Custom with VerifyTypeEMT Error writes
        /// FK12608 = 2177 and leaves FK12602 as it was.
        /// </summary>
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);
            if (editLibrary == eEditLibrary.System || editLibrary == eEditLibrary.Both)
            {
                SetSystemVerify(verifyType.VerifyTypeSystem);
            }

            if (editLibrary == eEditLibrary.Custom || editLibrary == eEditLibrary.Both)
            {
                SetCustomVerify(verifyType.VerifyTypeEMT);
            }

            return verifyType;
        }

        /// <summary>
        /// Hands chart-default saving to cSaveChartDAD with this module.
        /// </summary>
        public override void SaveChartDefaultValue()
        {
            cSaveChartDAD.Execute(this);
        }

        /// <summary>
        /// Always sets FK12603 to 2071. FK10029 and FK10030 are stamped with the current date and
        /// an HH:mm time only when FK10029 does not already hold a date, so an existing finish date
        /// is kept.
        /// </summary>
        public override void SetComplete()
        {
            Fields["FK12603"].FieldElements[1][eFieldValueKey.System] = "2071";

            if (cCommonMethods.IsDate(Fields["FK10029"].FieldElements[1][eFieldValueKey.System]) == false)
            {
                Fields["FK10029"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK10030"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        /// <summary>
        /// Changes FK12605 only when FK12604 is 2082 and writes nothing otherwise. PreSave and
        /// PreDelete make the same check before calling here, so for them the test runs twice.
        /// </summary>
        public override void SetFileCorrection()
        {
            if (CheckFileCreate())
            {
                Fields["FK12605"].FieldElements[1][eFieldValueKey.System] = "2092";
            }
        }
        public override object GetCustomScreen()
        {
            return customerScreen;
        }
        /// <summary>
        /// The cast throws InvalidCastException when screen is some other type. A null argument
        /// casts fine and clears the held screen, so PostSave then saves nothing.
        /// </summary>
        public override void SetCustomScreen(object screen)
        {
            customerScreen = (GALNEVIK_CustomerScreen)screen;
        }
        private void SetInputFields()
        {
            // Input date, time and user are stamped once for GALNEVIK, only while FK10026 has no
            // valid date.
            if (ModuleOwner == eModuleOwner.GALNEVIK
                && cCommonMethods.IsDate(Fields["FK10026"].FieldElements[1][eFieldValueKey.System]) == false)
            {
                Fields["FK10026"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK10027"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                // Stamps the current user's numeric ID as text, next to the date and time set
                // above.
                Fields["FK10028"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
            }
        }
        #endregion

        #region    | Function

        /// <summary>
        /// Defaults the visit volume from FK10020, FK10021 and FK10013 unless the profile's Volumes
        /// permission is NONE.
        /// </summary>
        private void DefaultVolume()
        {
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE)
            {
                cDefaultVisitVOL.Execute(this, "FK10020", "FK10021", "FK10013");
            }
        }
        /// <summary>
        /// Both the Volumes and ChartDeficiency permissions must be other than NONE. FK10021 is
        /// parsed with ParseLong and passed along with the record key.
        /// </summary>
        private void UpdateDeficiencyVolume()
        {
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE
                && CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartDeficiency] != eCDKeyPermission.NONE)
            {
                cUpdateDeficiencyVOL.Execute(ModuleDataAccess.RecordKey, cCommonMethods.ParseLong(Fields["FK10021"].FieldElements[1][eFieldValueKey.System]));
            }
        }
        #endregion

        #region    | Private

        /// <summary>
        /// Looks for another record of app type 10000 with the same patient, institution, discharge
        /// date and discharge time, whose region and hospital match or are unset, excluding this
        /// record's own key. cCheckRecordDuplicate gives the result.
        /// </summary>
        private bool CheckDuplicate()
        {
            //no duplicate check for profile record
            if (ModuleElement.IsProfile)
            {
                return false;
            }

            cCommand command = new cCommand(eCommandType.TextStatement, "");
            // commandInfo is the same object seen through ICommand and is used to set the text and
            // parameters; cCheckRecordDuplicate receives the concrete command.
            ICommand commandInfo = command;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(" select r.RecordID from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            // A stored null in IsProfile counts as a match, and likewise in RegionID or HospitalID
            // below, so rows with those columns unset remain candidates.
            sb.Append(" where (r.IsProfile is null or r.IsProfile = @isProfile) and r.AppType = @appType ");
            // Excludes the record itself, so saving an existing record does not match its own row.
            sb.Append(" and r.RecordID <> @recordKey ");
            sb.Append(" and (r.RegionID is null or r.RegionID = @regionalLink) ");
            sb.Append(" and (r.HospitalID is null or r.HospitalID = @hospitalLink) ");
            sb.Append(" and r.PatientID = @patientID ");
            sb.Append(" and v.InstitutionNumber = @institutionNumber ");
            sb.Append(" and v.DischargeDate = @dischargeDate ");
            sb.Append(" and v.DischargeTime = @dischargeTime ");
            commandInfo.CommandText = sb.ToString();

            commandInfo.Parameters.Include(new cParameter("@isProfile", DbType.Int32, 0, 0));
            commandInfo.Parameters.Include(new cParameter("@AppType", DbType.Int32, 0, 10000));
            commandInfo.Parameters.Include(new cParameter("@recordKey", DbType.Int64, 0, cCommonMethods.IsNullDefaultZero(ModuleDataAccess.RecordKey.ToString())));
            commandInfo.Parameters.Include(new cParameter("@regionalLink", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK10012"].FieldElements[1][eFieldValueKey.System])));
            commandInfo.Parameters.Include(new cParameter("@hospitalLink", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK10013"].FieldElements[1][eFieldValueKey.System])));
            commandInfo.Parameters.Include(new cParameter("@patientID", DbType.Int64, 0, Fields["FK10020"].FieldElements[1][eFieldValueKey.System]));
            commandInfo.Parameters.Include(new cParameter("@institutionNumber", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK10014"].FieldElements[1][eFieldValueKey.System])));
            // Discharge date and time are compared as strings, so a match needs both stored in the
            // same text form.
            commandInfo.Parameters.Include(new cParameter("@dischargeDate", DbType.String, 50, Fields["FK10402"].FieldElements[1][eFieldValueKey.System]));
            commandInfo.Parameters.Include(new cParameter("@dischargeTime", DbType.String, 50, Fields["FK10403"].FieldElements[1][eFieldValueKey.System]));

            return cCheckRecordDuplicate.Execute(command);
        }
        /// <summary>
        /// Writes the system result into FK12602: Pass and Information give 2061, Error gives 2062,
        /// and Idle and Warn give 2063. Any other value leaves the field unchanged.
        /// </summary>
        private void SetSystemVerify(eVerifyType verifyType)
        {
            switch (verifyType)
            {
                case eVerifyType.Pass:
                case eVerifyType.Information: // stands for Individual: no declared member of its own
                    Fields["FK12602"].FieldElements[1][eFieldValueKey.System] = "2061";
                    break;
                case eVerifyType.Error:
                    Fields["FK12602"].FieldElements[1][eFieldValueKey.System] = "2062";
                    break;
                case eVerifyType.Idle:
                case eVerifyType.Warn: // stands for Standard: no declared member of its own
                    Fields["FK12602"].FieldElements[1][eFieldValueKey.System] = "2063";
                    break;
            }
        }
        /// <summary>
        /// Works like SetSystemVerify but for FK12608, with Information getting its own code 2179
        /// while Pass gets 2176. VerifyType reads both of these back as Pass.
        /// </summary>
        private void SetCustomVerify(eVerifyType verifyType)
        {
            switch (verifyType)
            {
                case eVerifyType.Information: // stands for Individual: no declared member of its own
                    Fields["FK12608"].FieldElements[1][eFieldValueKey.System] = "2179";
                    break;
                case eVerifyType.Pass:
                    Fields["FK12608"].FieldElements[1][eFieldValueKey.System] = "2176";
                    break;
                case eVerifyType.Error:
                    Fields["FK12608"].FieldElements[1][eFieldValueKey.System] = "2177";
                    break;
                case eVerifyType.Idle:
                case eVerifyType.Warn: // stands for Standard: no declared member of its own
                    Fields["FK12608"].FieldElements[1][eFieldValueKey.System] = "2178";
                    break;
            }
        }
        /// <summary>
        /// Returns false at once for any owner other than GALNEVIK. Otherwise it picks the FK12603
        /// code from the system status and the auto-complete setting. Idle gives 2073 and no
        /// prompt. Error keeps 2071 if already set, otherwise 2072, and stamps the finish date when
        /// auto-complete is off and the field's default is 2071. Pass with auto-complete off gives
        /// 2071 and calls SetComplete unless the field is already 2071 with a date. Every other
        /// case writes 2074.
        /// </summary>
        private bool CheckCompletePrompt()
        {
            if (ModuleOwner != eModuleOwner.GALNEVIK)
            {
                return false;
            }

            // Auto-complete is decided by the profile's AutoSearch element for this record.
            bool autoComplete = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AutoSearch));
            string dataContex = "2074";
            // VerifyType reads the stored FK12602 code, so the outcome follows the last Verify,
            // and an idle record state reads as Pass.
            switch (VerifyType.VerifyTypeSystem)
            {
                //complete for system verify
                case eVerifyType.Idle:
                    autoComplete = false;
                    dataContex = "2073";
                    break;
                case eVerifyType.Error:
                    if (Fields["FK12603"].FieldElements[1][eFieldValueKey.System] == "2071")
                    {
                        dataContex = "2071";
                    }
                    else
                    {
                        dataContex = "2072";
                    }

                    if (!autoComplete && Fields["FK12603"].FieldDetail.DefaultValue == "2071")
                    {
                        SetFinishDate("FK10029", "FK10030");
                    }
                    break;
                case eVerifyType.Pass:
                    if (!autoComplete)
                    {
                        dataContex = "2071";
                        if (Fields["FK12603"].FieldElements[1][eFieldValueKey.System] != "2071"
                            || !cCommonMethods.IsDate(Fields["FK10029"].FieldElements[1][eFieldValueKey.System]))
                        {
                            SetComplete();
                        }
                    }
                    break;
            }

            Fields["FK12603"].FieldElements[1][eFieldValueKey.System] = dataContex;

            // Returns true only for the GALNEVIK owner with auto-complete on and a verify status
            // other than NoVerify, and the caller shows the complete prompt on that value.
            return autoComplete;
        }
        /// <summary>
        /// FK12604 equal to 2082 is the single test behind the file-create, auto-correct and
        /// delete-correct checks in this class.
        /// </summary>
        protected override bool CheckFileCreate()
        {
            return Fields["FK12604"].FieldElements[1][eFieldValueKey.System] == "2082";
        }
        private bool CheckFileCorrectAuto()
        {
            return CheckFileCreate();
        }
        private bool CheckFileCorrectPrompt()
        {
            return false;
        }
        private bool CheckFileCorrectDelete()
        {
            return CheckFileCreate();
        }
        /// <summary>
        /// Treats fiscal years 1 through 2012 as historical. For example, 2010 sets IsNoVerify and
        /// returns true, while 2013 or 0 returns false and leaves the flag as Fill or PreNew reset
        /// it.
        /// </summary>
        private bool CheckHistoricalNoVerify()
        {
            int fiscalYear = ModuleElement.RecordElement.FiscalYear;
            if (fiscalYear <= 0 || fiscalYear > 2012)
            {
                return false;
            }

            IsNoVerify = true;
            return true;
        }
        /// <summary>
        /// True only when the record is historical and the profile's AutoSearch setting parses as
        /// false.
        /// </summary>
        private bool CheckHistoricalNoSave()
        {
            return IsNoVerify && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AutoSearch));
        }
        /// <summary>
        /// Moves codes 2761 and 2764 in FK12609 to 2763 on every save and leaves other values as
        /// they are.
        /// </summary>
        private void SetReciporBillFileCorrection()
        {
            long reciprocalBilling = cCommonMethods.ParseLong(Fields["FK12609"].FieldElements[1][eFieldValueKey.System]);
            if (reciprocalBilling == 2761L || reciprocalBilling == 2764L)
            {
                Fields["FK12609"].FieldElements[1][eFieldValueKey.System] = "2763";
            }
        }
        /// <summary>
        /// Sends HL7 only for GALNEVIK, only when the system status is 2061 or 2062, and only when
        /// the institution looked up from FK10014 has KeepAuditHL7 set. No institution found gives
        /// false.
        /// </summary>
        private bool CheckHL7OutSend()
        {
            if (ModuleOwner != eModuleOwner.GALNEVIK)
            {
                return false;
            }

            if (Fields["FK12602"].FieldElements[1][eFieldValueKey.System] != "2061"
                && Fields["FK12602"].FieldElements[1][eFieldValueKey.System] != "2062")
            {
                return false;
            }

            IInstitution institution = CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Fields["FK10014"].FieldElements[1][eFieldValueKey.System]));
            if (institution == null)
            {
                return false;
            }

            return cCommonMethods.ParseBoolean(institution.InstitutionElements[eProfileElement.KeepAuditHL7]);
        }
        #endregion
    }
}
