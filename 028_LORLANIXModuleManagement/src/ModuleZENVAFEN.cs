/*
 * Drives one record type through the lifecycle hooks it overrides from cModule. It fills new
 * records with defaults from a patient chart, stamps the entry date and time, flags duplicates and
 * lockdown dates before save, and maps verification results onto status codes held in its own
 * fields. Status moves through fields: Verify writes a code to FK400802, the VerifyType getter
 * reads it back, and CheckCompletePrompt derives the completion code in FK400803 from it.
 * IsNoVerify is shared state: Fill and PreNew clear it, PostFill may set it for older fiscal
 * years, and PreVerify, PreEdit and PreSave read it. Each hook builds a cOperationElement of flags
 * and merges the base class result into it.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    internal class ModuleZENVAFEN : cModule
    {
        /// <summary>
        /// Passes a ZENVAFEN_RuleSetFactory to the base class with the injected services, then
        /// marks FK400020, the field that later holds the patient ID, as a module title field.
        /// </summary>
        internal ModuleZENVAFEN(
            long userID,
            ICoreController coreController,
            IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess,
            IModuleTrigger moduleTrigger,
            IModuleGrouper moduleGrouper
        )
            : base(userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new ZENVAFEN_RuleSetFactory())
        {
            Fields["FK400020"].FieldDetail.ModuleTitleField = 1;
        }

        /// <summary>
        /// Rebuilds the system verify state from the code stored in FK400802 on every read, so it
        /// reflects the last SetSystemVerify call or the loaded value. Only three outcomes arise:
        /// 22364 gives Pass, 22363 gives Warn, and any other value gives Idle. That includes 22362,
        /// written for Idle or Critical, and 22361, seeded by PostNew.
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                cVerifyType verifyType = new cVerifyType(eVerifyType.Pass, eVerifyType.Pass);
                switch (Fields["FK400802"].FieldElements[1][eFieldValueKey.System])
                {
                    case "22364":
                        verifyType.VerifyTypeSystem = eVerifyType.Pass;
                        break;
                    case "22363":
                        verifyType.VerifyTypeSystem = eVerifyType.Warn;
                        break;
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                }

                return verifyType;
            }
        }

        public override void Fill()
        {
            // Clears the historical flag before loading, so a value set by CheckHistoricalNoVerify
            // for a previously loaded record does not carry over; PostFill sets it again when the
            // new record needs it.
            IsNoVerify = false;

            base.Fill();
        }

        /// <summary>
        /// Runs after a record is loaded. It sets HL7OutSend from the profile's lockdown-date check
        /// and IsCompletePrompt from the fiscal-year check, and merges the base flags. It then
        /// stamps a missing entry date and time and applies the default coder number to FK400206.
        /// </summary>
        public override IOperationElement PostFill()
        {
            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.HL7OutSend] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            // Also sets IsNoVerify as a side effect when the fiscal year falls in the historical
            // range; PreVerify and CheckHistoricalNoSave read that flag later.
            operationElement[eOperationElement.IsCompletePrompt] = CheckHistoricalNoVerify();

            operationElement.Import(base.PostFill());

            SetInputFields();

            cDefaultCoderNumber.Execute(this, "FK400206");

            return operationElement;
        }

        public override IOperationElement PreNew()
        {
            IsNoVerify = false;

            cOperationElement operationElement = new cOperationElement();
            // Flags that a default chart is needed; PostNew later copies chart fields using
            // parentID.
            operationElement[eOperationElement.NeedDefaultChart] = true;

            operationElement.Import(base.PreNew());

            return operationElement;
        }

        /// <summary>
        /// Seeds fixed system codes for a new record. FK400002 gets 400000, which PreEdit and
        /// PreSave compare against to set InvalidEditSubmit. FK400804 starts at 22382, so
        /// CheckFileCreate returns false until that field is changed to 22381.
        /// </summary>
        public override IOperationElement PostNew(long parentID, long linkID, long enctrID)
        {
            Fields["FK400002"].FieldElements[1][eFieldValueKey.System] = 400000.ToString();
            Fields["FK400003"].FieldElements[1][eFieldValueKey.System] = 400000.ToString();
            Fields["FK400004"].FieldElements[1][eFieldValueKey.System] = 7041.ToString();
            Fields["FK400813"].FieldElements[1][eFieldValueKey.System] = "0";
            Fields["FK400803"].FieldElements[1][eFieldValueKey.System] = "22371";
            Fields["FK400802"].FieldElements[1][eFieldValueKey.System] = "22361"; // coder
            Fields["FK400804"].FieldElements[1][eFieldValueKey.System] = "22382"; // not create file
            Fields["FK400805"].FieldElements[1][eFieldValueKey.System] = "22391"; // not corrected

            // Treats parentID as the patient key; when it is zero or negative nothing is copied.
            // This must run before the sequence lookup below, because it fills FK400020, FK400118
            // and FK400117, which the lookup reads.
            cDefaultChartZENVAFEN.Execute(this, parentID);
            cDefaultCoderNumber.Execute(this, "FK400206");
            SetInputFields();

            // The disease sequence is computed from the parsed patient ID and two chart-copied
            // fields, then stored in FK400204, the same value CheckDuplicate later matches on.
            long patientID = cCommonMethods.ParseLong(Fields["FK400020"].FieldElements[1][eFieldValueKey.System]);
            Fields["FK400204"].FieldElements[1][eFieldValueKey.System] = cGetDiseaseSequence.Execute(patientID, Fields["FK400118"].FieldElements[1][eFieldValueKey.System], Fields["FK400117"].FieldElements[1][eFieldValueKey.System]);

            return base.PostNew(parentID, linkID, enctrID);
        }

        public override IOperationElement PostSave()
        {
            cOperationElement operationElement = new cOperationElement();
            operationElement.Import(base.PostSave());

            return operationElement;
        }

        public override IOperationElement PreEdit()
        {
            cOperationElement operationElement = new cOperationElement();
            // True when FK400002 no longer holds the 400000 seeded by PostNew.
            operationElement[eOperationElement.InvalidEditSubmit] = Fields["FK400002"].FieldElements[1][eFieldValueKey.System] != 400000.ToString();
            operationElement[eOperationElement.HL7OutSend] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            operationElement[eOperationElement.IsCompletePrompt] = CheckHistoricalNoSave();
            operationElement.Import(base.PreEdit());

            return operationElement;
        }

        /// <summary>
        /// Runs before saving. When not in batch verify and FK400804 marks the file as created,
        /// FK400805 is moved to the created code first. It then collects the lockdown, completion,
        /// duplicate and historical flags. CheckCompletePrompt also rewrites FK400803, so the
        /// completion code is settled before base.PreSave runs.
        /// </summary>
        public override IOperationElement PreSave()
        {


            if (!IsBatchVerify && CheckFileCorrectAuto())
                SetFileCorrection();

            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.InvalidEditSubmit] = Fields["FK400002"].FieldElements[1][eFieldValueKey.System] != 400000.ToString();
            operationElement[eOperationElement.HL7OutSend] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            // True only for a module-owned record whose verify state is Warn or Pass while the
            // profile's ChartMask parses as true.
            operationElement[eOperationElement.NoEditHistorical] = CheckCompletePrompt();
            // True when another record shares this record's region, hospital, patient and disease
            // sequence.
            operationElement[eOperationElement.WarnDuplicateRecord] = CheckDuplicate();
            operationElement[eOperationElement.HL7OutSend] = CheckFileCorrectPrompt();
            operationElement[eOperationElement.IsCompletePrompt] = CheckHistoricalNoSave();
            operationElement.Import(base.PreSave());

            return operationElement;
        }

        public override IOperationElement PreDelete()
        {
            cOperationElement operationElement = new cOperationElement();
            operationElement[eOperationElement.HL7OutSend] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
            operationElement.Import(base.PreDelete());

            return operationElement;
        }

        public override void Purge()
        {
            // Deletes the record's data through cPurgeZENVAFEN, keyed by the current RecordKey;
            // the base Purge is not called.
            cPurgeZENVAFEN.Execute(ModuleDataAccess.RecordKey);
        }

        public override IOperationElement PreVerify()
        {
            cOperationElement operationElement = new cOperationElement();
            // Passes IsNoVerify, set by PostFill for historical fiscal years, on as
            // IsCompletePrompt.
            operationElement[eOperationElement.IsCompletePrompt] = IsNoVerify;
            operationElement.Import(base.PreVerify());

            return operationElement;
        }

        /// <summary>
        /// Both shorter overloads forward with allowDisableClear set to true; this one uses the
        /// module's own Messages.
        /// </summary>
        public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(Messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
        {
            return Verify(messages, verifyLevel, editLibrary, true);
        }

        public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
        {
            IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);
            // Only a run that includes the System library rewrites FK400802. A run over another
            // library alone leaves the stored state, and hence VerifyType, unchanged.
            if (editLibrary == eEditLibrary.System || editLibrary == eEditLibrary.Both)
                SetSystemVerify(verifyType.VerifyTypeSystem);

            return verifyType;
        }

        public override void SaveChartDefaultValue()
        {
            // Writes chart defaults back, using the patient ID parsed from FK400020.
            cSaveChartZENVAFEN.Execute(this, cCommonMethods.ParseLong(Fields["FK400020"].FieldElements[1][eFieldValueKey.System]));
        }

        public override void SetComplete()
        {
            Fields["FK400803"].FieldElements[1][eFieldValueKey.System] = "22374"; // yes - completed
        }

        /// <summary>
        /// Sets FK400805 only when CheckFileCreate sees FK400804 at 22381; otherwise the correction
        /// code is left as it is.
        /// </summary>
        public override void SetFileCorrection()
        {
            if (CheckFileCreate())
                Fields["FK400805"].FieldElements[1][eFieldValueKey.System] = "22392"; // created
        }

     

        /// <summary>
        /// Stamps a slash-formatted entry date and a 24-hour HH:mm time. It does so only for a
        /// module-owned record whose FK400811 is not a valid date, so an existing entry date
        /// survives later reloads through PostFill.
        /// </summary>
        private void SetInputFields()
        {
            if (ModuleOwner == eModuleOwner.Module && !cCommonMethods.IsDate(Fields["FK400811"].FieldElements[1][eFieldValueKey.System]))
            {
                Fields["FK400811"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
                Fields["FK400812"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");
            }
        }

        private bool CheckDuplicate()
        {
            cCommand command = new cCommand(eCommandType.TextStatement, "", "");
            // Looks for any other record with the same region, hospital, patient and disease
            // sequence. The current record key is excluded, so a saved record does not match
            // itself. Region and hospital are sent through IsNullDefaultZero to match the
            // isnull(...,0) on the table side, so a blank value matches rows with no region or
            // hospital. Patient ID and sequence are passed as raw field text.
            string sqlCommand = " select r.RecordID from VH_Record r inner join CC_DiseaseRegister v on r.RecordID = v.RecordID " +
                                " where r.RecordID <> @recordKey " +
                                " and isnull(r.RegionID, 0) = @regionalLink " +
                                " and isnull(r.HospitalID, 0) = @hospitalLink " +
                                " and r.PatientID = @patientID " +
                                " and v.DiseaseSequenceNum = @diseaseSequenceNum ";

            command.CommandText = sqlCommand;
            command.Parameters.Include(new DataAccess.cParameter("@recordKey", System.Data.DbType.Int64, 0, cCommonMethods.IsNullDefaultZero(ModuleDataAccess.RecordKey.ToString())));
            command.Parameters.Include(new DataAccess.cParameter("@regionalLink", System.Data.DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK400012"].FieldElements[1][eFieldValueKey.System])));
            command.Parameters.Include(new DataAccess.cParameter("@hospitalLink", System.Data.DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(Fields["FK400013"].FieldElements[1][eFieldValueKey.System])));
            command.Parameters.Include(new DataAccess.cParameter("@patientID", System.Data.DbType.Int64, 0, Fields["FK400020"].FieldElements[1][eFieldValueKey.System]));
            command.Parameters.Include(new DataAccess.cParameter("@diseaseSequenceNum", System.Data.DbType.Int32, 0, Fields["FK400204"].FieldElements[1][eFieldValueKey.System]));

            return cCheckRecordDuplicate.Execute(command);
        }

        /// <summary>
        /// Inverse of the VerifyType getter. Warn stores 22363, and Pass or Information store
        /// 22364; both read back as the same state. Idle and Critical store 22362, which reads back
        /// as Idle. Any other verify value leaves FK400802 untouched.
        /// </summary>
        private void SetSystemVerify(eVerifyType verifyType)
        {
            switch (verifyType)
            {
                case eVerifyType.Warn:
                    Fields["FK400802"].FieldElements[1][eFieldValueKey.System] = 22363.ToString();
                    break;
                case eVerifyType.Pass:
                case eVerifyType.Information: // stands for vtMachineVerifyComplete: no declared member of its own
                    Fields["FK400802"].FieldElements[1][eFieldValueKey.System] = 22364.ToString();
                    break;
                case eVerifyType.Idle:
                case eVerifyType.Critical: // stands for vtCoderVerifyComplete: no declared member of its own
                    Fields["FK400802"].FieldElements[1][eFieldValueKey.System] = 22362.ToString();
                    break;
            }
        }

        /// <summary>
        /// Decides the completion code in FK400803 and whether to show the prompt. Records not
        /// owned as Module return false and leave the field alone; otherwise show starts from the
        /// profile's ChartMask setting.
        /// </summary>
        private bool CheckCompletePrompt()
        {
            if (ModuleOwner != eModuleOwner.Module)
                return false;

            bool show = cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ChartMask));
            string valueData = "22371"; // no - not complete

            switch (VerifyType.VerifyTypeSystem)
            {
                // Idle never prompts and forces 22372.
                case eVerifyType.Idle:

                    show = false;
                    valueData = "22372";

                    break;
                // Warn keeps a record already at 22374 and otherwise moves it to 22373; show keeps
                // the profile value.
                case eVerifyType.Warn:

                    if (Fields["FK400803"].FieldElements[1][eFieldValueKey.System] == "22374")
                        valueData = "22374"; // yes - completed
                    else
                        valueData = "22373"; // ask prompt

                    break;
                // With ChartMask off, Pass marks the record complete without a prompt: FK400803
                // becomes 22374 and the method returns false. With ChartMask on, valueData stays
                // at 22371 and the method returns true.
                case eVerifyType.Pass:

                    if (!show)
                    {
                        valueData = "22374"; // yes - completed.

                        if (Fields["FK400803"].FieldElements[1][eFieldValueKey.System] != "22374")
                            SetComplete();
                    }

                    break;
            }

            // For module-owned records this write happens after every branch, so it replaces
            // whatever SetComplete wrote; for Pass both give 22374.
            Fields["FK400803"].FieldElements[1][eFieldValueKey.System] = valueData;

            return show;
        }

        protected override bool CheckFileCreate()
        {
            if (Fields["FK400804"].FieldElements[1][eFieldValueKey.System] == 22381.ToString()) // yes - file created
                return true;

            return false;
        }

        /// <summary>
        /// Gives the same result as CheckFileCreate.
        /// </summary>
        private bool CheckFileCorrectAuto()
        {
            if (CheckFileCreate())
                return true;

            return false;
        }

        private bool CheckFileCorrectPrompt()
        {
            return false;
        }

        /// <summary>
        /// Sets IsNoVerify and returns true only for fiscal years 1 through 2013: 2012 gives true,
        /// 2014 gives false. A year of zero or below, or any later year, returns false without
        /// touching the flag. That case relies on Fill or PreNew having cleared it.
        /// </summary>
        private bool CheckHistoricalNoVerify()
        {
            int year = ModuleElement.RecordElement.FiscalYear;

            if (year <= 0 || year > 2013)
                return false;

            IsNoVerify = true;

            return true;
        }

        /// <summary>
        /// Example: a 2010 record whose ShowCompleteZENVAFEN element is false returns true; the
        /// same record with it true returns false; a 2014 record returns false either way.
        /// </summary>
        private bool CheckHistoricalNoSave()
        {
            // Historical records block saving unless the profile allows ZENVAFEN updates.
            return IsNoVerify && !(cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ShowCompleteZENVAFEN)));
        }
    }
}
