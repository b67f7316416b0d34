/*
 * Drives one interview-type module record through the lifecycle stages inherited from cModule:
 * fill, new, edit, save, delete, purge and verify. Field values are read and written through
 * Fields, keyed by field code, always on element 1's System value. Verify stores a status code in
 * FK102402, and the VerifyType getter turns that code back into a verify type. CheckCompletePrompt
 * reads VerifyType during PreSave to set the completion status in FK102403. Most Pre/Post
 * overrides set their own flags on a new operation element and then import the base class's
 * result. A field trigger and a static lookup of linked assessment records complete the file.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LORLANIX.ModuleManagement
{
    internal class ModuleNRSI : cModule
    {
        /// <summary>
        /// Hands a new VALREFEN_RuleSetFactory to the base constructor, then flags FK100107 as a
        /// module title field with the value 1.
        /// </summary>
        internal ModuleNRSI(long userID, ICoreController coreController, IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper)
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new VALREFEN_RuleSetFactory())
        {
            this.Fields["FK100107"].FieldDetail.ModuleTitleField = 1;
        }

        public override IVerifyType VerifyType
        {
            get
            {
                // Both verify types start as Idle, so a record whose state is Idle is reported as
                // Idle with no check of its status code.
                IVerifyType verifyTypes = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);
                //check for new module, or not editable by setting
                if (this.ModuleElement.RecordElement.RecordState == ClassInterfaces.eRecordState.Idle) return verifyTypes;

                // Maps the stored status code back to a system verify type, the reverse of Verify
                // below. For example, "9952" gives Error, and any unlisted code, including an
                // empty value, gives Pass.
                switch (this.Fields["FK102402"].FieldElements[1][ClassInterfaces.eFieldValueKey.System])
                {
                    case "9954":
                    case "9951"://SystemVerifyOverride and System Verified
                        verifyTypes.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                    case "9952": //Invalid
                        verifyTypes.VerifyTypeSystem = eVerifyType.Error;
                        break;

                    default: //Not Verifiy, Retrieved, Completed
                        verifyTypes.VerifyTypeSystem = eVerifyType.Pass;
                        break;
                }

                return verifyTypes;
            }
        }

        public override void Fill()
        {
            this.IsNoVerify = false;

            // Takes the first link ID found for the record key; if the returned list is empty, the
            // List<long> indexer throws ArgumentOutOfRangeException. LinkKey is assigned before
            // base.Fill runs.
            List<long> links = cGetLinkID.Execute(this.ModuleDataAccess.RecordKey);
            this.ModuleDataAccess.LinkKey = links[0];

            base.Fill();

            // Runs after base.Fill, so FK100926 receives the value FK100007 holds after loading.
            this.Fields["FK100926"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = this.Fields["FK100007"].FieldElements[1][ClassInterfaces.eFieldValueKey.System];
        }

        public override IOperationElement PostFill()
        {
            IOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            //VALREFEN_SYSTEMVERIFICATION is from e-Audit Criteria, eAuditNoVerify
            operationElement[eOperationElement.IsIdleMode] = this.CheckHistoricalNoVerify();
            // The base PostFill result is merged in after the local flags are set.
            operationElement.Import(base.PostFill());

            //Default Assessor
            if (this.ModuleOwner == eModuleOwner.Module && this.GetUserSaved() == eUserSavedStatus.Unknown)
            {
                // The profile's date-format element is passed as the encounter date argument, and
                // FK100006 is parsed to a long as the link argument.
                string enctrDateTime = this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat);
                cDefaultAssessmentVALREFEN.Execute(this, cCommonMethods.ParseLong(this.Fields["FK100006"].FieldElements[1][eFieldValueKey.System]), enctrDateTime);
            }

            //Default fields for Coder and Numerator
            cDefaultCoderNumber.Execute(this, "FK100122");
            // SetInputFields stamps the interviewer date, time and user only when they are still
            // missing; see SetInputFields.
            this.SetInputFields();
            this.DefaultVolume();

            return operationElement;
        }

        public override IOperationElement PreNew()
        {
            this.IsNoVerify = false;
            IOperationElement operationElement = new cOperationElement();
            // Asks the caller to supply a default link for the new record.
            operationElement[eOperationElement.NeedDefaultLink] = true;
            operationElement.Import(base.PreNew());

            return operationElement;
        }

        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            this.Fields["FK100002"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = 100000 + ""; //LinkEntity Delete
            this.Fields["FK100003"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = 100003 + ""; //initial
            this.Fields["FK102407"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = "0"; //provest

            //RetrievalState
            this.Fields["FK102405"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = "9981"; //noattempt

            this.Fields["FK102404"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = "9971";

            //CompleteStatus
            this.Fields["FK102403"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = "9964"; //pending

            this.Fields["FK102402"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = "9954";//noverify

            this.Fields["FK100105"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = "9004";//valrefen-i

            // FK100104 is reset to "0" only when it parses to a positive number; zero, negative or
            // unparsable values are left as they are.
            if (cCommonMethods.ParseLong(this.Fields["FK100104"].FieldElements[1][ClassInterfaces.eFieldValueKey.System]) > 0)
            {
                this.Fields["FK100104"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = "0"; //default head
            }

            cDefaultVALREFEN.Execute(this, linkID);

            string enctrDateTime = this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat);
            // Unlike PostFill, which reads the link from FK100006, this call uses the linkID
            // passed to PostNew.
            cDefaultAssessmentVALREFEN.Execute(this, linkID, enctrDateTime);

            // This runs after cDefaultAssessmentVALREFEN, so it reads the chart field after the
            // assessment defaults have been applied.
            cDefaultChartVALREFEN.Execute(this, cCommonMethods.ParseLong(this.Fields["FK100107"].FieldElements[1][ClassInterfaces.eFieldValueKey.System]));

            //Default fields for Coder and Numerator
            cDefaultCoderNumber.Execute(this, "FK100122");

            this.DefaultVolume();
            this.SetInputFields();

            // Returns the base result directly; no local operation element is built in this stage.
            return base.PostNew(parentID, linkID, enctrID);
        }

        public override IOperationElement PreEdit()
        {
            IOperationElement operationElement = new cOperationElement();

            operationElement[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            // CheckHistoricalNoSave is true only when IsNoVerify is set and the report-path
            // profile value does not parse as true. Otherwise the idle flag simply mirrors
            // IsNoVerify.
            if (this.CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.IsNoSaveClinicHist] = true;
            }
            //VALREFEN_SYSTEMVERIFICATION is from e-Audit Criteria, eAuditNoVerify
            else
            {
                operationElement[eOperationElement.IsIdleMode] = this.IsNoVerify;
            }
            operationElement.Import(base.PreEdit());

            return operationElement;
        }

        public override IOperationElement PreSave()
        {
            if (!this.IsBatchVerify && this.CheckFileCorrectAuto())
            {
                this.SetFileCorrection();
            }

            IOperationElement operationElement = new cOperationElement();

            operationElement[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            operationElement[eOperationElement.NoEditHistorical] = this.CheckDuplicate();
            // CheckCompletePrompt does more than check: it also rewrites FK102403 and may stamp
            // the finish date and time, so saving can change field values.
            operationElement[eOperationElement.IsIdleMode] = this.CheckCompletePrompt();

            if (this.CheckHistoricalNoSave())
            {
                operationElement[eOperationElement.IsNoSaveClinicHist] = true;
            }
            else
            {
                operationElement[eOperationElement.IsIdleMode] = this.IsNoVerify;
            }
            operationElement.Import(base.PreSave());

            return operationElement;
        }

        public override ICommands Commands()
        {
            return base.Commands();
        }

        public override IOperationElement PostSave()
        {
            IOperationElement operationElement = new cOperationElement();
            operationElement.Import(base.PostSave());

            return operationElement;
        }

        public override IOperationElement PreDelete()
        {
            IOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            operationElement.Import(base.PreDelete());

            return operationElement;
        }

        /// <summary>
        /// Deletes through the record and link keys; base.Purge is not called.
        /// </summary>
        public override void Purge()
        {
            cPurgeVALREFEN.Execute(this.ModuleDataAccess.RecordKey, this.ModuleDataAccess.LinkKey);
        }

        #region Requery

        public override IOperationElement PreVerify()
        {
            IOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.IsIdleMode] = this.IsNoVerify;
            operationElement.Import(base.PreVerify());

            return operationElement;
        }

        /// <summary>
        /// Uses the module's own Messages collection and allows disable-clear; the overload at 224
        /// does the same with caller-supplied messages.
        /// </summary>
        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return this.Verify(this.Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return this.Verify(messages, verifyLevel, editLibrary, true);
        }

        /// <summary>
        /// Runs the base verification, then stores the outcome as a status code in FK102402. For
        /// example, Error writes "9952", which the VerifyType getter reads back as Error. Verify
        /// types not listed leave the field unchanged.
        /// </summary>
        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            IVerifyType verifyTypes = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);

            switch (verifyTypes.VerifyTypeSystem)
            {
                case eVerifyType.Idle://System Verified
                case eVerifyType.Critical://SystemVerifyOverride // stands for FailsOptionalRules: no declared member of its own
                    this.Fields["FK102402"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = "9951";
                    break;
                case eVerifyType.Error://Invalid
                    this.Fields["FK102402"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = "9952";
                    break;
                case eVerifyType.Pass:
                case eVerifyType.Information: //Not Verified, Retrieved, Complete // stands for Confirmed: no declared member of its own
                    // "9953" is not one of the codes listed in the VerifyType getter, so it falls
                    // to that getter's default case and reads back as Pass.
                    this.Fields["FK102402"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = "9953";
                    break;
            }

            return verifyTypes;
        }

        public override void SaveChartDefaultValue()
        {
        }

        /// <summary>
        /// Set complete
        /// </summary>
        public override void SetComplete()
        {
            //Set
            this.Fields["FK102403"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = "9961";//CompleteStatus
            // The finish date and time are written only when FK102308 does not already hold a
            // date, so repeated calls keep the first timestamp. The time uses the 24-hour "HH:mm"
            // format.
            if (!cCommonMethods.IsDate(this.Fields["FK102308"].FieldElements[1][ClassInterfaces.eFieldValueKey.System]))
            {
                this.Fields["FK102308"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                this.Fields["FK102309"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        public override void SetFileCorrection()
        {
        }
        #endregion Requery

        #region Events

        /// <summary>
        /// Applies only when ModuleOwner is Module and FK102305 does not hold a date. It then fills
        /// the date, the "HH:mm" time and the current user's ID together.
        /// </summary>
        private void SetInputFields()
        {
            //Set Interviewer
            if (this.ModuleOwner == eModuleOwner.Module && !cCommonMethods.IsDate(this.Fields["FK102305"].FieldElements[1][ClassInterfaces.eFieldValueKey.System]))
            {
                this.Fields["FK102305"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                this.Fields["FK102306"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
                this.Fields["FK102307"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = this.CoreController.CoreControlDetail.User.UserID.ToString();
            }
        }

        private void DefaultVolume()
        {
        }

        private bool CheckDuplicate()
        {
            bool duplicate = false;

            return duplicate;
        }

        /// <summary>
        /// Derives the completion status in FK102403 from the current VerifyType and returns
        /// whether the ShowCompleteDAD profile flag is still set.
        /// </summary>
        private bool CheckCompletePrompt()
        {
            //Not for coders
            if (this.ModuleOwner != eModuleOwner.Module)
            {
                return false;
            }

            // The flag starts from the profile setting; a value that does not parse as true leaves
            // it false.
            bool check = cCommonMethods.ParseBoolean(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ShowCompleteDAD));
            // This is the status written when no case below changes it, including Idle while the
            // prompt flag is set.
            string currentAbstractStatus = "9964";

            switch (this.VerifyType.VerifyTypeSystem)
            {
                // Pass always clears the prompt flag, so the method returns false.
                case eVerifyType.Pass:
                    check = false;
                    currentAbstractStatus = "9963";
                    break;
                case eVerifyType.Error:
                    // Error keeps "9961" if the record was already marked with it, and otherwise
                    // writes "9962".
                    if (this.Fields["FK102403"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] == "9961")
                    {
                        currentAbstractStatus = "9961";
                    }
                    else
                    {
                        currentAbstractStatus = "9962";
                    }

                    // With the prompt flag off, the finish date and time are set through
                    // SetFinishDate only when the field's configured default value is "9961".
                    if (!check && this.Fields["FK102403"].FieldDetail.DefaultValue == "9961")
                    {
                        this.SetFinishDate("FK102308", "FK102309");
                    }
                    break;
                case eVerifyType.Idle:
                    if (!check)
                    {
                        currentAbstractStatus = "9961";
                        // SetComplete is skipped only when the status is already "9961" and a
                        // finish date is present.
                        if (this.Fields["FK102403"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] != "9961" ||
                            !cCommonMethods.IsDate(this.Fields["FK102308"].FieldElements[1][ClassInterfaces.eFieldValueKey.System]))
                        {
                            this.SetComplete();
                        }
                    }
                    break;
            }

            // Written on every path that reaches here, replacing whatever value FK102403 held
            // before.
            this.Fields["FK102403"].FieldElements[1][ClassInterfaces.eFieldValueKey.System] = currentAbstractStatus;
            return check;
        }

        /// <summary>
        /// fields that have to be full and not empty
        /// </summary>
        /// <returns></returns>
        protected override bool CheckFileCreate()
        {
            return false;
        }

        private bool CheckFileCorrectAuto()
        {
            return false;
        }

        private bool CheckFileCorrectPrompt()
        {
            return false;
        }

        private bool CheckFileCorrectDelete()
        {
            return false;
        }

        private bool CheckHistoricalNoVerify()
        {
            // The clinic search date is formatted as yyyy/MM/dd before it is compared with the
            // module's submission-date setting.
            string clinicSearchDate = cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd");
            return cCheckHistoricalVerify.Execute(clinicSearchDate, cCommonMethods.ClinicSubmissionDateVALREFEN);
        }

        private bool CheckHistoricalNoSave()
        {
            return this.IsNoVerify && !cCommonMethods.ParseBoolean(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ReportPath));
        }

        #endregion Events
    }

    /// <summary>
    /// Ignores which field fired. When a grouper is attached, it recalculates the module and
    /// returns true; otherwise it returns false.
    /// </summary>
    internal class cModuleTriggerVALREFEN : IModuleTrigger
    {
        internal cModuleTriggerVALREFEN()
        { }
        public bool Execute(eFieldTrigger fieldTrigger, IModule module)
        {
            //Not VALREFEN-X
            if (module.ModuleGrouper != null)
            {
                module.ModuleGrouper.Calculate(module);
                return true;
            }
            return false;
        }
    }
    /// <summary>
    /// Reports whether a non-deleted record of the matching assessment type exists for a link.
    /// </summary>
    internal static class cCheckAssessmentLinkVALREFEN
    {
        public static bool Execute(long linkID, eModuleID moduleID)
        {
            // A link ID of zero or less returns false without querying.
            if (linkID <= 0) return false;
            // Only the admit and discharge module IDs are checked; any other module returns false.
            if (moduleID != eModuleID.CurrentVALREFEN_Admit && moduleID != eModuleID.CurrentVALREFEN_Disch)
            {
                return false;
            }

            string query = "select RecordID from VH_Record where (IsDelete is null or IsDelete = 0) and AssessmentType = 9002 and LinkID = @lID";
            // The discharge module switches the query to the other assessment type. The link ID is
            // passed as the @lID parameter in both queries.
            if (moduleID == eModuleID.CurrentVALREFEN_Disch)
            {
                query = "select RecordID from VH_Record where (IsDelete is null or IsDelete = 0) and AssessmentType = 9003 and LinkID = @lID";
            }

            SqlCommand sqlComm = new SqlCommand(query);
            sqlComm.Parameters.Add(new SqlParameter("@lID", linkID));
            // The DataSet is disposed when the block exits. A null result or an empty first table
            // gives false, and one or more rows give true.
            using (DataSet dSet = cDataAccess.GetInstance().RetrieveStatement(sqlComm))
            {
                if (dSet == null || dSet.Tables[0].Rows.Count == 0)
                {
                    return false;

                }
                return true;
            }
        }
    }
}
