/*
 * Implements a record module for CCRS data on top of cModule, overriding its lifecycle hooks for
 * new, fill, edit, save, delete, purge and verify. Most hooks build a cOperationElement of flags,
 * such as the lock-down date check, clinic-history limits and prompts, and then merge in the base
 * class result with Import. Status is held as string codes in the System slot of element 1 of
 * fields such as IsValid, IsComplete, IsFileCreate and IsCorrect. Verify writes IsValid from the
 * verification outcome, and the VerifyType property reads it back. Fill and PostNew set LinkKey
 * first, so later calls that use it see the record's link.
 */
using System;
using System.Collections.Generic;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using LORLANIX.GrouperEngine;
using LORLANIX.Utility;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// CCRS Module
    /// </summary>
    internal class ModuleCCRS07 : cModule
    {
        #region Interface Methods

        /// <summary>
        /// Constructor
        /// </summary>
        internal ModuleCCRS07(long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new CCRS_RuleSetFactory())
        {
            // The base constructor receives a CCRS_RuleSetFactory, so edits and rules come from
            // that rule set; the chart number field is then given ModuleTitleField 1.
            Fields[FieldKeysCCRS.ChartNumber].FieldDetail.ModuleTitleField = 1;
        }

        /// <summary>
        /// VerifyType
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                // System and user verify types both start as Idle; only the system type is changed
                // below, so the user type stays Idle.
                cVerifyType verifyType = new cVerifyType(LORLANIX.ClassInterfaces.eVerifyType.Idle, LORLANIX.ClassInterfaces.eVerifyType.Idle);
                // A new record has no stored IsValid code yet, so it reports Idle without reading
                // the field.
                if (ModuleElement.RecordElement.RecordState == eRecordState.New)
                {
                    return verifyType;
                }
                // Maps the stored IsValid code back to a verify type, for example "27084" written
                // by Verify for Idle or Warn reads back as Idle, and "27082" reads back as Pass;
                // any code not listed, including an empty one, also yields Pass.
                switch (Fields[FieldKeysCCRS.IsValid].FieldElements[1][eFieldValueKey.System])
                {
                    case "27081":
                    case "27084":
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                    case "27083":
                        verifyType.VerifyTypeSystem = eVerifyType.Information;
                        break;
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Pass;
                        break;

                }

                return verifyType;
            }
        }

        /// <summary>
        /// Fill
        /// </summary>
        public override void Fill()
        {
            // Clears the no-verify flag before loading, so a flag left from an earlier record does
            // not carry over.
            this.IsNoVerify = false;

            List<long> linkIDs = cGetLinkID.Execute(ModuleDataAccess.RecordKey);
            // The link key is taken from the first ID returned for the record key; an empty list
            // makes the List indexer throw ArgumentOutOfRangeException before base.Fill runs.
            ModuleDataAccess.LinkKey = linkIDs[0];

            base.Fill();
        }

        /// <summary>
        /// PostFill
        /// </summary>
        public override IOperationElement PostFill()
        {
            // The initializer runs in order: the lock-down date check against the profile's
            // LockDownDate, then CheckFileCreate and CheckHistoricalNoVerify on the values just
            // loaded.
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.InvalidRecordLock] = cCheckInvalidLockDownDate.Execute(
                    CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.IsFileCreate] = CheckFileCreate(),
                [eOperationElement.IsNoVerifyClinicHist] = CheckHistoricalNoVerify()
            };

            // The base PostFill flags are merged into the element built here.
            operationElement.Import(base.PostFill());

            // Coder number, input stamp and volume defaults run after the base PostFill, so they
            // act on the fully loaded fields.
            cDefaultCoderNumber.Execute(this, FieldKeysCCRS.CoderNumber);

            SetInputFields();

            DefaultVolume();

            return operationElement;
        }

        /// <summary>
        /// PreNew
        /// </summary>
        public override IOperationElement PreNew()
        {
            // A new record starts with the no-verify flag cleared, as in Fill.
            this.IsNoVerify = false;

            // NeedDefaultLink asks the caller to supply a default link for the new record.
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.NeedDefaultLink] = true
            };
            operationElement.Import(base.PreNew());

            return operationElement;
        }

        /// <summary>
        /// PostNew
        /// </summary>
        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            // LinkKey must be set before the default helpers below run, since they work on this
            // module's data access.
            ModuleDataAccess.LinkKey = linkID;
            //デフォルト値設定
            Fields[FieldKeysCCRS.ModuleType].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = "200000";
            // Lines from here to Y3 seed the new record's status codes; IsValid "27081" makes
            // VerifyType report Idle, and IsFileCreate "27090" is the value Commands tests for.
            Fields[FieldKeysCCRS.ModuleID].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = "200010";
            Fields[FieldKeysCCRS.IsDelete].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = "0";
            Fields[FieldKeysCCRS.IsCorrect].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = "27091";
            Fields[FieldKeysCCRS.IsFileCreate].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = "27090";
            Fields[FieldKeysCCRS.IsComplete].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = "27085";
            Fields[FieldKeysCCRS.IsValid].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = "27081";
            Fields[FieldKeysCCRS.AssessmentType_DC].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = "26050";
            // Y1 holds the record key as text.
            Fields[FieldKeysCCRS.Y1].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = ModuleDataAccess.RecordKey.ToString();
            Fields[FieldKeysCCRS.Y2].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = "26005";
            Fields[FieldKeysCCRS.Y3].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System] = "26055";
            // A positive institution number is reset to "0"; zero, negative or unparsable values
            // are left as they are.
            if (LORLANIX.Common.cCommonMethods.ParseLong(Fields[FieldKeysCCRS.InstitutionNumber].FieldElements[1][eFieldValueKey.System]) > 0)
            {
                Fields[FieldKeysCCRS.InstitutionNumber].FieldElements[1][eFieldValueKey.System] = "0";
            }

            // cDefaultCCRS runs first, so the chart number read on the next line is whatever the
            // field holds after it.
            cDefaultCCRS.Execute(this, linkID);
            cDefaultChartCCRS0A.Execute(this, LORLANIX.Common.cCommonMethods.ParseLong(Fields[FieldKeysCCRS.ChartNumber].FieldElements[1][LORLANIX.ClassInterfaces.eFieldValueKey.System]));

            // Coders the default value
            cDefaultCoderNumber.Execute(this, FieldKeysCCRS.CoderNumber);

            // Volume defaults and the input stamp run after the coder default; SetInputFields only
            // stamps if InputDate is not yet a date.
            DefaultVolume();

            SetInputFields();

            // No local flags are built here; the base PostNew result is returned as is.
            return base.PostNew(parentID, linkID, enctrID);
        }

        /// <summary>
        /// PreEdit
        /// </summary>
        public override IOperationElement PreEdit()
        {
            // Editing reports the lock-down state of the record from the profile's LockDownDate.
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.InvalidRecordLock] = cCheckInvalidLockDownDate.Execute(
                    CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this)
            };
            // Only one of the two clinic-history flags is set: a blocked save when
            // CheckHistoricalNoSave holds, otherwise the plain no-verify flag.
            if (CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                operationElement[eOperationElement.IsNoVerifyClinicHist] = this.IsNoVerify;
            }

            operationElement.Import(base.PreEdit());
            return operationElement;
        }

        /// <summary>
        /// PreSave
        /// </summary>
        public override IOperationElement PreSave()
        {
            // A created file is marked for correction before the flags below are computed, so
            // IsCorrect and Y3 already hold their correction codes; batch verification skips this.
            if (!IsBatchVerify && CheckFileCorrectAuto())
            {
                SetFileCorrection();
            }

            // Initializer entries run in order, and CheckCompletePrompt also writes the IsComplete
            // code as a side effect, so the save carries the updated completion status.
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.InvalidRecordLock] = cCheckInvalidLockDownDate.Execute(
                    CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
                [eOperationElement.WarnDuplicateRecord] = CheckDuplicate(),
                [eOperationElement.IsCompletePrompt] = CheckCompletePrompt(),
                [eOperationElement.IsFileCorrectPrompt] = CheckFileCorrectPrompt(),
                [eOperationElement.InvalidAdmissionDate] = cCheckAdmissionDate.Execute(LORLANIX.Common.cCommonMethods.ParseLong(Fields[FieldKeysCCRS.LinkID].FieldElements[1][eFieldValueKey.System]), Fields[FieldKeysCCRS.AdmitDate].FieldElements[1][eFieldValueKey.System])
            };

            // Same rule as in PreEdit: a blocked save takes the place of the no-verify flag.
            if (CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                operationElement[eOperationElement.IsNoVerifyClinicHist] = this.IsNoVerify;
            }

            // The base PreSave flags are merged after the local ones.
            operationElement.Import(base.PreSave());

            return operationElement;
        }

        /// <summary>
        /// Commands
        /// </summary>
        public override ICommands Commands()
        {
            ICommands commands = base.Commands();

            // Assessment-link error commands are added only when the record reads as Pass and
            // IsFileCreate still holds the "27090" code set by PostNew.
            if (VerifyType.VerifyTypeSystem == ClassInterfaces.eVerifyType.Pass
                && Fields[FieldKeysCCRS.IsFileCreate].FieldElements[1][eFieldValueKey.System] == "27090")
            {
                commands.Import(cSetAssessmentLinkErrorCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields[FieldKeysCCRS.VisitDate].FieldElements[1][eFieldValueKey.System]));
            }

            //CCRS(在宅)レコードにてメニュー変更を行った際に、CCRS(通所)専用フラグが先に保存されてしまっているとCCRS(在宅)のチャート出力が「0」になってしまうため、同日付レコードがあれば通所フラグを消す
            cCommand cSetCurrentFlagCCRS = new cCommand(eCommandType.TextStatement, "SetCurrentFlagCCRS", @"");
            cSetCurrentFlagCCRS.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, FieldKeysCCRS.LinkID, 1)));
            commands.Include(cSetCurrentFlagCCRS);

            return commands;
        }

        /// <summary>
        /// PostSave
        /// </summary>
        public override IOperationElement PostSave()
        {
            cOperationElement operationElement = new cOperationElement();
            operationElement.Import(base.PostSave());
            return operationElement;
        }

        /// <summary>
        /// PreDelete
        /// </summary>
        public override IOperationElement PreDelete()
        {
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.InvalidRecordLock] = cCheckInvalidLockDownDate.Execute(
                    CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this)
            };

            // A record with a linked assessment file is locked against deletion; only when that
            // check is false can a created file instead ask for a correction delete.
            if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields[FieldKeysCCRS.VisitDate].FieldElements[1][eFieldValueKey.System]))
            {
                operationElement[eOperationElement.InvalidDeleteLock] = true;
            }
            else if (CheckFileCorrectDelete())
            {
                operationElement[eOperationElement.IsFileCorrectDelete] = true;
            }

            // The base PreDelete flags are merged after the local delete flags.
            operationElement.Import(base.PreDelete());
            return operationElement;
        }

        /// <summary>
        /// Delete
        /// </summary>
        public override void Delete()
        {
            // This check must be done because it wouldn't allow to delete an assessment in which it's corrected parent assessment exists
            if (cCheckAssessmentLinkFileCCRS.Execute(ModuleDataAccess.LinkKey, ModuleDataAccess.RecordKey, Fields[FieldKeysCCRS.VisitDate].FieldElements[1][eFieldValueKey.System]))
            {
                // Returns without calling base.Delete or the CCRS delete, so nothing is removed
                // for this record.
                return;
            }

            // The base delete runs first, then cRecordDeleteCCRS for the CCRS-specific data.
            base.Delete();
            cRecordDeleteCCRS.Execute(this);
        }

        /// <summary>
        /// Purge
        /// </summary>
        public override void Purge()
        {
            //HistoryDelete用ストアド実行
            cPurgeCCRS.Execute(ModuleDataAccess.RecordKey, ModuleDataAccess.LinkKey);
        }

        /// <summary>
        /// PreVerify
        /// </summary>
        public override IOperationElement PreVerify()
        {
            // Passes the current no-verify flag so the caller can block verification of
            // clinic-history records.
            cOperationElement operationElement = new cOperationElement
            {
                [eOperationElement.IsNoVerifyClinicHist] = this.IsNoVerify
            };

            operationElement.Import(base.PreVerify());

            return operationElement;
        }

        /// <summary>
        /// Verify
        /// </summary>
        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Uses the module's own Messages and allows disable-clear by passing true.
            return Verify(Messages, verifyLevel, editLibrary, true);
        }
        /// <summary>
        /// Verify
        /// </summary>
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            // Same as the overload above but with caller-supplied messages.
            return Verify(messages, verifyLevel, editLibrary, true);
        }
        /// <summary>
        /// Verify
        /// </summary>
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            // The base result is returned unchanged; the switch below only records it in the
            // IsValid field.
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

            // Warn is stored as "27084" like Idle, and Critical as "27082" like Pass, so
            // VerifyType reads them back as Idle and Pass.
            switch (verifyType.VerifyTypeSystem)
            {
                case eVerifyType.Idle:
                case eVerifyType.Warn: // stands for VerifyPending: no declared member of its own
                    Fields[FieldKeysCCRS.IsValid].FieldElements[1][eFieldValueKey.System] = "27084";     //作成中
                    break;
                case eVerifyType.Information: // stands for SelfCompleted: no declared member of its own
                    Fields[FieldKeysCCRS.IsValid].FieldElements[1][eFieldValueKey.System] = "27083";     //医療機関完了
                    break;
                case eVerifyType.Pass:
                case eVerifyType.Critical: // stands for Authorized: no declared member of its own
                    Fields[FieldKeysCCRS.IsValid].FieldElements[1][eFieldValueKey.System] = "27082";     //センター完了
                    break;

            }

            return verifyType;
        }

        /// <summary>
        /// SaveChartDefaultValue
        /// </summary>
        public override void SaveChartDefaultValue()
        {
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// SetComplete
        /// </summary>
        public override void SetComplete()
        {
            // Marks the record complete with "27088"; finish date and time are stamped only when
            // FinishDate is not yet a valid date, so repeat calls keep the first stamp.
            Fields[FieldKeysCCRS.IsComplete].FieldElements[1][eFieldValueKey.System] = "27088";
            if (!LORLANIX.Common.cCommonMethods.IsDate(Fields[FieldKeysCCRS.FinishDate].FieldElements[1][eFieldValueKey.System]))
            {
                Fields[FieldKeysCCRS.FinishDate].FieldElements[1][eFieldValueKey.System] = LORLANIX.Common.cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                // Time is stored as 24-hour hours and minutes, such as 14:05.
                Fields[FieldKeysCCRS.FinishTime].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        /// <summary>
        /// SetFileCorrection
        /// </summary>
        public override void SetFileCorrection()
        {
            // Correction codes are set only for a created file, that is IsFileCreate "27089";
            // otherwise IsCorrect and Y3 are left unchanged.
            if (CheckFileCreate())
            {
                Fields[FieldKeysCCRS.IsCorrect].FieldElements[1][eFieldValueKey.System] = "27092";    //要訂正
                Fields[FieldKeysCCRS.Y3].FieldElements[1][eFieldValueKey.System] = "26056";    //訂正
            }
        }

        /// <summary>
        /// SetInputFields
        /// </summary>
        private void SetInputFields()
        {
            // Input date, time and coder are stamped only when the module itself owns the record
            // and InputDate is not yet a valid date, so an existing stamp is never overwritten.
            if (ModuleOwner == ClassInterfaces.eModuleOwner.Module)
            {
                if (!LORLANIX.Common.cCommonMethods.IsDate(Fields[FieldKeysCCRS.InputDate].FieldElements[1][eFieldValueKey.System]))
                {
                    Fields[FieldKeysCCRS.InputDate].FieldElements[1][eFieldValueKey.System] = LORLANIX.Common.cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                    Fields[FieldKeysCCRS.InputTime].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                    // The input coder is the ID of the user signed in to the core controller, not
                    // the userID given to the constructor.
                    Fields[FieldKeysCCRS.InputCoder].FieldElements[1][eFieldValueKey.System] = this.CoreController.CoreControlDetail.User.UserID.ToString();
                }
            }
        }

        /// <summary>
        /// DefaultVolume
        /// </summary>
        /// <returns></returns>
        private void DefaultVolume()
        {
        }

        /// <summary>
        /// CheckDuplicate
        /// </summary>
        /// <returns></returns>
        private bool CheckDuplicate()
        {
            return false;
        }

        /// <summary>
        /// CheckCompletePrompt
        /// </summary>
        /// <returns></returns>
        private bool CheckCompletePrompt()
        {
            // Records owned by anything other than the module never prompt and leave IsComplete
            // unchanged.
            if (ModuleOwner != ClassInterfaces.eModuleOwner.Module)
            {
                return false;
            }

            // The profile's SetCorrectCCRS value decides whether a save would prompt; each branch
            // below can turn the prompt off.
            bool savePrompt = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.SetCorrectCCRS));
            string completeStatus = "27085";       //未完了

            // VerifyType here yields only Idle, Information or Pass; the "27085" default survives
            // only for Idle with the prompt on.
            switch (this.VerifyType.VerifyTypeSystem)
            {
                case ClassInterfaces.eVerifyType.Pass:
                    savePrompt = false;                  // センターで保存する場合には、プロンプトしない
                    completeStatus = "27086";            //点検済み
                    break;

                case ClassInterfaces.eVerifyType.Information:                                            // 医療機関側でチェックする場合 // stands for SelfCompleted: no declared member of its own
                    //医療機関完了
                    if (Fields[FieldKeysCCRS.IsComplete].FieldElements[1][eFieldValueKey.System] == "27088")      //記録完了/エラー修正中ならドロップダウンの値引継ぎ
                    {
                        completeStatus = "27088";
                    }
                    else                                                       //未完了/再記録中なら記録完了で
                    {
                        completeStatus = "27087";
                    }

                    // With no prompt and a field default of "27088", the finish date is set
                    // through SetFinishDate.
                    if (!savePrompt && Fields[FieldKeysCCRS.IsComplete].FieldDetail.DefaultValue == "27088")     //記録完了、項目初期値が記録完了で初回記録完了なら確認日を入力
                    {
                        this.SetFinishDate(FieldKeysCCRS.FinishDate, FieldKeysCCRS.FinishTime);
                    }
                    break;

                case ClassInterfaces.eVerifyType.Idle:
                    //未完了にして、保存確認をしない場合は記録完了にする
                    if (!savePrompt)
                    {
                        completeStatus = "27088";
                        // For example, when IsComplete is already "27088" and FinishDate is a
                        // valid date, SetComplete is skipped and the existing stamp stays.
                        if (Fields[FieldKeysCCRS.IsComplete].FieldElements[1][eFieldValueKey.System] != "27088" || !cCommonMethods.IsDate(Fields[FieldKeysCCRS.FinishDate].FieldElements[1][eFieldValueKey.System]))
                        {
                            this.SetComplete();
                        }
                    }
                    break;
            }
            // The chosen code is written after the switch, so it takes the place of anything
            // SetComplete wrote; in the Idle case both are "27088".
            Fields[FieldKeysCCRS.IsComplete].FieldElements[1][eFieldValueKey.System] = completeStatus;

            // The return value becomes the IsCompletePrompt flag in PreSave.
            return savePrompt;
        }

        /// <summary>
        /// CheckFileCreate
        /// </summary>
        /// <returns></returns>
        protected override bool CheckFileCreate()
        {
            // A file counts as created only for the exact code "27089"; any other value, including
            // empty, returns false.
            if (Fields[FieldKeysCCRS.IsFileCreate].FieldElements[1][eFieldValueKey.System] == "27089")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// CheckFileCorrectAuto
        /// </summary>
        /// <returns></returns>
        private bool CheckFileCorrectAuto()
        {
            // Same test as CheckFileCreate: automatic correction in PreSave applies to every
            // created file.
            if (CheckFileCreate())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// CheckFileCorrectPrompt
        /// </summary>
        /// <returns></returns>
        private bool CheckFileCorrectPrompt()
        {
            return false;
        }

        /// <summary>
        /// CheckFileCorrectDelete
        /// </summary>
        /// <returns></returns>
        private bool CheckFileCorrectDelete()
        {
            // Same test as CheckFileCreate, used by PreDelete only when no linked assessment file
            // blocks the delete.
            if (CheckFileCreate())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// CheckHistoricalNoVerify
        /// </summary>
        /// <returns></returns>
        private bool CheckHistoricalNoVerify()
        {
            // The clinic search base date is sent in yyyy/MM/dd form, where "/" is the culture's
            // date separator, along with the CCRS clinic submission date.
            return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateCCRS);
        }

        /// <summary>
        /// CheckHistoricalNoSave
        /// </summary>
        /// <returns></returns>
        private bool CheckHistoricalNoSave()
        {
            // A save is blocked only when the no-verify flag is set and the profile's
            // ShowRegionData value parses as false.
            return this.IsNoVerify
                && !cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ShowRegionData));
        }

        #endregion
    }
}
