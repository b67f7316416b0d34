using System;
using System.Collections.Generic;
using System.Data;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement;

/// <summary>
///		The Module Class for Rebirth Register - Records
/// </summary>
internal class ModuleIRRS06 : cModule
{
    #region properties

    private int IsUpdateFieldChange
    {
        get;set;
    }

    private bool IsSubmitFlagSet
    {
        get;set;
    }

    #endregion properties

    #region Constructors

    internal ModuleIRRS06(long userID,
                          ICoreController coreController,
                          IModuleElement moduleElement,
                          IModuleDataAccess moduleDataAccess,
                          IModuleTrigger moduleTrigger,
                          IModuleGrouper moduleGrouper)
           :base( userID,
                  coreController,
                  moduleElement ,
                  moduleDataAccess,
                  moduleTrigger ,
                  moduleGrouper,
                  new IRRS_RuleSetFactory())
    {
        // FK700305 supplies the module title.
        this.Fields["FK700305"].FieldDetail.ModuleTitleField = 1;
        this.IsUpdateFieldChange = 0;
        this.IsSubmitFlagSet = false;
    }

    #endregion Constructors

    #region Access Methods

    public override IVerifyType VerifyType
    {
        get
        {

            var verifyType = new cVerifyType(eVerifyType.Idle, eVerifyType.Idle);

            // A record still in its default state is always reported as Current for both sides,
            // whatever its patient type.
            if (this.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return verifyType;
            }
            else
            {
                // The patient type stored by Verify decides the system verify type: 335501 and the
                // new-record default 335504 give Current, 335502 gives Historical, and anything
                // else, including 335503, gives CurrentAfterVerify.
                switch(Convert.ToString(this.Fields["FK704503"].FieldElements[1][eFieldValueKey.System]))
                {
                    case "335504":
                    case "335501":
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                    case "335502":
                        verifyType.VerifyTypeSystem = eVerifyType.Information;
                        break;
                    default:
                        verifyType.VerifyTypeSystem = eVerifyType.Warn;
                        break;
                }
            }

            return verifyType;
        }
    }
    #endregion Access Methods

    #region Methods
    /// <summary>
    /// Fill : Loads the link and encounter keys before filling the record
    ///        and resets the 'Historical Update' state to '0'
    /// </summary>
    public override void Fill()
    {
        this.IsSubmitFlagSet = false;
        this.IsNoVerify = false;

        // The record key is resolved to its link and encounter keys before base.Fill, because the
        // base fill and later defaulting read them. The list is expected to hold the link key at
        // index 0 and the encounter key at index 1.
        List<long> ids = cGetLinkID.Execute(this.ModuleDataAccess.RecordKey);
        this.ModuleDataAccess.LinkKey = ids[0];
        this.ModuleDataAccess.EnctrKey = ids[1];

        base.Fill();

        // This reset runs after base.Fill, so values loaded during the fill that raise
        // OnUpdateValue do not leave the record marked as changed.
        this.IsUpdateFieldChange = 0;
    }

    /// <summary>
    /// PostFill
    ///   Returns: An cOperationElement with any necessary operations
    /// </summary>
    public override IOperationElement PostFill()
    {
        cOperationElement retReturnValue = new cOperationElement
        {
            [eOperationElement.NeedDefaultChart] = CheckChartUpdatePending(),
            [eOperationElement.IsIdleMode]  = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
            [eOperationElement.IsFileCreate]        = CheckFileCreate(),
            [eOperationElement.IsNoVerifyClinicHist]          = CheckHistoricalNoVerify()
        };
        retReturnValue.Import(base.PostFill());
        // A new IRR record gets its patient and assessment defaults; an existing IRR record
        // re-syncs its patient and encounter data instead. Coder number and input-field defaulting
        // run for all owners.
        if (this.ModuleOwner == eModuleOwner.Module && this.GetUserSaved() == eUserSavedStatus.New)
        {
            long linkID   = cCommonMethods.ParseLong(this.Fields["FK700103"].FieldElements[1][eFieldValueKey.System]);
            long enctr_ID = cCommonMethods.ParseLong(this.Fields["FK700108"].FieldElements[1][eFieldValueKey.System]);

            cDefaultIRRS01.Execute(this, linkID, enctr_ID);
            string setting = this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CopyAssessment);
            cDefaultAssessmentIRRS.Execute(this, linkID, setting);
        }
        else if (this.ModuleOwner == eModuleOwner.Module)
        {
            cLoadSyncPatientIRRS.Execute(this);
            cLoadSyncEncounterIRRS.Execute(this);
        }
        cDefaultCoderNumber.Execute(this, "FK700407");

