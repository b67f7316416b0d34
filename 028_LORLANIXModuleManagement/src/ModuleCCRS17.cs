/*
 * Drives one record type's module through the base module's fill, new, edit, save, delete and
 * verify hooks. It keeps each status as a string code in the System value of element 1 of a field
 * in Fields. Verify turns the base result into an IsValid code, and the VerifyType property reads
 * that code back, so Commands and CheckCompletePrompt act on the last stored verify outcome.
 * PostNew seeds the status codes, PreSave may set the file-correction codes before computing the
 * completion code, and Fill and PostNew set ModuleDataAccess.LinkKey before the base work that
 * follows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.DataAccess;
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Passes a new CCRS_RuleSetFactory to the base, so the base's rule handling for this module
    /// goes through that factory.
    /// </summary>
    internal class ModuleCCRS17 : cModule
    {
        #region constructor
        internal ModuleCCRS17(long userID, ICoreController coreController, IModuleElement moduleElement
            , IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess
            , moduleTrigger, moduleGrouper, new CCRS_RuleSetFactory())
        {
            // Runs after the base constructor, so the ChartNumber entry must already exist in
            // Fields for this lookup to succeed.
            Fields[FieldKeysCCRS.ChartNumber.ToString()].FieldDetail.ModuleTitleField = 1;
        }
        #endregion

        #region property
        public override IVerifyType VerifyType
        {
            get
            {
                // Both parts start as Idle; only the system part is changed below, so the second
                // value is always returned as Idle.
                cVerifyType verifyType = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);
                // For a record in the Idle state, IsValid is not read at all and both parts stay
                // Idle.
                if (ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                {
                    return verifyType;
                }

                // Reverses the codes written by Verify. Verify stores 27084 for Idle or Delete,
                // 27083 for Warn and 27082 for Critical or Information, so a Critical result is
                // read back here as Information. The 27081 that PostNew seeds reads as Idle.
                switch (Fields[FieldKeysCCRS.IsValid.ToString()].FieldElements[1][eFieldValueKey.System])
                {
                    // 27081 is the code PostNew seeds, so a record that has never been verified
                    // reads as Idle.
                    case "27081":
                    case "27084":
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;

                    case "27083":
                        verifyType.VerifyTypeSystem = eVerifyType.Warn;
                        break;

                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Information;
                        break;
                }

                return verifyType;
            }
        }
        #endregion

        #region public
        public override void Fill()
        {
            // Clears the flag that PreEdit, PreSave and PreVerify pass on as IsVerifyLevel3.
            IsNoVerify = false;

            // SubmissionからLinkIDリストの最初のものを取得する
            List<long> linkIDs = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
            // Takes the first link ID only. An empty list makes the List indexer throw before
            // base.Fill runs.
            ModuleDataAccess.LinkKey = linkIDs[0];
            // LinkKey is assigned before this call, so anything base.Fill reads from
            // ModuleDataAccess sees this link.
            base.Fill();
        }
        public override IOperationElement PostFill()
        {
            // Builds the flags from the lock-down date in the profile, the file-create status and
            // the historical verify check, then merges in the base result.
            cOperationElement operationElement = new cOperationElement()
            {
                [eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(
                    CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks
                    , eProfileElement.LockDownDate), this),
                [eOperationElement.IsIdleMode] = CheckFileCreate(),
                [eOperationElement.IsVerifyLevel3] = CheckHistoricalNoVerify()
            };

            operationElement.Import(base.PostFill());

            // Runs after the base PostFill, so coder formatting acts on the filled values.
            cDefaultCoderNumber.Execute(this, FieldKeysCCRS.CoderNumber.ToString());
            // Stamps the input date, time and user only for the Module owner, and only when
            // FK203404 does not yet hold a date.
            SetInputFields();

            // フィールドに対しての入力可能に関わるイベントなら、ここから下に処理を記述
            DefaultVolume();

            return operationElement;
        }
        public override IOperationElement PreNew()
        {
            // A new record starts with the historical no-verify flag cleared, as in Fill.
            IsNoVerify = false;

            // Asks the caller for a default link; its ID is later passed in to PostNew as linkID.
            cOperationElement operationElement = new cOperationElement()
            {
                [eOperationElement.NeedDefaultLink] = true
            };

            operationElement.Import(base.PreNew());

            return operationElement;
        }
        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            // Set first, because the defaulting calls below are given this module and the linkID.
            ModuleDataAccess.LinkKey = linkID;
            // The status fields are seeded with fixed codes. IsValid 27081 makes VerifyType report
            // Idle, and IsFileCreate 27090 makes CheckFileCreate return false until it becomes
            // 27089.
            Fields[FieldKeysCCRS.ModuleType.ToString()].FieldElements[1][eFieldValueKey.System] = "200000";
            Fields[FieldKeysCCRS.ModuleID.ToString()].FieldElements[1][eFieldValueKey.System] = "200002";
            Fields[FieldKeysCCRS.IsDelete.ToString()].FieldElements[1][eFieldValueKey.System] = "0";
            Fields[FieldKeysCCRS.IsCorrect.ToString()].FieldElements[1][eFieldValueKey.System] = "27091";
            Fields[FieldKeysCCRS.IsFileCreate.ToString()].FieldElements[1][eFieldValueKey.System] = "27090";
            Fields[FieldKeysCCRS.IsComplete.ToString()].FieldElements[1][eFieldValueKey.System] = "27085";
            Fields[FieldKeysCCRS.IsValid.ToString()].FieldElements[1][eFieldValueKey.System] = "27081";
            Fields[FieldKeysCCRS.AssessmentType_AD.ToString()].FieldElements[1][eFieldValueKey.System] = "26052";
            // Y1 keeps the record key as text.
            Fields[FieldKeysCCRS.Y1.ToString()].FieldElements[1][eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
            Fields[FieldKeysCCRS.Y2.ToString()].FieldElements[1][eFieldValueKey.System] = "26006";
            Fields[FieldKeysCCRS.Y3.ToString()].FieldElements[1][eFieldValueKey.System] = "26055";
            // Only a value that parses above zero is reset to "0", for example "1234" becomes "0";
            // zero and negative values are left as they are.
            if (cCommonMethods.ParseLong(Fields[FieldKeysCCRS.InstitutionNumber.ToString()].FieldElements[1][eFieldValueKey.System]) > 0)
            {
                Fields[FieldKeysCCRS.InstitutionNumber.ToString()].FieldElements[1][eFieldValueKey.System] = "0";
            }

            // This runs before the chart defaulting, so the ChartNumber parsed on the next line
            // reflects anything this call wrote.
            cDefaultCCRS17.Execute(this, linkID);
            cDefaultChartCCRS0A.Execute(this, cCommonMethods.ParseLong(Fields[FieldKeysCCRS.ChartNumber.ToString()].FieldElements[1][eFieldValueKey.System]));
            // リンクIDの取得とコーダーをセットする記入者入力が終わっているので、ここでフォーマットする
            cDefaultCoderNumber.Execute(this, FieldKeysCCRS.CoderNumber.ToString());

            // フィールドに対しての入力可能に関わるイベントなら、ここから下に処理を記述
            DefaultVolume();
            // Runs after the coder defaulting, so the input stamp comes last among the field
            // writes.
            SetInputFields();
            // Returns the base result directly; nothing from this method is merged into it.
            return base.PostNew(parentID, linkID, enctrID);
        }
        public override IOperationElement PreEdit()
        {
            cOperationElement operationElement = new cOperationElement();
            // The lock-down check comes first and the historical check below can add to the flags.
            operationElement[eOperationElement.IsIdleMode] =
                cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks
                    , eProfileElement.LockDownDate), this);

            // True only when IsNoVerify is set and the profile's EditHistoricalDAD value does not
            // parse as true. In that case the record opens in idle mode instead of passing the
            // no-verify flag on.
            if (CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.IsIdleMode] = true;
            }
            else
            {
                operationElement[eOperationElement.IsVerifyLevel3] = IsNoVerify;
            }

            operationElement.Import(base.PreEdit());

            return operationElement;
        }
        public override IOperationElement PreSave()
        {
            // Batch verification never sets the correction codes automatically. Interactive saves
            // set them once IsFileCreate is 27089.
            if (!IsBatchVerify && CheckFileCorrectAuto())
            {
                // Must run before CheckCompletePrompt below, so the completion logic sees the
                // correction codes.
                SetFileCorrection();
            }

            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.IsIdleMode] =
                cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks
                    , eProfileElement.LockDownDate), this);
            operationElement[eOperationElement.IsIdleMode] = CheckDuplicate();
            // CheckCompletePrompt also writes IsComplete, so the completion code is updated here
            // on every save that reaches this line.
            operationElement[eOperationElement.IsCompletePrompt] = CheckCompletePrompt();
            operationElement[eOperationElement.IsCompletePrompt] = CheckFileCorrectPrompt();
            // Passes the parsed LinkID and the Display text of AdmitDate, not the System value.
            operationElement[eOperationElement.IsCompletePrompt] = cCheckAdmissionDate.Execute(
                    cCommonMethods.ParseLong(Fields[FieldKeysCCRS.LinkID.ToString()].FieldElements[1][eFieldValueKey.System])
                    , Fields[FieldKeysCCRS.AdmitDate.ToString()].FieldElements[1][eFieldValueKey.Display]);

            // The same historical rule as PreEdit is applied again at save time.
            if (CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.IsIdleMode] = true;
            }
            else
            {
                operationElement[eOperationElement.IsVerifyLevel3] = IsNoVerify;
            }

            // The base PreSave is merged last, after every check in this method has run, including
            // the field writes.
            operationElement.Import(base.PreSave());

            return operationElement;
        }
        public override ICommands Commands()
        {
            // Starts from the base commands and appends module-specific ones.
            ICommands commands = base.Commands();

            // 確定時、アセスメント回答の表紙記録と紐づけ直す
            if (VerifyType.VerifyTypeSystem == eVerifyType.Information
                && Fields["FK203504"].FieldElements[1][eFieldValueKey.System] == "27090")
            {
                // Runs only when VerifyType reports Information and FK203504 holds 27090, the same
                // code PostNew writes into IsFileCreate.
                commands.Import(cSetAssessmentLinkErrorCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey
                    , Fields["FK200007"].FieldElements[1][eFieldValueKey.System]));
            }

            // 制度別の最新フラグはセーブ時常にセットする
            cCommand setCurrentFlagCommand = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagCCRS", "");
            // The link ID comes from GetFieldValidValue on element 1 of LinkID. It is added on
            // every call, whatever the verify state.
            setCurrentFlagCommand.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0
                , cCommonMethods.GetFieldValidValue(this, FieldKeysCCRS.LinkID.ToString(), 1)));

            commands.Include(setCurrentFlagCommand);

            return commands;
        }
        public override IOperationElement PostSave()
        {
            // Adds nothing of its own; the result is just the base PostSave flags.
            cOperationElement operationElement = new cOperationElement();

            operationElement.Import(base.PostSave());
            return operationElement;
        }
        public override IOperationElement PreDelete()
        {
            cOperationElement operationElement = new cOperationElement();
            // The lock-down check is applied to deletes as well.
            operationElement[eOperationElement.IsIdleMode] =
                cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks
                , eProfileElement.LockDownDate), this);

            // 修正情報ファイルの表紙記録は削除できないようにしておく
            if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
            {
                // When the record is tied to a link file, the prompt is requested and the
                // file-created check is skipped.
                operationElement[eOperationElement.IsCompletePrompt] = true;
            }
            else
            {
                // Otherwise a record whose IsFileCreate is 27089 also asks for the completion
                // prompt before deletion.
                if (CheckFileCorrectDelete())
                {
                    operationElement[eOperationElement.IsCompletePrompt] = true;
                }
            }

            operationElement.Import(base.PreDelete());

            return operationElement;
        }
        public override void Delete()
        {
            // 修正情報ファイルの表紙記録は削除できないようにしておく
            if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields["FK200007"].FieldElements[1][eFieldValueKey.System]))
            {
                // Returns without calling base.Delete or cRecordDeleteCCRS, so such a record is
                // left in place.
                return;
            }

            base.Delete();

            // Runs after the base delete, using this module's state.
            cRecordDeleteCCRS.Execute(this);
        }
        public override void Purge()
        {
            // Does not call base.Purge; the purge is done only by cPurgeCCRS, with the record and
            // link keys.
            cPurgeCCRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
        }
        public override IOperationElement PreVerify()
        {
            // Only the no-verify flag is contributed before the base PreVerify result is merged.
            cOperationElement operationElement = new cOperationElement()
            {
                [eOperationElement.IsVerifyLevel3] = IsNoVerify
            };

            operationElement.Import(base.PreVerify());
            return operationElement;
        }
        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Both shorter overloads end in the four-argument version with allowDisableClear set
            // to true; this one uses the module's own Messages.
            return Verify(this.Messages, verifyLevel, editLibrary, true);
        }
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            // The base result is returned unchanged; this method only stores its system type as an
            // IsValid code.
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

            /*検証状態の制度対応*/
            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Idle:
                case eVerifyType.Delete:
                    // Idle and Delete share 27084, which VerifyType reads back as Idle.
                    Fields[FieldKeysCCRS.IsValid.ToString()].FieldElements[1][eFieldValueKey.System] = "27084";
                    break;
                case eVerifyType.Warn:
                    Fields[FieldKeysCCRS.IsValid.ToString()].FieldElements[1][eFieldValueKey.System] = "27083";
                    break;
                case eVerifyType.Critical: // stands for ConditionBasedDeletion: no declared member of its own
                case eVerifyType.Information: // stands for Unverified: no declared member of its own
                    Fields[FieldKeysCCRS.IsValid.ToString()].FieldElements[1][eFieldValueKey.System] = "27082";
                    break;
            }
            /* ここまで */

            return verifyType;
        }
        public override void SaveChartDefaultValue()
        {
            // Chart defaults are saved through cSaveSyncRecordsCCRS17 only; the base method is not
            // called.
            cSaveSyncRecordsCCRS17.Execute(this);
        }
        #endregion

        #region private
        public override void SetComplete()
        {
            // Marks the record complete whether or not a date is already present.
            Fields[FieldKeysCCRS.IsComplete.ToString()].FieldElements[1][eFieldValueKey.System] = "27088";
            // 完了目の入力完了時刻を入れておく
            if (!cCommonMethods.IsDate(Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
            {
                // The date and time are stamped only when FK203407 is not a date, so the first
                // completion time is kept on later calls. The time uses 24-hour HH:mm, for example
                // 14:05.
                Fields["FK203407"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK203408"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }
        public override void SetFileCorrection()
        {
            /* 修正情報ファイルは作成されているか */
            if (CheckFileCreate())
            {
                // Both codes are written only when IsFileCreate is 27089; otherwise the fields
                // keep their current values.
                Fields["FK203505"].FieldElements[1][eFieldValueKey.System] = "27092";
                Fields["FK200153"].FieldElements[1][eFieldValueKey.System] = "26056";
            }
        }
        private void SetInputFields()
        {
            if (ModuleOwner == eModuleOwner.Module && !cCommonMethods.IsDate(Fields["FK203404"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK203404"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK203405"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                // FK203406 gets the current user ID as text, alongside the date and time stamps.
                Fields["FK203406"].FieldElements[1][eFieldValueKey.System] = CoreController.CoreControlDetail.User.UserID.ToString();
            }
        }
        private void DefaultVolume()
        {
            // 毎回判定がいるフィールドはここに書く
        }

        private bool CheckDuplicate()
        {
            // PreSave's duplicate flag is taken from this return value.
            return false;
        }
        private bool CheckCompletePrompt()
        {
            // クリニック側のみチェックする
            if (ModuleOwner != eModuleOwner.Module)
            {
                // For any other owner, IsComplete is not touched and no prompt is shown.
                return false;
            }

            // 完了目確認確認有無を保持しておく
            bool promptValue = cCommonMethods.ParseBoolean(
                CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ShowCompleteDAD));

            // This default is used only when the verify type matches none of the cases below.
            string completeCheckValue = "27085";

            // For example, with the Module owner, a profile value that is not true, VerifyType
            // Idle and IsComplete 27085: completeCheckValue becomes 27088, SetComplete stamps the
            // time, and false is returned.
            switch (VerifyType.VerifyTypeSystem)
            {
                case eVerifyType.Information: // stands for Unverified: no declared member of its own
                    // An Information result never prompts and sets the code to 27086, whatever the
                    // profile says.
                    promptValue = false;
                    completeCheckValue = "27086";
                    break;
                case eVerifyType.Warn:
                    /* 完了目の検証が外れ値になった場合も、完了確認日は初期入力する */
                    if (Fields[FieldKeysCCRS.IsComplete.ToString()].FieldElements[1][eFieldValueKey.System] == "27088")
                    {
                        completeCheckValue = "27088";
                    }
                    else
                    {
                        completeCheckValue = "27087";
                    }

                    // The finish date is set only when no prompt will be shown and the field's
                    // default value is 27088.
                    if (!promptValue && Fields[FieldKeysCCRS.IsComplete.ToString()].FieldDetail.DefaultValue == "27088")
                    {
                        SetFinishDate(FieldKeysCCRS.FinishDate.ToString(), FieldKeysCCRS.FinishTime.ToString());
                    }
                    break;
                case eVerifyType.Idle:
                    /* システムが問題なしを検証完了とする場合は、完了者は常に確認済みをセットする */
                    if (!promptValue)
                    {
                        completeCheckValue = "27088";

                        // 完了目の入力完了時刻を入れておく
                        if (Fields[FieldKeysCCRS.IsComplete.ToString()].FieldElements[1][eFieldValueKey.System] != "27088"
                            || !cCommonMethods.IsDate(Fields["FK203407"].FieldElements[1][eFieldValueKey.System]))
                        {
                            // SetComplete runs when the code is not yet 27088 or FK203407 has no
                            // date. It stamps the date and time only when FK203407 is not a date,
                            // so an existing stamp is kept.
                            SetComplete();
                        }
                    }
                    break;
            }

            // Written after the switch, so this value replaces the 27088 that SetComplete may have
            // just stored whenever a different code was chosen.
            Fields[FieldKeysCCRS.IsComplete.ToString()].FieldElements[1][eFieldValueKey.System] = completeCheckValue;

            // When true, PreSave's IsCompletePrompt flag is set from this value. When false, the
            // code chosen above has already been stored.
            return promptValue;
        }
        protected override bool CheckFileCreate()
        {
            // Only 27089 counts as created; the 27090 that PostNew seeds returns false.
            if (Fields[FieldKeysCCRS.IsFileCreate.ToString()].FieldElements[1][eFieldValueKey.System] == "27089")
            {
                return true;
            }
            return false;
        }
        private bool CheckFileCorrectAuto()
        {
            /* 修正情報ファイルは作成されているか */
            if (CheckFileCreate())
            {
                // Auto-correction is enabled exactly when the file has been created.
                return true;
            }
            return false;
        }
        private bool CheckFileCorrectPrompt()
        {
            return false;
        }
        private bool CheckFileCorrectDelete()
        {
            /* 修正情報ファイルは作成されているか */
            if (CheckFileCreate())
            {
                // Deletion asks for the prompt exactly when the file has been created.
                return true;
            }
            return false;
        }
        /// <summary>
        /// The clinic search date is formatted as yyyy/MM/dd and compared by cCheckHistoricalVerify
        /// with ClinicSubmissionDateCCRS. The result becomes PostFill's IsVerifyLevel3 flag.
        /// </summary>
        private bool CheckHistoricalNoVerify()
        {
            // 入所年月日から提出年月日を算出して現在の日付が上記の月以降ならサイレント検証を強制する
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd")
                , cCommonMethods.ClinicSubmissionDateCCRS);
        }
        private bool CheckHistoricalNoSave()
        {
            // Returns false whenever IsNoVerify is false, without reading the profile.
            return IsNoVerify && !cCommonMethods.ParseBoolean(
                    CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.EditHistoricalDAD));
        }
        #endregion
    }
}
