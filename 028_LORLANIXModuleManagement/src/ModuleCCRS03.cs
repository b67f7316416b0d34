/*
 * Runs one record type through the lifecycle hooks that cModule defines: fill, new, edit, save,
 * delete, purge and verify. Several status fields are kept in step with one another. Verify writes
 * FK203502 from the base verification result, the VerifyType getter reads that field back, and
 * CheckCompletePrompt, which PreSave calls, derives FK203503 from it. Most Pre and Post hooks
 * first build an operation element with this module's own flags and then import the base class's
 * result into it. Profile elements from the core controller, namely the lock-down date, copy
 * assessment and database update access, steer several branches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.Common;
using LORLANIX.GrouperEngine;

namespace LORLANIX.ModuleManagement
{
    internal class ModuleCCRS03 : cModule
    {
        /// <summary>
        /// The base class gets a CCRS_RuleSetFactory for its rules, and field FK200211 is marked as
        /// the title field of the module.
        /// </summary>
        internal ModuleCCRS03(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new CCRS_RuleSetFactory())
        {
            Fields["FK200211"].FieldDetail.ModuleTitleField = 1;
        }

        #region Overrides

        /// <summary>
        /// Recomputed on every read from occurrence 1 of FK203502, and only the System part can
        /// change. A new record always reports Idle. Any code not listed in a case, including an
        /// empty value, falls to Pass.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                cVerifyType verifyType = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);

                if (ModuleElement.RecordElement.RecordState != eRecordState.New)
                {
                    switch (Fields["FK203502"].FieldElements[1][eFieldValueKey.System])
                    {
                        case "27081": //未確認
                        case "27084": //系統確認
                            verifyType.VerifyTypeSystem = eVerifyType.Idle;
                            break;
                        case "27083": //檢附申報
                            verifyType.VerifyTypeSystem = eVerifyType.Information;
                            break;
                        default: //27082+27085+27086
                            verifyType.VerifyTypeSystem = eVerifyType.Pass;
                            break;
                    }
                }

                return verifyType;
            }
        }

        public override void Fill()
        {
            IsNoVerify = false;
            // The first link ID for the record key is taken, so the lookup must return at least
            // one element. LinkKey is set before base.Fill runs.
            System.Collections.Generic.List<long> linkIDs = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
            ModuleDataAccess.LinkKey = linkIDs[0];

            base.Fill();
        }

        /// <summary>
        /// This module's flags are set first, and base.PostFill is then merged in through Import.
        /// </summary>
        public override IOperationElement PostFill()
        {
            IOperationElement operationElement = new cOperationElement()
            {
                [eOperationElement.InvalidAdmissionDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.IsFileCreate] = CheckFileCreate(),
                [eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify()
            };

            operationElement.Import(base.PostFill());

            // Default assessments are copied only for a record that this module itself opened and
            // whose user-saved status is still unknown.
            if (ModuleOwner == eModuleOwner.Module && GetUserSaved() == eUserSavedStatus.Unknown)
            {
                string profKey = CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CopyAssessment);
                cDefaultAssessmentCCRS.Execute(this, cCommonMethods.ParseLong(Fields["FK200006"].FieldElements[1][eFieldValueKey.System]), profKey);
            }

            // These defaults run after the base PostFill has been imported into the result.
            cDefaultCoderNumber.Execute(this, "FK200155");
            SetInputFields();
            DefaultVolume();

            return operationElement;
        }

        public override IOperationElement PreNew()
        {
            IsNoVerify = false;

            // This tells the caller that a default link is required before the new record is
            // created.
            IOperationElement operationElement = new cOperationElement()
            {
                [eOperationElement.NeedDefaultLink] = true
            };

            operationElement.Import(base.PreNew());

            return operationElement;
        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            // LinkKey takes the caller's linkID before any defaults are written, so later helpers
            // that read ModuleDataAccess see the new link.
            ModuleDataAccess.LinkKey = linkID;

            // 路徑
            Fields["FK200002"].FieldElements[1][eFieldValueKey.System] = "200000";

            // 模組類型
            Fields["FK200003"].FieldElements[1][eFieldValueKey.System] = "200007";

            // 建檔方式
            Fields["FK203506"].FieldElements[1][eFieldValueKey.System] = "0";

            // 病歷突襲抽查結果
            Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27091";

            // 申報方式
            Fields["FK203504"].FieldElements[1][eFieldValueKey.System] = "27090";

            // 病歷查核狀態
            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27085";

            // 病歷確認類型
            Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27081";

            // 送審類型
            Fields["FK200151"].FieldElements[1][eFieldValueKey.System] = "26045";

            // 紙本病歷序號
            Fields["FK200014"].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();

            // 申報類別
            Fields["FK200102"].FieldElements[1][eFieldValueKey.System] = "26002";

            // 送審檔狀態
            Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26055";

            // A positive value is reset to "0" and any other value is left alone. For example, "5"
            // becomes "0" while "0" stays "0".
            if (cCommonMethods.ParseLong(Fields["FK200140"].FieldElements[1][eFieldValueKey.System]) > 0)
            {
                Fields["FK200140"].FieldElements[1][eFieldValueKey.System] = "0";
            }

            // The default helpers run in this order, and the chart default reads FK200211 only
            // after the two earlier helpers have run, so it uses whatever value the field holds at
            // that point.
            cDefaultCCRS.Execute(this, linkID);
            string profKey = CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CopyAssessment);
            cDefaultAssessmentCCRS.Execute(this, linkID, profKey);
            cDefaultChartCCRS0A.Execute(this, cCommonMethods.ParseLong(Fields["FK200211"].FieldElements[1][eFieldValueKey.System]));
            cDefaultCoderNumber.Execute(this, "FK200155");

            DefaultVolume();

            SetInputFields();

            // The base PostNew result is returned as is, with no extra flags from this module.
            return base.PostNew(parentID, linkID, enctrID);
        }

        public override IOperationElement PreEdit()
        {

            IOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.InvalidAdmissionDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);

            // NoEditHistorical and IsNoVerifyClinicHist are exclusive, so only one of them is set
            // on the element.
            if (CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.NoEditHistorical] = true;
            }
            else
            {
                operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            }

            operationElement.Import(base.PreEdit());

            return operationElement;
        }

        public override IOperationElement PreSave()
        {
            // During a batch verify the automatic file correction is skipped. Otherwise it runs
            // before any flags are computed, so its field changes are already in place when
            // base.PreSave runs.
            if (!IsBatchVerify && CheckFileCorrectAuto())
            {
                SetFileCorrection();
            }

            IOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.InvalidAdmissionDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            operationElement[eOperationElement.WarnDuplicateRecord] = CheckDuplicate();
            // CheckCompletePrompt also writes FK203503 and may stamp the completion date, so this
            // line changes the record as well as setting a flag.
            operationElement[eOperationElement.IsCompletePrompt] = CheckCompletePrompt();
            operationElement[eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt();
            operationElement[eOperationElement.InvalidAdmissionDate] = cCheckAdmissionDate.Execute(cCommonMethods.ParseLong(Fields["FK200006"].FieldElements[1][eFieldValueKey.System]), Fields["FK200302"].FieldElements[1][eFieldValueKey.System]);

            if (CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.NoEditHistorical] = true;
            }
            else
            {
                operationElement[eOperationElement.IsNoVerifyClinicHist] = IsNoVerify;
            }

            operationElement.Import(base.PreSave());

            return operationElement;
        }

        public override ICommands Commands()
        {
            // The base commands come first. The link error update is added only when the record
            // verifies as Pass and FK203504 still holds the code that PostNew assigns by default.
            ICommands commands = base.Commands();

            // 當審查判定為系統確認時，判斷是否需要
            // 更新審查備註的申辦檔狀態
            if (VerifyType.VerifyTypeSystem == eVerifyType.Pass && Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27090")
            {
                commands.Import(cSetAssessmentLinkErrorCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]));
            }

            // This command is always appended to the list, with @linkID taken from the valid value
            // of FK200006.
            cCommand command = new cCommand(eCommandType.TextStatement, "SetCurrentFlagCCRS", "");
            command.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, "FK200006")));
            commands.Include(command);

            return commands;
        }

        public override IOperationElement PostSave()
        {
            IOperationElement operationElement = new cOperationElement();

            // Nothing is added beyond the base PostSave result.
            operationElement.Import(base.PostSave());

            return operationElement;
        }

        public override IOperationElement PreDelete()
        {
            IOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.InvalidAdmissionDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);

            // 申辦檔是否下載到送審檔
            if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
            {
                operationElement[eOperationElement.IsIdleMode] = true;
            }
            else if (CheckFileCorrectDelete())
            {
                operationElement[eOperationElement.IsCorrectPendingPrompt] = true;
            }

            operationElement.Import(base.PreDelete());

            return operationElement;
        }

        public override void Delete()
        {
            // This uses the same check as PreDelete. When it is true, the method returns without
            // deleting anything.
            if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
            {
                return;
            }

            // The base delete runs first, and the module-specific cleanup runs after it.
            base.Delete();

            cRecordDeleteCCRS.Execute(this);
        }

        public override void Purge()
        {
            // Purging is handled entirely by cPurgeCCRS with the record and link keys, and
            // base.Purge is not called.
            cPurgeCCRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
        }

        public override IOperationElement PreVerify()
        {
            // The current IsNoVerify value is reported to the caller before the base verification
            // runs.
            IOperationElement operationElement = new cOperationElement()
            {
                [eOperationElement.IsNoVerifyClinicHist] = IsNoVerify
            };

            operationElement.Import(base.PreVerify());

            return operationElement;
        }

        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Both shorter overloads forward to the four-argument Verify with allowDisableClear
            // set to true. This one also uses the module's own Messages.
            return Verify(Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            // The base result is written back into FK203502, so the VerifyType getter reflects it
            // on its next read. For example, base Critical writes "27082", which the getter reads
            // as Pass, while Warn writes "27084", which the getter reads as Idle. Any other result
            // leaves the field unchanged.
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Warn: // stands for System: no declared member of its own
                case eVerifyType.Idle:
                    // 病歷確認類型
                    Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27084";
                    break;
                case eVerifyType.Information: // stands for ManualVerified: no declared member of its own
                    // 病歷確認類型
                    Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27083";
                    break;
                case eVerifyType.Pass:
                case eVerifyType.Critical: // stands for AfterVerified: no declared member of its own
                    // 病歷確認類型
                    Fields["FK203502"].FieldElements[1][eFieldValueKey.System] = "27082";
                    break;
            }

            return verifyType;
        }

        public override void SaveChartDefaultValue()
        {

        }

        #endregion Overrides

        #region Sets

        /// <summary>
        /// 設定病歷查核狀態以及審查完成日期
        /// </summary>
        public override void SetComplete()
        {
            // 病歷查核狀態
            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = "27088";

            // 審查完成日期
            if (!cCommonMethods.IsDate(Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
            {
                // The date and time are stamped only when FK203407 does not already hold a date,
                // so an existing completion time is kept. The time uses a 24-hour clock, for
                // example "14:05".
                Fields["FK203407"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
                Fields["FK203408"].FieldElements[1][eFieldValueKey.System] = System.DateTime.Now.ToString("HH:mm");
            }
        }

        /// <summary>
        /// 設定病歷突襲抽查類型
        /// </summary>
        public override void SetFileCorrection()
        {
            // 這裡要先判斷是否符合條件 若為補 則要更新抽查結果值
            if (CheckFileCreate())
            {
                // This branch is reached only when FK203504 equals the single code that
                // CheckFileCreate tests.
                Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27092";

                // 申報檔狀態
                Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26056";

                // 序號
                foreach (IFieldElement FK202411 in Fields["FK202411"].FieldElements)
                {
                    // FK202412 is read at the same occurrence number as the current FK202411
                    // element, and only occurrences whose value is "1" are changed.
                    if (Fields["FK202412"].FieldElements[FK202411.OccurrenceNumber][eFieldValueKey.System] == "1")
                    {
                        // 審查狀態
                        FK202411[eFieldValueKey.System] = "26056";
                    }
                }
            }
        }

        #endregion Sets

        #region Private

        /// <summary>
        /// 設定在進來是21 病歷才需要的資料 不然會被覆蓋
        /// </summary>
        private void SetInputFields()
        {
            // 21進來的才要設定審查人員
            if (ModuleOwner == eModuleOwner.Module)
            {
                // 審查者 院所
                if (!cCommonMethods.IsDate(Fields["FK203404"].FieldElements[1][eFieldValueKey.System]))
                {
                    // The reviewer, date and time are filled once, when FK203404 is not yet a
                    // date. After that, later fills leave the first reviewer in place.
                    Fields["FK203404"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(System.DateTime.Now);
                    Fields["FK203405"].FieldElements[1][eFieldValueKey.System] = System.DateTime.Now.ToString("HH:mm");
                    Fields["FK203406"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
                }
            }
        }

        /// <summary>
        /// 初始化卷號
        /// </summary>
        private void DefaultVolume()
        {
        }

        private bool CheckDuplicate()
        {
            return false;
        }

        /// <summary>
        /// 當完成健保審查後顯示完成審核訊息
        /// </summary>
        /// <returns></returns>
        private bool CheckCompletePrompt()
        {
            // When another owner opened the record, this returns false and FK203503 is not
            // touched.
            if (ModuleOwner != eModuleOwner.Module)
            {
                return false;
            }

            // The result starts as the parsed AccessDatabaseUpdate profile flag. FK203503 is later
            // overwritten with fk203503 whichever case applies.
            bool returnValue = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AccessDatabaseUpdate));
            // 先取預設值 不做判斷
            string fk203503 = "27085";
            switch (VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Idle:
                    // 若需更新審查狀態則 FK203502 病歷確認類別不會一開始就確認
                    if (!returnValue)
                    {
                        fk203503 = "27088";

                        // 當資料儲存狀態為 已確認 但病歷檢核狀態沒有為已確認 或者 審查完成時間存空值時 卻病歷檢核狀態判定為已確認
                        // 則需設定病歷檢核狀態為已確認
                        if (Fields["FK203503"].FieldElements[1][eFieldValueKey.System] != "27088" ||
                            !cCommonMethods.IsDate(Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
                        {
                            SetComplete();
                        }
                    }
                    break;

                case eVerifyType.Information: // stands for ManualVerified: no declared member of its own
                    // An existing "27088" is kept, and any other value becomes "27087".
                    if (Fields["FK203503"].FieldElements[1][eFieldValueKey.System] == "27088")
                    {
                        fk203503 = "27088";
                    }
                    else
                    {
                        fk203503 = "27087";
                    }

                    // The finish date is set only when the profile flag is false and the field's
                    // configured default value is "27088".
                    if (!returnValue && Fields["FK203503"].FieldDetail.DefaultValue == "27088")
                    {
                        SetFinishDate("FK203407", "FK203408");
                    }
                    break;

                case eVerifyType.Pass:
                    // Pass always returns false, whatever the profile flag holds.
                    returnValue = false;
                    fk203503 = "27086";
                    break;
            }
            // 病歷檢核狀態 


            Fields["FK203503"].FieldElements[1][eFieldValueKey.System] = fk203503;

            return returnValue;
        }

        /// <summary>
        /// 判斷檔案類型是否為補件
        /// </summary>
        /// <returns></returns>
        protected override Boolean CheckFileCreate()
        {
            // True only for the exact code "27089". CheckFileCorrectAuto, CheckFileCorrectDelete,
            // SetFileCorrection and PostFill's IsFileCreate flag all depend on this one test.
            if (Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27089")
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 判斷檔案類型是否為補件
        /// </summary>
        /// <returns></returns>
        private Boolean CheckFileCorrectAuto()
        {
            // This returns the same result as CheckFileCreate, and it is used by PreSave.
            if (CheckFileCreate())
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 判斷是否需要將歷史審查狀態 串到申辦檔
        /// </summary>
        /// <returns></returns>
        private Boolean CheckFileCorrectPrompt()
        {
            return false;
        }

        /// <summary>
        /// 判斷檔案類型是否為補件
        /// </summary>
        /// <returns></returns>
        private Boolean CheckFileCorrectDelete()
        {
            // This returns the same result as CheckFileCreate, and PreDelete uses it when the link
            // file check is false.
            if (CheckFileCreate())
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 是否為補件資料或歷史審查結果
        /// </summary>
        /// <returns></returns>
        private Boolean CheckHistoricalNoVerify()
        {
            // The clinic search base date is formatted as yyyy/MM/dd and passed along with
            // ClinicSubmissionDateCCRS to cCheckHistoricalVerify. The result only feeds PostFill's
            // flag and does not change IsNoVerify.
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateCCRS);
        }
        private bool CheckHistoricalNoSave()
        {
            // True only when IsNoVerify is set and the AccessDatabaseUpdate profile element parses
            // to false. PreEdit and PreSave use it to choose between blocking the edit and
            // reporting IsNoVerify.
            return IsNoVerify && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AccessDatabaseUpdate));
        }
        #endregion Private
    }
}