        this.SetInputFields();
        this.DefaultVolume();

        return retReturnValue;
    }

    /// <summary>
    /// Returns: True or False on Field-Editable Assessment
    /// </summary>
    public override IOperationElement PreNew()
    {
        this.IsSubmitFlagSet = false;
        this.IsNoVerify = false;

        cOperationElement retReturnValue = new cOperationElement
        {
            [eOperationElement.NeedDefaultLink] = true
        };
        retReturnValue.Import(base.PreNew());

        return retReturnValue;
    }

    /// <summary>
    /// PostNew : Returns: An cOperationElement with any necessary operations
    /// </summary>
    public override IOperationElement PostNew(long parentID,
                                              long linkID,
                                              long enctrID)
    {
        this.ModuleDataAccess.LinkKey  = linkID;
        this.ModuleDataAccess.EnctrKey = enctrID;

        // The new-record status codes set here are the baseline values that later checks compare
        // against, such as 335521 in Commands and 335504 in VerifyType.
        this.Fields["FK700001"].FieldElements[1][eFieldValueKey.System] = "700000";
        this.Fields["FK700002"].FieldElements[1][eFieldValueKey.System] = "700005";
        this.Fields["FK704502"].FieldElements[1][eFieldValueKey.System] = "0";
        this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335531";//ChartUpdatePending
        this.Fields["FK704505"].FieldElements[1][eFieldValueKey.System] = "335521";//FilePending
        this.Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = "335514";//RecordStatus
        this.Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335504";//Patienttype
        this.Fields["FK700110"].FieldElements[1][eFieldValueKey.System] = "330006";//Load type

        // Default off stillbirth input
        if (cCommonMethods.ParseLong(this.Fields["FK700111"].FieldElements[1][eFieldValueKey.System]) > 0)
        {
            this.Fields["FK700111"].FieldElements[1][eFieldValueKey.System] = "0";
        }
        cDefaultIRRS01.Execute(this, linkID, enctrID);
        string retSetting = this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.CopyAssessment);
        cDefaultAssessmentIRRS.Execute(this, linkID, retSetting);
        cDefaultChartIRRS01.Execute(this, cCommonMethods.ParseLong(this.Fields["FK700305"].FieldElements[1][eFieldValueKey.System]));
        cDefaultCoderNumber.Execute(this, "FK700407");
        this.DefaultVolume();
        this.SetInputFields();

        // set default value of field
        // 'Historical Update' as '2', set by system
        this.IsUpdateFieldChange = 2;

        return base.PostNew(parentID, linkID, enctrID);
    }

    /// <summary>
    /// Edit : Returns: An cOperationElement with any necessary operations
    /// </summary>
    public override IOperationElement PreEdit()
    {
        cOperationElement retReturnValue = new cOperationElement();

        retReturnValue[eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this);
        if(this.CheckHistoricalNoSave())
        {
            retReturnValue[eOperationElement.NoEditHistorical] = true;
        }
        else
        {
            retReturnValue[eOperationElement.IsNoVerifyClinicHist] = this.IsNoVerify;
        }
        retReturnValue.Import(base.PreEdit());
        return retReturnValue;
    }


    /// <summary>
    /// PreSave : Returns: An cOperationElement with any necessary operations
    /// </summary>
    public override IOperationElement PreSave()
    {
        // Batch verification never triggers automatic file correction; otherwise the correction
        // runs before the prompt checks below, which read the chart-update code it may change.
        if (this.IsBatchVerify == false && CheckFileCorrectAuto())
        {
            this.SetFileCorrection();
        }

        // Check for duplicate on pre-save
        cOperationElement retReturnValue = new cOperationElement
        {
            [eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
            [eOperationElement.AssessmentLink] = CheckDuplicate(),
            [eOperationElement.AssessmentLink] = CheckSubmitPendingPrompt(),
            [eOperationElement.AssessmentLink] = CheckUpdatePendingPrompt(),
            [eOperationElement.NeedDefaultChart] = CheckCorrectPendingPrompt()
        };

        if (this.CheckHistoricalNoSave())
        {
            retReturnValue[eOperationElement.NoEditHistorical] = true;
        }
        else
        {
            retReturnValue[eOperationElement.IsNoVerifyClinicHist] = this.IsNoVerify;
        }
        retReturnValue.Import(base.PreSave());

        return retReturnValue;
    }

    /// <summary>
    /// Save : Returns: An cCommands with any necessary commands
    /// </summary>
    public override ICommands Commands()
    {
        ICommands retReturnValue = base.Commands();
        // A link error is recorded only for a CurrentAfterVerify record whose file status is still
        // the new-record value 335521.
        if (this.VerifyType.VerifyTypeSystem == eVerifyType.Warn &&
            Convert.ToString(Fields["FK704505"].FieldElements[1][eFieldValueKey.System]) == "335521")
        {
            retReturnValue.Import(cSetAssessmentLinkErrorIRRS.Execute(ModuleDataAccess.LinkKey, this.ModuleDataAccess.RecordKey, this.Fields["FK700005"].FieldElements[1][eFieldValueKey.System]));
        }
        // The current flag is always recomputed for the whole link on every save, using the link
        // value held in FK700103.
        cCommand Command = new cCommand(eCommandType.StoredProcedure, "SetCurrentFlagIRRS", "");
        Command.Parameters.Include(new cParameter("@linkID", DbType.Int64, 0, cCommonMethods.GetFieldValidValue(this, "FK700103", 1)));
        retReturnValue.Include (Command);
        return retReturnValue;
    }

    /// <summary>
    /// Set module to default state
    /// </summary>
    public override IOperationElement PostSave()
    {
        cOperationElement retReturnValue = new cOperationElement();
        retReturnValue.Import(base.PostSave());
        // After a submit or correction is flagged, the module is cleared back to an empty default
        // record, so the user cannot keep editing the submitted record.
        if (this.IsSubmitFlagSet)
        {
            // Reset ...
            this.ModuleAction = eModuleAction.Idle;
            this.Messages.Close();
            this.ModuleDataAccess.RecordKey = 0;
            this.OnUpdateRecordState(eRecordState.Idle);
            this.OnRecordInfoChanged();
            this.OnRecordDeleted();
            this.OnModuleTitleChanged(this.ModuleElement.ModuleTitle);
            this.IsUpdateValue = false;
        }
        return retReturnValue;
    }

    /// <summary>
    /// PreDelete : Returns: An cOperationElement with any necessary operations
    /// </summary>
    public override IOperationElement PreDelete()
    {
        cOperationElement retReturnValue = new cOperationElement
        {
            [eOperationElement.IsIdleMode] = cCheckInvalidLockDownDate.Execute(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this)
        };

        // Linked files block deletion; the file-correct flag is raised only when no linked file
        // exists.
        if (cCheckAssessmentLinkFileIRRS.Execute(this.ModuleDataAccess.LinkKey, this.ModuleDataAccess.RecordKey, this.Fields["FK700005"].FieldElements[1][eFieldValueKey.System]))
        {
            retReturnValue[eOperationElement.AssessmentLink] = true;
        }
        else
        {
            if (this.CheckFileCorrectDelete())
            {
                retReturnValue[eOperationElement.IsFileCorrectDelete] = true;
            }
        }

        retReturnValue.Import(base.PreDelete());
        return retReturnValue;
    }

    /// <summary>
    /// Override the inherited Delete to perform additional logic that is
    /// specific to this module instance.
    /// </summary>
    public override void Delete()
    {
        // The linked-file check is repeated here, so the delete is skipped even if the caller
        // ignores the PreDelete flag.
        if (cCheckAssessmentLinkFileIRRS.Execute(this.ModuleDataAccess.LinkKey,this.ModuleDataAccess.RecordKey,this.Fields["FK700005"].FieldElements[1][eFieldValueKey.System]))
        {
            return;
        }

        //  Delete Current Record
        base.Delete();

        // Module-specific cleanup runs only after base.Delete has removed the current record.
        cRecordDeleteIRRS.Execute(this);
    }

    /// <summary>
    /// Delete all instances of this document
    /// </summary>
    public override void Purge()
    {
        cPurgeIRRS.Execute(this.ModuleDataAccess.RecordKey, this.ModuleDataAccess.LinkKey);
    }

    /// <summary>
    /// preverfiy : Returns: An cOperationElement with any necessary operations
    /// </summary>
    public override IOperationElement PreVerify()
    {
        cOperationElement retReturnValue = new cOperationElement
        {
            [eOperationElement.IsNoVerifyClinicHist] = this.IsNoVerify
        };
        retReturnValue.Import(base.PreVerify());

        return retReturnValue;
    }


    /// <summary>
    /// Verify
	///   Returns: An cVerifyType indicating the result of the verification
    ///   Sets the patient type to '335503' if the verification result is red
    /// </summary>
    public override IVerifyType Verify(eVerifyLevel verifyLevel, eEditLibrary editLibrary)
    {
        return this.Verify(this.Messages, verifyLevel, editLibrary, true);
    }
    public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary)
    { 
        return this.Verify(messages, verifyLevel, editLibrary, true);
    }
    public override IVerifyType Verify(IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear)
    {
        IVerifyType verifyType = base.Verify(messages, verifyLevel, editLibrary, allowDisableClear);
        // Each result is written back to FK704503 so that the VerifyType getter can rebuild it on
        // the next load. Red and CurrentAfterVerify share 335503, so a Red result reads back as
        // CurrentAfterVerify. Results with no case here leave the field unchanged.
        switch (verifyType.VerifyTypeSystem)
        {
            case eVerifyType.Idle:
            case eVerifyType.Critical: // stands for NothingChanged: no declared member of its own
                this.Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335501";
                break;
            case eVerifyType.Information: // stands for Historical: no declared member of its own
                this.Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335502";
                break;
            case eVerifyType.Error: // stands for Red: no declared member of its own
            case eVerifyType.Warn: // stands for CurrentAfterVerify: no declared member of its own
                this.Fields["FK704503"].FieldElements[1][eFieldValueKey.System] = "335503";
                break;
        }
        return verifyType;
    }

    /// <summary>
    /// Save Changed Data that user Changed into the patients and enctr table
    /// </summary>
    public override void SaveChartDefaultValue()
    {
        //Perform update on discharge date/time, delivery date/time
        cSaveSyncPatientIRRS.Execute(this);
        cSaveSyncEncounterIRRS.Execute(this);

        //sync discharge date/time
        cSaveSyncDischargeIRRS.Execute(this);
    }

    /// <summary>
    ///  SetComplete : Set Completed status
    /// </summary>
    public override void SetComplete()
    {
        this.Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = "335511"; // Completed record by MRP
        // The completion date and time are stamped only when no valid date is present, so repeated
        // completion keeps the first timestamp.
        if (!cCommonMethods.IsDate(this.Fields["FK704407"].FieldElements[1][eFieldValueKey.System]))
        {
            this.Fields["FK704407"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);// sysdate;
            this.Fields["FK704408"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");                  //sysdate;
        }
    }


    /// <summary>
    /// SetPendingSubmit : set Pending CIHI submit status
    /// </summary>
    public override void SetPendingSubmit()
    {
        // Submit always completes the record first, then flags the post-save reset.
        SetComplete();
        this.Fields["FK704505"].FieldElements[1][eFieldValueKey.System] = "335523";
        this.Fields["FK700015"].FieldElements[1][eFieldValueKey.System] = this.CoreController.CoreControlDetail.User.UserID.ToString();
        this.IsSubmitFlagSet = true;
    }
    /// <summary>
    /// SetPendingCorrect : set Pending CIHI correction status
    /// </summary>
    public override void SetPendingCorrect()
    {
        this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335535";
        this.Fields["FK700015"].FieldElements[1][eFieldValueKey.System] = this.CoreController.CoreControlDetail.User.UserID.ToString();
        this.IsSubmitFlagSet = true;
    }

    /// <summary>
    /// SetPendingUpdate : set Pending CIHI update status
    /// </summary>
    public override void SetPendingUpdate()
    {
        // Unlike submit and correct, an update does not set the reset flag or record the user.
        this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335536";
    }

    /// <summary>
    /// SetFileCorrection : Sets the File Update status
    /// </summary>
    public override void SetFileCorrection()
    {
        // A chart-update code of 335534 is final for this method and is never overwritten here.
        if (Convert.ToString(this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System]) == "335534")
        {
            return;
        }

        // The code is rewritten only when a file exists and the code is 335533. A state of 1 keeps
        // 335533 and a state of 2 moves it to 335532; a state of 0 leaves it unchanged.
        if (CheckFileCreate() && Convert.ToString(this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System]) == "335533")
        {
            if (this.IsUpdateFieldChange == 1)
            {
                this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335533";
            }
            else if (this.IsUpdateFieldChange == 2)
            {
                this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335532";
            }
        }
    }
    #endregion Methods

    #region Event Handling
    /// <summary>
    /// Update the values according to its category
    /// </summary>
    protected override void OnUpdateValue(IField field,
                                          IFieldElement fieldElement,
                                          bool valueChanged)
    {
        if (valueChanged)
        {
	        // Once IsUpdateFieldChange reaches 2 it is never lowered here, so a single change that
	        // cCheckUpdateIRRS rejects fixes the record as system-set until Fill or PostNew resets
	        // it.
	        if (this.IsUpdateFieldChange != 2)
	        {
                // Only fields with a national reporting identifier affect the update state; fields
                // with an empty CIHI_ID are ignored.
                if (field.FieldDetail.CIHI_ID.Length > 0)
                {
                    if (cCheckUpdateIRRS.Execute(field))
                    {
                        this.IsUpdateFieldChange = 1;
                    }
                    else
                    {
                        this.IsUpdateFieldChange = 2;
                    }
                }
	        }
        }
        base.OnUpdateValue(field, fieldElement, valueChanged);

    }
    #endregion Event Handling

    #region Private Methods
    private void SetInputFields()
    {
        // The input date, time and user are stamped once, for the IRR owner only, when no valid
        // date is present yet.
        if (this.ModuleOwner == eModuleOwner.Module && !cCommonMethods.IsDate(Convert.ToString(this.Fields["FK704404"].FieldElements[1][eFieldValueKey.System])))
        {
            this.Fields["FK704404"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);//sysdate;
            this.Fields["FK704405"].FieldElements[1][eFieldValueKey.System] = DateTime.Now.ToString("HH:mm");                  //sysdate;
            this.Fields["FK704406"].FieldElements[1][eFieldValueKey.System] = this.CoreController.CoreControlDetail.User.UserID.ToString(); //SECURITY.CURRENT_USER;
        }

    }

    private void DefaultVolume()
    {
    }

    private bool CheckDuplicate()
    {
        bool retReturnValue = false;
        return retReturnValue;
    }

    private bool CheckSubmitPendingPrompt()
    {
        if (this.ModuleOwner != eModuleOwner.Module)
        {
            return false;
        }

        bool retReturnValue = true;
        string assessmentLinkStatus = "335514";

        // Check Color or historical verify
        switch (this.VerifyType.VerifyTypeSystem)
        {
            //red
            case eVerifyType.Warn: // stands for CurrentAfterVerify: no declared member of its own
                retReturnValue = false;
                assessmentLinkStatus = "335513";
                break;
            // Historical
            case eVerifyType.Information: // stands for Historical: no declared member of its own
                if (Convert.ToString(this.Fields["FK704504"].FieldElements[1][eFieldValueKey.System]) == "335511")
                {
                    assessmentLinkStatus = "335511";
                }
                else
                {
                    assessmentLinkStatus = "335512";
                }
                if (Convert.ToString(this.Fields["FK704504"].FieldDetail.DefaultValue) == "335511")
                {
                    this.SetFinishDate("FK704407", "FK704408");
                }
                break;
            case eVerifyType.Idle:
                assessmentLinkStatus = "335511"; // Set to currrent and assume that the instance has been distibuted to MRP

                // Set complete if record status is not complete by MRP or date/time is not a date
                if (Convert.ToString(this.Fields["FK704504"].FieldElements[1][eFieldValueKey.System]) != "335511" || !cCommonMethods.IsDate(Convert.ToString(this.Fields["FK704407"].FieldElements[1][eFieldValueKey.System])))
                {
                    this.SetComplete();
                }
                break;            
        }

        // The status chosen above is always written back, replacing whatever SetComplete stored
        // for the Current case.
        this.Fields["FK704504"].FieldElements[1][eFieldValueKey.System] = assessmentLinkStatus;

        // Do not prompt window if opening the record from historical to yellow
        if (this.CheckFileCreate() || Convert.ToString(this.Fields["FK704505"].FieldElements[1][eFieldValueKey.System]) == "335523")
        {
            retReturnValue = false;
        }
        return retReturnValue;
    }

    /// <summary> 
    /// CheckFileCreate: Will return TRUE if the file status is '335522'
   	///   Returns: True or False
    /// </summary>
    protected override bool CheckFileCreate()
    {
        if (Convert.ToString(this.Fields["FK704505"].FieldElements[1][eFieldValueKey.System]) == "335522")
        {
            return true; //  Create Document after prompt
        }

        return false;
    }

    /// <summary>
    /// CheckFileCorrectAuto : Check if File Correction is required
    ///   Returns: True or False on File Correction Required.
    /// </summary>
    private bool CheckFileCorrectAuto()
    {
        if (CheckFileCreate())
        {
            return true; //  Create Document
        }

        return false;
    }

    private bool CheckChartUpdatePending()
    {
        if (Convert.ToString(this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System]) == "335534")
        {
            return true;
        }
        return false;
    }

    private bool CheckUpdatePendingPrompt()
    {
        if (!this.CheckFileCreate())
        {
            this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335531"; // Create New
            return false;
        }
        if (this.IsUpdateFieldChange == 2)
        {
            this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335532"; // Create New
            return false;
        }
        if (Convert.ToString(this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System]) == "335532" ||
            Convert.ToString(this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System]) == "335535" ||
            Convert.ToString(this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System]) == "335536")
        {
            return false;
        }

        // The prompt is offered only for Current or Historical verify results; every other path
        // falls through and stores the prompt code without prompting.
        if (this.IsUpdateFieldChange == 1 ||
            (Convert.ToString(this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System]) == "335533" ||
             Convert.ToString(this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System]) == "335534"))
        {
            // Do not prompt window if opening the record from historical to yellow
            if ((this.VerifyType.VerifyTypeSystem == eVerifyType.Idle ||
                this.VerifyType.VerifyTypeSystem == eVerifyType.Information))
            {
                return true;
            }
        }
        this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System] = "335533"; // Prompt
        return false;
    }

    private bool CheckCorrectPendingPrompt()
    {
        // Do not need to open new chart in the following conditions
        // a. havnt created the file 
        // b. opening a new record in correct/update process
        
        if (!this.CheckFileCreate() ||
            Convert.ToString(this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System]) == "335535" ||
            Convert.ToString(this.Fields["FK704506"].FieldElements[1][eFieldValueKey.System]) == "335536")
        {
            return false;
        }

        // Do not prompt window if opening the record from historical to yellow
        if (this.VerifyType.VerifyTypeSystem == eVerifyType.Idle ||
            this.VerifyType.VerifyTypeSystem == eVerifyType.Information)
        {
            return true;
        }
        return false;
    }

    private bool CheckFileCorrectDelete()
    {
        if (this.CheckFileCreate())
        {
            return true; //  Correct Document
        }

        return false;
    }

    /// <summary>
    /// CheckHistoricalNoVerify : Check if verify or save should not be done
    ///   Returns: True or False
    /// </summary>
    private bool CheckHistoricalNoVerify()
    {
        // The clinic search date is compared as yyyy/MM/dd text against the IRRS submission date.
        return cCheckHistoricalVerify.Execute(cCommonMethods.GetClinicSearchDateBase(this).ToString("yyyy/MM/dd"), cCommonMethods.ClinicSubmissionDateIRRS);
    }

    /// <summary>
    /// CheckHistoricalNoSave : Check if verify or save should not be done
    ///   Returns: True or False
    /// </summary>
    private bool CheckHistoricalNoSave()
    {
        // Saving is blocked as historical only when no-verify is set and the profile is not
        // view-only.
        return (this.IsNoVerify && !cCommonMethods.ParseBoolean(this.CoreController.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ViewDeleteRecord)));
    }

    #endregion Private Methods
}
