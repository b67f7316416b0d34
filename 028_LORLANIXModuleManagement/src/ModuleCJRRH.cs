/*
 * Manages one record type through its life cycle of fill, new, edit, save, delete, purge and
 * verify, keeping its state in system values of keyed fields. Each Pre and Post hook sets
 * module-specific flags on an operation element, then merges in the base class result.
 * Verification is always run against the system edit library, and its outcome is written into
 * field FK40203. The VerifyType getter reads that field back on the next pass. The IsNoVerify flag
 * is cleared in Fill and PreNew, set in PostFill for historical fiscal years, and read later by
 * PreEdit, PreSave and PreVerify.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Module for processing CJRRH records
    /// </summary>
    internal class ModuleCJRRH : cModule
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Constructs the CJRRH Module Manager.
        /// </summary>
        internal ModuleCJRRH( long userID, ICoreController coreController, IModuleElement moduleElement, IModuleDataAccess moduleDataAccess, IModuleTrigger moduleTrigger, IModuleGrouper moduleGrouper )
            : base( userID, coreController, moduleElement, moduleDataAccess, moduleTrigger, moduleGrouper, new CJRRH_RuleSetFactory() )
        {
            // Runs after the base constructor has built the field set. It marks FK40121, the same
            // field later read as the patient ID and chart key, with a title-field value of 1.
            Fields[ "FK40121" ].FieldDetail.ModuleTitleField = 1;
        }

        #endregion
        #region PROPERTIES

        /// <summary>
        /// Perform verification type; deermine based on verify level and module type (retro verification).
        /// </summary>
        public override IVerifyType VerifyType
        {
            get
            {
                // Both system and EMT results start as Idle, so a new record reports Idle for
                // both.
                cVerifyType verifyType = new cVerifyType( eVerifyType.Idle, eVerifyType.Idle );

                // A record that has not been stored yet has no meaningful FK40203 value, so the
                // defaults are returned unchanged.
                if ( ModuleElement.RecordElement.RecordState == eRecordState.New )
                {
                    return verifyType;
                }

                // system
                switch ( Fields[ "FK40203" ].FieldElements[ 1 ][ eFieldValueKey.System ] )
                {
                    // The cases mirror SetSystemVerify: 5131 reads back as Idle, 5132 as Pass, and
                    // any other value as Information. A record still holding the 5134 written in
                    // PostNew therefore reads as Information once it is no longer New.
                    case "5131":	//	unverified
                        verifyType.VerifyTypeSystem = eVerifyType.Idle;
                        break;
                    case "5132":	//	coding
                       verifyType.VerifyTypeSystem = eVerifyType.Pass;
                         break;
                     default:
                        verifyType.VerifyTypeSystem = eVerifyType.Information;
                        break;
                }

                // EMT
                verifyType.VerifyTypeEMT = eVerifyType.Idle;
            
                // The EMT part is Idle on every path.
                return verifyType;
            }
        }

        #endregion
        #region PUBLIC METHODS

        /// <summary>
        /// Add record specific items.
        /// </summary>
        public override void Fill()
        {
            // Clears the historical flag before the record loads, so a value left from a
            // previously loaded record cannot carry over. PostFill may set it again.
            IsNoVerify = false;

            // The record key is copied into FK40001 only after the base fill has run.
            base.Fill();

            SetRecordElements();
        }

        /// <summary>
        /// Overrides BasePostFill.
        /// Set record elements.
        /// Call default module post fill functions.
        /// </summary>
        public override IOperationElement PostFill()
        {
            // Convert.ToInt32 on a bool gives 1 or 0, so FK49997 holds "1" for profile records and
            // "0" otherwise.
            Fields[ "FK49997" ].FieldElements[ 1 ][ eFieldValueKey.System ] = Convert.ToInt32( ModuleElement.IsProfile ).ToString();

            cOperationElement operationElement = new cOperationElement();

            // Uses the profile's lock-down date to decide whether this module may be updated.
            operationElement[ eOperationElement.InvalidModuleUpdate ] = cCheckInvalidLockDownDate.Execute( CoreController.CoreControlDetail.Profile.GetProfileElement( ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate ), this );
            operationElement[ eOperationElement.IsFileCreate ] = CheckFileCreate();
            // Besides returning the flag, CheckHistoricalNoVerify sets IsNoVerify for fiscal years
            // 1 through 2012. PreEdit, PreSave and PreVerify depend on that.
            operationElement[ eOperationElement.IsNoSaveClinicHist ] = CheckHistoricalNoVerify();
            // The base class result is merged in after the module's own keys are set.
            operationElement.Import( base.PostFill() );

            // Defaults the coder number into FK40202 once the record's values are loaded.
            cDefaultCoderNumber.Execute( this, "FK40202" );
            SetInputFields();

            return operationElement;
        }

        /// <summary>
        /// Overrides BasePreNew.
        /// Call default module pre new functions.
        /// </summary>
        public override IOperationElement PreNew()
        {
            // Same reset as in Fill, so a new record never inherits the historical restriction.
            IsNoVerify = false;

            cOperationElement operationElement = new cOperationElement();

            // A normal record asks for its chart; a profile record does not.
            operationElement[ eOperationElement.NeedDefaultChart ] = !ModuleElement.IsProfile;
            operationElement.Import( base.PreNew() );

            return operationElement;
        }

        /// <summary>
        /// Overrides BasePostNew.
        /// Set record elements.
        /// Call default module post new functions.
        /// </summary>
        public override IOperationElement PostNew( long parentID, long linkID, long enctrID )
        {
            // Same profile marker as in PostFill, because a new record skips PostFill.
            Fields[ "FK49997" ].FieldElements[ 1 ][ eFieldValueKey.System ] = Convert.ToInt32( ModuleElement.IsProfile ).ToString();
            // FK40002 and FK40003 get 40000, the same number the duplicate query passes as its
            // application type.
            Fields[ "FK40002" ].FieldElements[ 1 ][ eFieldValueKey.System ] = ( 40000 ).ToString();
            Fields[ "FK40003" ].FieldElements[ 1 ][ eFieldValueKey.System ] = ( 40000 ).ToString();
          
            // Starting values for a new record. File correction 5151 means CheckFileCreate returns
            // false until FK40205 becomes 5152, so neither saving nor deleting marks a file update
            // yet.
            Fields[ "FK40207" ].FieldElements[ 1 ][ eFieldValueKey.System ] = "0";	//	number of files created
            Fields[ "FK40206" ].FieldElements[ 1 ][ eFieldValueKey.System ] = "5161";	//	file creation status
            Fields[ "FK40205" ].FieldElements[ 1 ][ eFieldValueKey.System ] = "5151";	//	file correction
            Fields[ "FK40102" ].FieldElements[ 1 ][ eFieldValueKey.System ] = "5001";	//	episode type
            Fields[ "FK40105" ].FieldElements[ 1 ][ eFieldValueKey.System ] = "5031";	//	patient location
            Fields[ "FK40204" ].FieldElements[ 1 ][ eFieldValueKey.System ] = "5144";	//	complete/incomplete
            // 5134 is not matched by the VerifyType switch, so until verification rewrites it, the
            // record reads as Information.
            Fields[ "FK40203" ].FieldElements[ 1 ][ eFieldValueKey.System ] = "5134";	//	record state
            Fields[ "FK40208" ].FieldElements[ 1 ][ eFieldValueKey.System ] = "5168";	//	ods site update needed

            // Fills chart defaults from the parent record ID before the coder number and base
            // defaults are applied.
            cDefaultChartCJRRH.Execute( this, parentID );
            cDefaultCoderNumber.Execute( this, "FK40202" );
            SetInputFields();

            return base.PostNew( parentID, linkID, enctrID );
        }

        /// <summary>
        /// Overrides BasePreEdit.
        /// Call default module pre edit functions.
        /// </summary>
        public override IOperationElement PreEdit()
        {
            cOperationElement operationElement = new cOperationElement();

            operationElement[ eOperationElement.InvalidModuleUpdate ] = cCheckInvalidLockDownDate.Execute( CoreController.CoreControlDetail.Profile.GetProfileElement( ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate ), this );
            // Reports the historical no-save flag set during PostFill, unless the profile allows
            // clearing disabled verification.
            operationElement[ eOperationElement.IsNoSaveClinicHist ] = CheckHistoricalNoSave();
            operationElement.Import( base.PreEdit() );

            return operationElement;
        }

        /// <summary>
        /// Overrides BasePreSave.
        /// Set record elements
        /// Call default module pre save functions.
        /// </summary>
        public override IOperationElement PreSave()
        {
            // Refreshes FK40001 from the record key before any check reads the fields.
            SetRecordElements();

            // Batch verification skips the automatic correction. Otherwise, a record whose file
            // was already created (FK40205 = 5152) gets FK40206 set to file update needed.
            if ( !IsBatchVerify && CheckFileCorrectAuto() )
            {
                SetFileCorrection();
            }

            cOperationElement operationElement = new cOperationElement();

            operationElement[ eOperationElement.InvalidModuleUpdate ] = cCheckInvalidLockDownDate.Execute( CoreController.CoreControlDetail.Profile.GetProfileElement( ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate ), this );
            // Profile records never get a duplicate warning, because CheckDuplicate returns false
            // for them before querying.
            operationElement[ eOperationElement.WarnDuplicateRecord ] = CheckDuplicate();
            // CheckCompletePrompt can also rewrite FK40204 as a side effect, so the completion
            // state is final only after this line.
            operationElement[ eOperationElement.IsCompletePrompt ] = CheckCompletePrompt();
            operationElement[ eOperationElement.IsFileCorrectPrompt ] = CheckFileCorrectPrompt();
            operationElement[ eOperationElement.IsNoSaveClinicHist ] = CheckHistoricalNoSave();
            operationElement.Import( base.PreSave() );

            return operationElement;
        }

        /// <summary>
        /// Overrides BasePreDelete.
        /// Ser file correction if needed.
        /// </summary>
        public override IOperationElement PreDelete()
        {
            cOperationElement operationElement = new cOperationElement();

            operationElement[ eOperationElement.InvalidModuleUpdate ] = cCheckInvalidLockDownDate.Execute( CoreController.CoreControlDetail.Profile.GetProfileElement( ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate ), this );

            // Deleting a record whose file was created marks the file for update and sets
            // InvalidDeleteLock. The flag is raised before the base delete checks are merged in.
            if ( CheckFileCorrectDelete() )
            {
                SetFileCorrection();
                operationElement[ eOperationElement.InvalidDeleteLock ] = true;
            }

            operationElement.Import( base.PreDelete() );

            return operationElement;
        }

        /// <summary>
        /// Overrides BasePurge.
        /// Execute purge command.
        /// </summary>
        public override void Purge()
        {
            // Purges by record key alone. The base Purge is not called.
            cPurgeCJRRH.Execute( ModuleDataAccess.RecordKey );
        }

        /// <summary>
        /// Overrides BasePreVerify.
        /// </summary>
        public override IOperationElement PreVerify()
        {
            SetRecordElements();

            cOperationElement operationElement = new cOperationElement();

            // Passes IsNoVerify through directly, without the ClearDisabledVerify check used by
            // CheckHistoricalNoSave.
            operationElement[ eOperationElement.IsNoSaveClinicHist ] = IsNoVerify;
            operationElement.Import( base.PreVerify() );

            return operationElement;
        }

        /// <summary>
        /// Overrides BaseVerify.
        /// </summary>
        public override IVerifyType Verify( eVerifyLevel verifyLevel, eEditLibrary editLibrary )
        {
            // Uses the module's own Messages collection and allows clearing of disabled
            // verification.
            return Verify( Messages, verifyLevel, editLibrary, true );
        }

        /// <summary>
        /// Overrides BaseVerify.
        /// </summary>
        public override IVerifyType Verify( IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary )
        {
            // Forwards with allowDisableClear set to true.
            return Verify( messages, verifyLevel, editLibrary, true );
        }

        /// <summary>
        /// Overrides BaseVerify.
        /// </summary>
        public override IVerifyType Verify( IMessages messages, eVerifyLevel verifyLevel, eEditLibrary editLibrary, bool allowDisableClear )
        {
            // Whatever library the caller asks for is replaced with the system library before the
            // base verification runs.
            editLibrary = eEditLibrary.System;
            IVerifyType verifyType = base.Verify( messages, verifyLevel, editLibrary, allowDisableClear );

            // Stores the system result in FK40203, so a later VerifyType read reflects this
            // verification.
            SetSystemVerify( verifyType.VerifyTypeSystem );

            return verifyType;
        }

        /// <summary>
        /// Set verify fields for batch verification.
        /// </summary>
        private void SetSystemVerify( eVerifyType verifyType )
        {
            // Collapses the verify result into three stored states. Warn is stored as 5131 and
            // reads back as Idle. Critical is stored as 5133 and reads back as Information. Any
            // other value leaves FK40203 unchanged.
            switch ( verifyType )
            {
                case eVerifyType.Idle:
                case eVerifyType.Warn: // stands for Finance: no declared member of its own
                    Fields[ "FK40203" ].FieldElements[ 1 ][ eFieldValueKey.System ] = "5131";		//	record state
                    break;
                case eVerifyType.Pass:
                    Fields[ "FK40203" ].FieldElements[ 1 ][ eFieldValueKey.System ] = "5132";		//	record state
                    break;
                case eVerifyType.Critical: // stands for BoundsEdit: no declared member of its own
                case eVerifyType.Information: // stands for Batch: no declared member of its own
                    Fields[ "FK40203" ].FieldElements[ 1 ][ eFieldValueKey.System ] = "5133";		//	record state
                    break;
            }
        }

        /// <summary>
        /// Sets DEFAULT CHART values
        /// </summary>
        public override void SaveChartDefaultValue()
        {
            // Parses the FK40121 value to a long and passes it as the chart key when saving chart
            // defaults.
            cSaveChartCJRRH.Execute( this, cCommonMethods.ParseLong( Fields[ "FK40121" ].FieldElements[ 1 ][ eFieldValueKey.System ] ) );
        }

        /// <summary>
        /// Marks the record as complete.
        /// </summary>
        public override void SetComplete()
        {
            // CheckCompletePrompt calls this when an Idle record is saved without the prompt, then
            // writes the same value again.
            Fields[ "FK40204" ].FieldElements[ 1 ][ eFieldValueKey.System ] = "5141";	//	complete
        }

        /// <summary>
        /// Implements file update for modifying a file.
        /// </summary>
        public override void SetFileCorrection()
        {
            // The update marker is set only when FK40205 is 5152. Otherwise FK40206 keeps its
            // current status, such as the 5161 set for a new record.
            if ( CheckFileCreate() )
            {
                Fields[ "FK40206" ].FieldElements[ 1 ][ eFieldValueKey.System ] = "5162";	//	file update needed
            }
        }

        /// <summary>
        /// Set record elements (aggregate).
        /// </summary>
        protected override void SetRecordElementsFill()
        {
            // All three base hooks route to the same helper, so fill, verify and save each refresh
            // only FK40001.
            SetRecordElements();
        }

        /// <summary>
        /// Set record elements (aggregate).
        /// </summary>
        protected override void SetRecordElementsVerify()
        {
            SetRecordElements();
        }

        /// <summary>
        /// Set record elements (aggregate).
        /// </summary>
        protected override void SetRecordElementsSave()
        {
            SetRecordElements();
        }
        #endregion

        #region PRIVATE METHODS
        
        /// <summary>
        /// Set record elements (indivudal).
        /// </summary>
        private void SetRecordElements()
        {
            // The record key is stored as text. This runs again on fill, save and verify, so the
            // field follows the key after a new record gets its ID.
            Fields[ "FK40001" ].FieldElements[ 1 ][ eFieldValueKey.System ] = ModuleDataAccess.RecordKey.ToString();
        }

        /// <summary>
        /// Set input fields based on user access rights.
        /// </summary>
        private void SetInputFields()
        {

        }

        /// <summary>
        /// Check for duplicate CJRRH record.
        /// </summary>
        private bool CheckDuplicate()
        {
            // Profile records are excluded before any database work, which matches the query's
            // fixed isProfile value of 0.
            if ( ModuleElement.IsProfile )
            {
                return false;
            }

            cCommand cmd = new cCommand( eCommandType.TextStatement, "", "" );
            StringBuilder sb = new StringBuilder();

            // Joins record, visit and abstract rows. A duplicate is another record of the same
            // application type for the same patient, institution, visit date, record type,
            // replacement type and side.
            sb.Append( " select r.RecordID from VH_Record r with (nolock) inner join VH_Visit v with (nolock) on r.RecordID = v.RecordID inner join CJRRH_Abstract a with (nolock) on r.RecordID = a.RecordID " );
            sb.Append( " where (r.IsProfile is null or r.IsProfile = @isProfile) and r.AppType = @appType " );
            // Excludes the record being saved, so an existing record never matches itself.
            sb.Append( " and r.RecordID <> @recordKey " );
            // A row with no region or hospital matches any region or hospital link.
            sb.Append( " and (r.RegionID is null or r.RegionID = @regionalLink) " );
            sb.Append( " and (r.HospitalID is null or r.HospitalID = @hospitalLink) " );
            sb.Append( " and r.PatientID = @patientID " );
            sb.Append( " and v.InstitutionNumber = @institutionNumber " );
            sb.Append( " and v.VisitDate = @visitDate " );
            sb.Append( " and a.RecordType = @recordType " );
            sb.Append( " and a.ReplacementType = @replacementType " );
            sb.Append( " and a.SideLocation = @sideLocation " );
            cmd.CommandText = sb.ToString();

            // Always compares against non-profile records, or records whose profile flag is null.
            cmd.Parameters.Include( new cParameter( "@isProfile", DbType.Int32, 0, 0 ) );
            cmd.Parameters.Include( new cParameter( "@AppType", DbType.Int32, 0, 40000 ) );
            // IsNullDefaultZero gives blank values a zero. For example, an unsaved record with no
            // key is compared with RecordID 0.
            cmd.Parameters.Include( new cParameter( "@recordKey", DbType.Int64, 0, cCommonMethods.IsNullDefaultZero( ModuleDataAccess.RecordKey.ToString() ) ) );
            cmd.Parameters.Include( new cParameter( "@regionalLink", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero( Fields[ "FK40012" ].FieldElements[ 1 ][ eFieldValueKey.System ] ) ) );
            cmd.Parameters.Include( new cParameter( "@hospitalLink", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero( Fields[ "FK40013" ].FieldElements[ 1 ][ eFieldValueKey.System ] ) ) );
            // The patient ID is passed as the raw field text, without the zero default used for
            // the other numeric parameters.
            cmd.Parameters.Include( new cParameter( "@patientID", DbType.Int64, 0, Fields[ "FK40121" ].FieldElements[ 1 ][ eFieldValueKey.System ] ) );
            cmd.Parameters.Include( new cParameter( "@institutionNumber", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero( Fields[ "FK40120" ].FieldElements[ 1 ][ eFieldValueKey.System ] ) ) );
            // The visit date is compared as a string of up to 50 characters, not as a date.
            cmd.Parameters.Include( new cParameter( "@visitDate", DbType.String, 50, Fields[ "FK40122" ].FieldElements[ 1 ][ eFieldValueKey.System ] ) );
            cmd.Parameters.Include( new cParameter( "@recordType", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero( Fields[ "FK40102" ].FieldElements[ 1 ][ eFieldValueKey.System ] ) ) );
            cmd.Parameters.Include( new cParameter( "@replacementType", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero( Fields[ "FK40124" ].FieldElements[ 1 ][ eFieldValueKey.System ] ) ) );
            cmd.Parameters.Include( new cParameter( "@sideLocation", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero( Fields[ "FK40123" ].FieldElements[ 1 ][ eFieldValueKey.System ] ) ) );

            // Whatever cCheckRecordDuplicate returns becomes the WarnDuplicateRecord flag in
            // PreSave.
            return cCheckRecordDuplicate.Execute( cmd );
        }

        /// <summary>
        /// Check whether the complete prompt is required and set the complete state.
        /// </summary>
        private bool CheckCompletePrompt()
        {
            // Only EMT-owned modules prompt or change completion state. Other owners return false
            // and leave FK40204 untouched.
            if ( ModuleOwner != eModuleOwner.EMT )
            {
                return false;
            }

            // Reads the profile setting that decides whether the user is asked about completion.
            bool showCheckCompletePrompt = cCommonMethods.ParseBoolean( CoreController.CoreControlDetail.Profile.GetProfileElement( ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ShowCompleteDAD ) );

            // Incomplete is the fallback for any system result not handled below.
            string fk = "5144"; // incomplete

            // VerifyType is recomputed from FK40203, so this switch sees the state stored by the
            // last SetSystemVerify call.
            switch ( VerifyType.VerifyTypeSystem )
            {
                // Batch records never prompt and are stored as 5143.
                case eVerifyType.Information: // stands for Batch: no declared member of its own
                    showCheckCompletePrompt = false;
                    fk = "5143"; // batch
                    break;
                case eVerifyType.Pass:
                    // A passed record keeps 5141 if it was already complete, and is otherwise
                    // stored as 5142.
                    if ( Fields[ "FK40204" ].FieldElements[ 1 ][ eFieldValueKey.System ] == "5141" )
                    {
                        fk = "5141";
                    }
                    else
                    {
                        fk = "5142";
                    }
                    break;
                case eVerifyType.Idle:
                    // When the profile hides the prompt, an Idle record is completed without
                    // asking. When the prompt is shown, fk stays 5144 and the method returns true.
                    if ( !showCheckCompletePrompt )
                    {
                        fk = "5141"; // complete
                        if ( Fields[ "FK40204" ].FieldElements[ 1 ][ eFieldValueKey.System ] != "5141" )
                        {
                            SetComplete();
                        }
                    }
                    break;
            }

            // Always overwrites FK40204 for EMT records, even when the value has not changed.
            Fields[ "FK40204" ].FieldElements[ 1 ][ eFieldValueKey.System ] = fk;

            return showCheckCompletePrompt;
        }

        /// <summary>
        /// Check if file creation is needed.
        /// </summary>
        protected override bool CheckFileCreate()
        {
            // Every file-related check in this module depends only on FK40205 being 5152.
            if ( Fields[ "FK40205" ].FieldElements[ 1 ][ eFieldValueKey.System ] == "5152" )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if file correction is needed on save.
        /// </summary>
        private bool CheckFileCorrectAuto()
        {
            // Gives the same result as CheckFileCreate. PreSave also checks IsBatchVerify before
            // acting on it.
            if ( CheckFileCreate() )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check if file correction prompt is needed.
        /// </summary>
        private bool CheckFileCorrectPrompt()
        {
            return false;
        }

        /// <summary>
        /// Check if file correction is needed.
        /// </summary>
        private bool CheckFileCorrectDelete()
        {
            // Gives the same result as CheckFileCreate and controls the delete lock in PreDelete.
            if ( CheckFileCreate() )
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Checks and sets prompt for once saves are not allowed.
        /// </summary>
        private bool CheckHistoricalNoVerify()
        {
            // A fiscal year of 0 or less counts as unknown, so the record is not treated as
            // historical.
            int fy = ModuleElement.RecordElement.FiscalYear;
            if ( fy <= 0 )
            {
                return false;
            }

            // For example, 2013 returns false, while 2010 sets IsNoVerify and returns true.
            if ( fy > 2012 )
            {
                return false;
            }

            // This side effect persists until Fill or PreNew clears it, and PreEdit, PreSave and
            // PreVerify all read it.
            IsNoVerify = true;
            return true;
        }

        /// <summary>
        /// Checks once saves are not allowed for historical revords.
        /// </summary>
        private bool CheckHistoricalNoSave( )
        {
            // True only when the record was flagged as historical in PostFill and the profile's
            // ClearDisabledVerify setting parses as false.
            return IsNoVerify && !cCommonMethods.ParseBoolean( CoreController.CoreControlDetail.Profile.GetProfileElement( ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.ClearDisabledVerify ) );
        }
        #endregion
    }
}
