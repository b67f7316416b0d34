/*
 * Runs one SDS record through its life cycle by overriding the cModule hooks for filling,
 * creating, editing, saving, deleting, purging and verifying. Each Pre/Post hook builds a
 * cOperationElement of flags, merges the base hook's result into it with Import, and returns it.
 * All record data is read and written as string codes in Fields, keyed by FK ids, at element index
 * 1. State is shared across hooks: IsNoVerify is cleared in Fill and PreNew, set during PostFill,
 * and read by PreEdit, PreSave and PreVerify. customerScreen is built in PostFill and saved in
 * PostSave, and Verify writes status codes that the VerifyType property later reads back.
 * cModuleTriggerSDS reruns the module's grouper whenever a field trigger fires.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using System;
using System.Data;
using System.Linq;
using System.Text;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Passes a new SDS_RuleSetFactory to the base constructor, so each instance gets its own rule
    /// set factory.
    /// </summary>
    internal class ModuleSDS : cModule
    {
        /// <summary>
        /// Stays null unless BuildCustomScreen_GALNEVIK builds it or SetCustomScreen assigns it, so
        /// GetCustomScreen may return null.
        /// </summary>
        private GALNEVIK_CustomerScreen customerScreen;

        #region Constructor & Properties
        internal ModuleSDS(
            long userID,
            ICoreController coreController,
            IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess,
            IModuleTrigger moduleTrigger,
            IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new SDS_RuleSetFactory())
        {
            // Runs after the base constructor has built Fields and marks FK20020 as the record's
            // title field.
            Fields["FK20020"].FieldDetail.ModuleTitleField = 1;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Derives both verify results from the status codes that SetSystemVerify and
        /// SetCustomVerify stored, not from a fresh verify run.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                // Both results start as Pass, and a new record returns them unchanged without
                // reading any field.
                cVerifyType verifyType = new cVerifyType(eVerifyType.Pass, eVerifyType.Pass);
                if (ModuleElement.RecordElement.RecordState == eRecordState.New)
                {
                    return verifyType;
                }

                // Example: a stored "16062" gives Information. Any other code gives Idle,
                // including "16063" and the "16068" that PostNew writes. A Warn that
                // SetSystemVerify stored as "16061" therefore reads back as Pass.
                switch (Fields["FK22602"].FieldElements[1][eFieldValueKey.System])
                {
                    case "16061":
                        verifyType.VerifyTypeSystem = eVerifyType.Pass;
                        break;
                    case "16062":
                        verifyType.VerifyTypeSystem = eVerifyType.Information;
                        break;
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                }

                // "16064" and "16067" both read back as Pass, so Warn and Pass, which
                // SetCustomVerify stores apart, cannot be told apart here. The "16069" that
                // PostNew writes reads as Idle.
                switch (Fields["FK22608"].FieldElements[1][eFieldValueKey.System])
                {
                    case "16064":
                    case "16067":
                        verifyType.VerifyTypeEMT = eVerifyType.Pass;
                        break;
                    case "16065":
                        verifyType.VerifyTypeEMT = eVerifyType.Information;
                        break;
                    default:
                        verifyType.VerifyTypeEMT = eVerifyType.Idle;
                        break;
                }

                return verifyType;
            }
        }

        public override void Fill()
        {
            // CheckHistoricalNoVerify only ever sets IsNoVerify to true, so it is cleared here
            // before loading; otherwise a historical flag from an earlier load would stick.
            IsNoVerify = false;

            base.Fill();
        }

        public override IOperationElement PostFill()
        {
            #region 設定基本欄位值
            // Convert.ToInt32 on the bool stores "1" for a profile record and "0" otherwise.
            Fields["FK29997"].FieldElements[1][eFieldValueKey.System] =
                Convert.ToInt32(ModuleElement.IsProfile).ToString();
            #endregion

            #region 檢查要做何種動作
            // Initializer entries run in source order, and CheckHistoricalNoVerify may set
            // IsNoVerify as a side effect. That value is what PreEdit and PreVerify later read.
            cOperationElement postFillOperation = new cOperationElement
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.IsFileCreate] = CheckFileCreate(),
                [eOperationElement.NoEditHistorical] = CheckHistoricalNoVerify()
            };

            // The base PostFill runs only after the SDS flags are computed. The value-filling
            // steps below run after both.
            postFillOperation.Import(base.PostFill());
            #endregion

            #region 自動帶值
            BuildCustomScreen_GALNEVIK();
            #endregion

            #region 自動帶入編碼人員
            cDefaultCoderNumber.Execute(this, "FK20019");
            #endregion

            #region 初始入匯入數量
            DefaultVolume();
            #endregion

            #region 輸入欄位自動帶值
            SetInputFields();
            #endregion

            return postFillOperation;
        }

        /// <summary>
        /// Does nothing unless the owner is GALNEVIK and FK22807 is visible. Each non-null
        /// collection on the new screen has its element count, enumerated through LINQ Count(),
        /// written into a count field as a string.
        /// </summary>
        private void BuildCustomScreen_GALNEVIK()
        {
            if (ModuleOwner == eModuleOwner.GALNEVIK
                && Fields["FK22807"].FieldDetail.FieldVisible == eFieldVisible.VISIBLE)
            {
                customerScreen = new GALNEVIK_CustomerScreen(this);

                if (customerScreen.AdmittingArea != null)
                {
                    Fields["FK22802"].FieldElements[1][eFieldValueKey.System] =
                        customerScreen.AdmittingArea.Count().ToString();
                }

                if (customerScreen.NursingArea != null)
                {
                    Fields["FK22802"].FieldElements[1][eFieldValueKey.System] =
                        customerScreen.NursingArea.Count().ToString();
                }

                if (customerScreen.ORProcedure != null)
                {
                    Fields["FK22807"].FieldElements[1][eFieldValueKey.System] =
                        customerScreen.ORProcedure.Count().ToString();
                }
            }
        }///END BuildCustomScreen_GALNEVIK

        /// <summary>
        /// A new non-profile record asks for its chart first.
        /// </summary>
        public override IOperationElement PreNew()
        {
            // Same reset as in Fill, so a new record never inherits the historical block of a
            // record loaded before it.
            IsNoVerify = false;

            #region 檢查要做何種動作
            cOperationElement operation = new cOperationElement
            {
                [eOperationElement.NeedDefaultChart] = !ModuleElement.IsProfile
            };

            operation.Import(base.PreNew());
            #endregion

            return operation;
        }

        /// <summary>
        /// Seeds a new record before the chart defaults and the base PostNew run. Unlike PostFill,
        /// the base hook runs last here, after all SDS defaults are in place.
        /// </summary>
        public override IOperationElement PostNew(
            long parentID,
            long linkID,
            long enctrID)
        {
            #region 設定基本欄位值
            // Stores the profile flag as "1" or "0", the SDS module type as its integer value, and
            // the fixed value 20000 in FK20003.
            Fields["FK29997"].FieldElements[1][eFieldValueKey.System]
                    = Convert.ToInt32(ModuleElement.IsProfile).ToString();

            Fields["FK20002"].FieldElements[1][eFieldValueKey.System]
                    = ((int)eModuleType.SDS).ToString();

            Fields["FK20003"].FieldElements[1][eFieldValueKey.System]
                    = 20000.ToString();

            // Starting status codes. PostNew writes "16081" to FK22604, which CheckFileCreate does
            // not match, and "16091" to FK22605, which SetFileCorrection may later change. The
            // FK22602 and FK22608 codes both read as Idle in VerifyType until Verify stores a
            // result.
            Fields["FK22606"].FieldElements[1][eFieldValueKey.System]
                    = "0";

            Fields["FK22605"].FieldElements[1][eFieldValueKey.System]
                    = "16091";

            Fields["FK22604"].FieldElements[1][eFieldValueKey.System]
                    = "16081";

            Fields["FK22603"].FieldElements[1][eFieldValueKey.System]
                    = "16074";

            Fields["FK22602"].FieldElements[1][eFieldValueKey.System]
                    = "16068";

            Fields["FK22608"].FieldElements[1][eFieldValueKey.System]
                    = "16069";
            #endregion

            #region 帶入病歷預設值
            // parentID is passed so the chart defaults can be filled before the coder and volume
            // defaults run.
            cDefaultChartSDS.Execute(this, parentID);
            #endregion

            #region 自動帶入編碼人員
            cDefaultCoderNumber.Execute(this, "FK20019");
            #endregion

            #region 初始入匯入數量
            DefaultVolume();
            #endregion

            #region 輸入欄位自動帶值
            SetInputFields();
            #endregion

            return base.PostNew(parentID, linkID, enctrID);
        }

        /// <summary>
        /// CheckHistoricalNoSave depends on the IsNoVerify value left by PostFill, so PreEdit
        /// assumes Fill and PostFill ran first.
        /// </summary>
        public override IOperationElement PreEdit()
        {
            #region 檢查要做何種動作
            cOperationElement operation =  new cOperationElement
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.NoEditHistorical] = CheckHistoricalNoSave()
            };

            operation.Import(base.PreEdit());
            #endregion

            return operation;
        }///END PreEdit

        public override IOperationElement PreSave()
        {
            #region 調整驗證型態 - 補驗檔
            // Outside a batch verify, a record whose FK22604 holds the file-created code has
            // FK22605 moved to "16092". This happens before the flags below are computed.
            if (IsBatchVerify != true && CheckFileCorrectAuto())
            {
                SetFileCorrection();
            }
            #endregion


            #region 檢查要做何種動作
            // These entries run in order, and CheckCompletePrompt is not read-only: for the
            // GALNEVIK owner it rewrites FK22603 and may stamp completion date and time before the
            // record is saved.
            cOperationElement operation = new cOperationElement
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.WarnDuplicateRecord] = CheckDuplicate(),
                [eOperationElement.IsCompletePrompt] = CheckCompletePrompt(),
                [eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt(),
                [eOperationElement.NoEditHistorical] = CheckHistoricalNoSave()
            };

            operation.Import(base.PreSave());
            #endregion

            return operation;
        }///END PreSave

        public override IOperationElement PostSave()
        {
            #region Replicate intervention
            // Runs first in PostSave, so the stored procedure sees the record just saved.
            // RecordKey is passed as text in the @RecordID parameter.
            ICommand replicateInterventionCommand = new cCommand(eCommandType.StoredProcedure, "SDS_ReplicateIntervention", "");
            replicateInterventionCommand.Parameters.Include(new cParameter("@RecordID", ParameterDirection.Input, DbType.Int32, 0, ModuleDataAccess.RecordKey.ToString()));
            cDataAccess.GetInstance().ExecuteStatement(replicateInterventionCommand);
            #endregion

            #region 檢查要做何種動作
            cOperationElement postSaveOperation = new cOperationElement
            {
                [eOperationElement.HL7OutSend] = CheckHL7OutSend()
            };
            // Records whose SearchDate falls before the fixed cutoff always pass "0" as the
            // auto-search value. Later records pass the AutoSearch setting from the record's
            // profile links.
            if (ModuleElement.RecordElement.SearchDate < DateTime.Parse("2018-04-01"))
            {
                postSaveOperation[eOperationElement.AssessmentLink] = cCheckCJRRLink.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile, "0", ModuleDataAccess.RecordKey, 0);
            }
            else
            {
                postSaveOperation[eOperationElement.AssessmentLink] = cCheckCJRRLink.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile, CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AutoSearch), ModuleDataAccess.RecordKey, 0);
            }

            // The setting counts as on when it is "1" or, ignoring case, "Y". LaunchLocator is
            // then set only if the user has locator permission; otherwise the flag is not added at
            // all.
            if ((CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearDisabledVerify) == "1")
                || (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ClearDisabledVerify).ToUpper() == "Y"))
            {
                if (cCheckLocatorPermission.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile))
                {
                    postSaveOperation[eOperationElement.LaunchLocator] = true;
                }
            }

            // Uses the same "1"/"Y" test on MininumDeficiency, guarded by deficiency permission,
            // to add LaunchDeficiency.
            if ((CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.MininumDeficiency) == "1")
                || (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.MininumDeficiency).ToUpper() == "Y"))
            {
                if (cCheckDeficiencyPermission.Execute(CoreController.CoreControlDetail.UserModuleOperations, ModuleOwner, ModuleElement.IsProfile))
                {
                    postSaveOperation[eOperationElement.LaunchDeficiency] = true;
                }
            }
            postSaveOperation.Import(base.PostSave());
            #endregion

            #region 自訂欄位儲存
            // customerScreen is only created by BuildCustomScreen_GALNEVIK or assigned through
            // SetCustomScreen. Other owners have nothing to save here.
            if (customerScreen != null)
            {
                customerScreen.Save();
            }
            #endregion

            #region 初始入量
            // Runs after the custom screen is saved and is skipped unless the profile grants both
            // Volumes and ChartDeficiency.
            UpdateDeficiencyVolume();
            #endregion

            #region 更新專案審查檔
            // For non-profile records only, cAQ_Complete runs when the system status is "16061" or
            // "16062", the two codes VerifyType reads as Pass or Information. CheckHL7OutSend uses
            // the same test.
            if (!ModuleElement.IsProfile)
            {
                if (Fields["FK22602"].FieldElements[1][eFieldValueKey.System] == "16061"
                    || Fields["FK22602"].FieldElements[1][eFieldValueKey.System] == "16062")
                {
                    cAQ_Complete.Execute(CoreController.CoreControlDetail, ModuleDataAccess.RecordKey);
                }
            }
            #endregion

            return postSaveOperation;
        }///END PostSave

        public override IOperationElement PreDelete()
        {
            #region 檢查要做何種動作
            // The lockdown flag is always set. IsFileCorrectPrompt is added only when the record
            // carries the file-created code.
            cOperationElement preDeleteOperation = new cOperationElement
            {
                [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this)
            };

            if (CheckFileCorrectDelete())
            {
                // CheckFileCorrectDelete and SetFileCorrection both test CheckFileCreate, so on
                // this path FK22605 is always rewritten to "16092".
                SetFileCorrection();

                preDeleteOperation[eOperationElement.IsFileCorrectPrompt] = true;
            }

            preDeleteOperation.Import(base.PreDelete());
            #endregion

            return preDeleteOperation;
        }

        public override void Purge()
        {
            #region 刪檔記錄
            // The full name is built from the System values of the three name fields. The log
            // below mixes Description and System values and passes an empty string in one slot.
            string patientName = cGetFullName.Execute(
                Fields[FieldKeysSDS.LastName].FieldElements[1][eFieldValueKey.System],
                Fields[FieldKeysSDS.FirstName].FieldElements[1][eFieldValueKey.System],
                Fields[FieldKeysSDS.MiddleName].FieldElements[1][eFieldValueKey.System]);

            // The purge log is written from the in-memory field values before cPurgeSDS deletes
            // the detail rows.
            cSavePurgeLog.Execute(
                CoreController.CoreControlDetail,
                ModuleOwner,
                (int)ModuleElement.ModuleType,
                (int)ModuleElement.ModuleID,
                ModuleDataAccess.RecordKey,
                // Arguments in cSavePurgeLog order, read from the SDS keys that match the DAD purge (FK1xxxx -> FK2xxxx).
                Fields[FieldKeysSDS.InstitutionNumber].FieldElements[1][eFieldValueKey.Description],
                Fields[FieldKeysSDS.ChartNumber].FieldElements[1][eFieldValueKey.Description],
                patientName,
                Fields["FK20507"].FieldElements[1][eFieldValueKey.Description],
                "",
                Fields["FK20007"].FieldElements[1][eFieldValueKey.System],
                Fields["FK20008"].FieldElements[1][eFieldValueKey.System],
                Fields["FK22607"].FieldElements[1][eFieldValueKey.System],
                Fields[FieldKeysSDS.BatchYear].FieldElements[1][eFieldValueKey.Description],
                Fields[FieldKeysSDS.BatchPeriod].FieldElements[1][eFieldValueKey.Description],
                Fields[FieldKeysSDS.BatchNumber].FieldElements[1][eFieldValueKey.Description],
                Fields[FieldKeysSDS.AbstractNumber].FieldElements[1][eFieldValueKey.Description],
                Fields["FK22603"].FieldElements[1][eFieldValueKey.Description],
                Fields["FK22602"].FieldElements[1][eFieldValueKey.Description],
                Fields["FK22604"].FieldElements[1][eFieldValueKey.Description],
                Fields["FK22605"].FieldElements[1][eFieldValueKey.Description],
                Fields[FieldKeysSDS.UniversalEpisodeIdentifie].FieldElements[1][eFieldValueKey.Description]);
            #endregion

            #region 刪除明細檔
            // Deletes detail data by RecordKey alone; nothing else in Purge depends on its result.
            cPurgeSDS.Execute(ModuleDataAccess.RecordKey);
            #endregion
        }

        public override IOperationElement PreVerify()
        {
            #region 檢查要做何種動作
            // Unlike CheckHistoricalNoSave, this flag is not lifted by the ClearDisabledVerify
            // profile setting. A historical record is always flagged here.
            cOperationElement operation = new cOperationElement
            {
                [eOperationElement.NoEditHistorical] = IsNoVerify
            };

            operation.Import(base.PreVerify());
            #endregion

            return operation;
        }

        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Both shorter overloads pass allowDisableClear as true. This one uses the module's
            // own Messages collection.
            return Verify(Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(
            IMessages messages,
            eVerifyLevel verifyLevel,
            eEditLibrary editLibrary,
            bool allowDisableClear)
        {
            // After the base verify, the results are stored as status codes. A Custom run updates
            // only the EMT status in FK22608, while a System run updates both FK22602 and FK22608.
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

            if (editLibrary == eEditLibrary.System || editLibrary == eEditLibrary.System)
            {
                SetSystemVerify(verifyType.VerifyTypeSystem);
            }

            if (editLibrary == eEditLibrary.Custom || editLibrary == eEditLibrary.System)
            {
                SetCustomVerify(verifyType.VerifyTypeEMT);
            }

            return verifyType;
        }

        public override void SaveChartDefaultValue()
        {
            // The FK20020 value is parsed to a long and handed to cSaveChartSDS as the chart key.
            cSaveChartSDS.Execute(this, cCommonMethods.ParseLong(Fields["FK20020"].FieldElements[1][eFieldValueKey.System]));
        }

        /// <summary>
        /// Sets the case status to "16071", the code CheckCompletePrompt treats as already
        /// complete.
        /// </summary>
        public override void SetComplete()
        {
            #region 設定審查狀態狀態
            Fields["FK22603"].FieldElements[1][eFieldValueKey.System] = "16071";
            #endregion

            #region 自動帶入完成日期
            // A valid FK20029 date is kept, so calling SetComplete again never moves an existing
            // completion stamp. The time uses the 24-hour "HH:mm" format.
            if (!cCommonMethods.IsDate(Fields["FK20029"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK20029"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK20030"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// When the file-created code is absent, FK22605 keeps its current value, such as the
        /// "16091" set by PostNew.
        /// </summary>
        public override void SetFileCorrection()
        {
            #region 檢查並調整驗證型態 - 補驗檔
            if (CheckFileCreate())
            {
                Fields["FK22605"].FieldElements[1][eFieldValueKey.System] = "16092";
            }
            #endregion
        }

        public override object GetCustomScreen()
        {
            return customerScreen;
        }

        public override void SetCustomScreen(object screen)
        {
            // A null screen is stored as null. Any object that is not a GALNEVIK_CustomerScreen
            // throws InvalidCastException.
            customerScreen = (GALNEVIK_CustomerScreen)screen;
        }

        /// <summary>
        /// Only for the GALNEVIK owner, it stamps review-in date, time and current user ID once,
        /// when FK20026 does not yet hold a date. Because PostFill also calls this, an opened
        /// record with no date is stamped on open.
        /// </summary>
        private void SetInputFields()
        {
            if (ModuleOwner == eModuleOwner.GALNEVIK)
            {
                #region review in date
                if (!cCommonMethods.IsDate(Fields["FK20026"].FieldElements[1][eFieldValueKey.System]))
                {
                    Fields["FK20026"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                    Fields["FK20027"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                    Fields["FK20028"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
                }
                #endregion
            }
        }

        private void DefaultVolume()
        {
            #region 預設數量
            // Skipped when the profile has no Volumes permission. The three keys name the patient,
            // volume and hospital fields that cDefaultVisitVOL reads.
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE)
            {
                cDefaultVisitVOL.Execute(this, "FK20020", "FK20021", "FK20013");
            }
            #endregion
        }

        private void UpdateDeficiencyVolume()
        {
            #region 更新缺失數量
            if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.Volumes] != eCDKeyPermission.NONE
                && CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartDeficiency] != eCDKeyPermission.NONE)
            {
                // FK20021 is parsed to a long and sent with RecordKey. Callers reach this only
                // from PostSave, after the record has a key.
                cUpdateDeficiencyVOL.Execute(ModuleDataAccess.RecordKey, cCommonMethods.ParseLong(Fields["FK20021"].FieldElements[1][eFieldValueKey.System]));
            }
            #endregion
        }

        private bool CheckDuplicate()
        {
            // Profile records are never reported as duplicates, and no query is run for them.
            if (ModuleElement.IsProfile)
            {
                return false;
            }

            #region SQL
            cCommand command = new cCommand(eCommandType.TextStatement, string.Empty, string.Empty);
            ICommand commandDetail = command;
            StringBuilder sb = new StringBuilder();

            // Finds any other SDS record (RecordID differs) with the same patient, institution
            // number, admit date and admit time. A database row whose region or hospital is null
            // matches any region or hospital. The nolock hints let the query read rows not yet
            // committed.
            sb.Append(" select r.RecordID from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID ");
            sb.Append(" where (r.IsProfile is null or r.IsProfile = @isProfile) and r.AppType = @appType ");
            sb.Append(" and r.RecordID <> @recordKey ");
            sb.Append(" and (r.RegionID is null or r.RegionID = @regionalLink) ");
            sb.Append(" and (r.HospitalID is null or r.HospitalID = @hospitalLink) ");
            sb.Append(" and r.PatientID = @patientID ");
            sb.Append(" and v.InstitutionNumber = @institutionNumber ");
            sb.Append(" and v.AdmitDate = @admitDate ");
            sb.Append(" and v.AdmitTime = @admitTime ");
            commandDetail.CommandText = sb.ToString();
            // @isProfile is always 0, so only rows with IsProfile null or 0 match. Empty numeric
            // fields become 0 through IsNullDefaultZero. Admit date and time are compared as
            // strings of up to 50 characters.
            commandDetail.Parameters.Include(new cParameter("@isProfile", DbType.Int32, 0, 0));
            commandDetail.Parameters.Include(new cParameter("@AppType", DbType.Int32, 0, (int)eModuleType.SDS));
            commandDetail.Parameters.Include(new cParameter("@recordKey", DbType.Int64, 0, cCommonMethods.IsNullDefaultZero(ModuleDataAccess.RecordKey.ToString())));
            commandDetail.Parameters.Include(new cParameter("@regionalLink", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK20012"].FieldElements[1][eFieldValueKey.System])));
            commandDetail.Parameters.Include(new cParameter("@hospitalLink", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK20013"].FieldElements[1][eFieldValueKey.System])));
            commandDetail.Parameters.Include(new cParameter("@patientID", DbType.Int64, 0, Fields["FK20020"].FieldElements[1][eFieldValueKey.System]));
            commandDetail.Parameters.Include(new cParameter("@institutionNumber", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK20014"].FieldElements[1][eFieldValueKey.System])));
            commandDetail.Parameters.Include(new cParameter("@admitDate", DbType.String, 50, Fields["FK20302"].FieldElements[1][eFieldValueKey.System]));
            commandDetail.Parameters.Include(new cParameter("@admitTime", DbType.String, 50, Fields["FK20303"].FieldElements[1][eFieldValueKey.System]));
            #endregion

            // cCheckRecordDuplicate decides from the query result, and its answer becomes the
            // WarnDuplicateRecord flag in PreSave.
            return cCheckRecordDuplicate.Execute(command);
        }

        /// <summary>
        /// Maps a verify result to one of three FK22602 codes: Warn and Pass share "16061", and
        /// Critical and Idle share "16063". A value not listed in the switch leaves the field
        /// unchanged.
        /// </summary>
        private void SetSystemVerify(eVerifyType verifyType)
        {
            #region 設定系統驗證狀態
            switch (verifyType)
            {
                case eVerifyType.Warn: // stands for Temporary: no declared member of its own
                case eVerifyType.Pass:
                    Fields["FK22602"].FieldElements[1][eFieldValueKey.System]
                        = "16061";
                    break;
                case eVerifyType.Information: // stands for Completed: no declared member of its own
                    Fields["FK22602"].FieldElements[1][eFieldValueKey.System]
                        = "16062";
                    break;
                case eVerifyType.Critical: // stands for Warning: no declared member of its own
                case eVerifyType.Idle:
                    Fields["FK22602"].FieldElements[1][eFieldValueKey.System]
                        = "16063";
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Maps the EMT result to FK22608 using four codes. Warn and Pass get different codes here,
        /// even though VerifyType reads both back as Pass.
        /// </summary>
        private void SetCustomVerify(eVerifyType verifyType)
        {
            #region 設定EMT驗證狀態
            switch (verifyType)
            {
                case eVerifyType.Warn: // stands for Temporary: no declared member of its own
                    Fields["FK22608"].FieldElements[1][eFieldValueKey.System]
                        = "16067";
                    break;
                case eVerifyType.Pass:
                    Fields["FK22608"].FieldElements[1][eFieldValueKey.System]
                        = "16064";
                    break;
                case eVerifyType.Information: // stands for Completed: no declared member of its own
                    Fields["FK22608"].FieldElements[1][eFieldValueKey.System]
                        = "16065";
                    break;
                case eVerifyType.Critical: // stands for Warning: no declared member of its own
                case eVerifyType.Idle:
                    Fields["FK22608"].FieldElements[1][eFieldValueKey.System]
                        = "16066";
                    break;
            }
            #endregion
        }

        #region 顯示相關檢查
        /// <summary>
        /// Returns false without touching any field unless the owner is GALNEVIK. Otherwise it
        /// always overwrites FK22603 with caseStatus. Example: with a Pass result and a profile
        /// DefaultModuleID that parses as true, isComplete stays true, caseStatus stays "16074",
        /// and the method returns true.
        /// </summary>
        private bool CheckCompletePrompt()
        {
            if(ModuleOwner != eModuleOwner.GALNEVIK)
            {
                return false;
            }

            // isComplete starts from the profile's DefaultModuleID setting read as a boolean.
            // caseStatus starts at "16074", the same code PostNew seeds into FK22603.
            bool isComplete = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DefaultModuleID));
            string caseStatus = "16074";

            // VerifyType reads the stored status codes from the last Verify, so this branch
            // follows the previous verify result, not one run during this save.
            switch (VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Idle:
                    #region 審查狀態為｢未檢｣
                    isComplete = false;
                    caseStatus = "16073";
                    #endregion
                    break;

                case eVerifyType.Information: // stands for Completed: no declared member of its own
                    #region 審查狀態為｢已完成｣ - 檢查檔(人工項目)
                    if (Fields["FK22603"].FieldElements[1][eFieldValueKey.System] == "16071")
                    {
                        caseStatus = "16071";
                    }
                    else
                    {
                        caseStatus = "16072";
                    }

                    #region 個案狀態設為｢已完成｣，且勾選鎖定人工欄位需再次設定
                    // A finish date is stamped only when the profile setting is off and the
                    // field's default value is "16071".
                    if (isComplete != true)
                    {
                        if (Fields["FK22603"].FieldDetail.DefaultValue == "16071")
                        {
                            SetFinishDate("FK20029", "FK20030");
                        }
                    }
                    #endregion
                    #endregion

                    break;
                case eVerifyType.Pass:
                    #region 審查狀態為｢未抽換｣
                    // With the setting off, the case becomes "16071". SetComplete is then called
                    // if the status was not already "16071" or FK20029 holds no date; the line
                    // after the switch writes the same status again.
                    if (isComplete != true)
                    {
                        caseStatus = "16071";

                        if (Fields["FK22603"].FieldElements[1][eFieldValueKey.System] != "16071"
                            || cCommonMethods.IsDate(Fields["FK20029"].FieldElements[1][eFieldValueKey.System]) == false)
                        {
                            SetComplete();
                        }
                    }
                    #endregion

                    break;
            }
            Fields["FK22603"].FieldElements[1][eFieldValueKey.System] = caseStatus;

            return isComplete;
        }

        /// <summary>
        /// Returns true only when FK22604 holds "16082". CheckFileCorrectAuto,
        /// CheckFileCorrectDelete, SetFileCorrection and the PostFill IsFileCreate flag all rest on
        /// this one test.
        /// </summary>
        protected override bool CheckFileCreate()
        {
            #region 有執行過刪檔的病歷
            if (Fields["FK22604"].FieldElements[1][eFieldValueKey.System] == "16082")
            {
                return true;
            }
            #endregion

            return false;
        }
        
        private bool CheckFileCorrectAuto()
        {
            #region 自動補驗檔

            if (CheckFileCreate())
            {
                return true;
            }
            #endregion

            return false;
        }

        private bool CheckFileCorrectPrompt()
        {
            return false;
        }

        private bool CheckFileCorrectDelete()
        {
            #region 檢查是否刪檔 - 補驗檔
            if (CheckFileCreate())
            {
                return true;
            }
            #endregion

            return false;
        }

        /// <summary>
        /// A fiscal year of 0 or below counts as unknown and never blocks. A positive year up to
        /// the coded limit marks the record historical and blocks verify until the next Fill or
        /// PreNew.
        /// </summary>
        private bool CheckHistoricalNoVerify()
        {
            int fiscalYear = ModuleElement.RecordElement.FiscalYear;
            if (fiscalYear > 0 && fiscalYear <= 2012)
            {
                // 設定不可以作離線審查
                IsNoVerify = true;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Blocks saving only for records marked historical, unless ClearDisabledVerify from the
        /// record's profile links parses as true. PostSave reads that setting through the global
        /// profile overload instead.
        /// </summary>
        private bool CheckHistoricalNoSave()
        {
            return (IsNoVerify
                    && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ClearDisabledVerify)));
        }
        #endregion

        #region 結帳相關檢查
        /// <summary>
        /// Returns false at the first failed condition: the owner is not GALNEVIK, the status is
        /// not "16061" or "16062", or no institution is found for the FK20014 value. Otherwise the
        /// institution's KeepAuditHL7 setting, read as a boolean, is the result.
        /// </summary>
        private bool CheckHL7OutSend()
        {
            if(ModuleOwner != eModuleOwner.GALNEVIK)
            {
                return false;
            }

            if(Fields["FK22602"].FieldElements[1][eFieldValueKey.System] != "16061"
                && Fields["FK22602"].FieldElements[1][eFieldValueKey.System] != "16062")
            {
                return false;
            }

            IInstitution institution = CoreController.CoreControlDetail.Profile.GetInstitutionByRecordID(cCommonMethods.ParseLong(Fields["FK20014"].FieldElements[1][eFieldValueKey.System]));

            if (institution == null)
            {
                return false;
            }

            return cCommonMethods.ParseBoolean(institution.InstitutionElements[eProfileElement.KeepAuditHL7]);
        }
        #endregion
    }

    /// <summary>
    /// Ignores which field trigger fired and reruns the module's grouper on every call. It returns
    /// false only when the module has no grouper.
    /// </summary>
    internal class cModuleTriggerSDS : IModuleTrigger
    {
        internal cModuleTriggerSDS()
        {
        }

        public bool Execute(eFieldTrigger fieldTrigger, IModule module)
        {
            if (module.ModuleGrouper != null)
            {
                module.ModuleGrouper.Calculate(module);
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
