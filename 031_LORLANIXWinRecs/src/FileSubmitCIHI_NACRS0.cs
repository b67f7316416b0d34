/*
 * Collects an institution, batch year, batch period, date range and edit library for a NACRS
 * submission, checks them, and turns them into a settings bag for the file-create and verify batch
 * tools. After the constructor builds the controls and toolbar, change handlers keep the fields
 * linked: picking an institution sets the batch year and period, and a year or period change
 * recomputes the batch dates. Those dates are held both in two private properties and in the
 * editable date boxes. GetFileSettings runs CheckFileSettings before building settings, and
 * GetFileCreates wraps them for the Verify and FileCreate toolbar actions; a menu item resets file
 * status.
 */
using System;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.FileCreate;

namespace LORLANIX.WinRecs {
    public partial class FileSubmitCIHI_NACRS0 : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType {
        public FileSubmitCIHI_NACRS0( IMaintenanceElements maintenanceElements ) {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            Build();

            // Handlers are attached only after Build, so filling the combos and forcing the edit
            // library index in Build does not run them. In particular, the default library does
            // not pass through wcboEditLibrary_SelectedIndexChanged, so FileCreate keeps the
            // visibility Build gave it.
            wcboInstitutionNumber.SelectedIndexChanged += new EventHandler( wcboInstitutionNumber_SelectedIndexChanged );
            // The handler hangs on the inner TextBoxArea, which is also what SetBatchYear writes.
            // Choosing an institution therefore goes on to recompute the batch dates.
            wtxtBatchYear.TextBoxArea.TextChanged += new EventHandler( wtxtBatchYear_TextChanged );
            wcboBatchPeriod.SelectedIndexChanged += new EventHandler( wcboBatchPeriod_SelectedIndexChanged );
            wchkCompleteReVerify.CheckedChanged += new EventHandler( wchkCompleteReVerify_CheckedChanged );
            wcboEditLibrary.SelectedIndexChanged += new EventHandler( wcboEditLibrary_SelectedIndexChanged );
            wbtnCheckLocks.Click += new EventHandler(wbtnCheckLocks_Click);
            wbtnClearLocks.Click += new EventHandler(wbtnClearLocks_Click);

            // Clear Locks starts disabled in the designer. It is enabled only for user IDs of 2 or
            // less, or when the ClearRecordLock profile element is "1". For example, user ID 5
            // with a profile value of "0" keeps it disabled.
            if ( ( maintenanceElements.CoreController.CoreControlDetail.User.UserID <= 2 ) || ( maintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement( eProfileElement.ClearRecordLock ) == "1" ) ) {
                wbtnClearLocks.Enabled = true;
            }
        }

        private IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// BatchDateFrom and BatchDateTo hold the bounds computed from year and period, apart from
        /// the editable date boxes. CheckFileSettings requires the boxes to lie within them.
        /// GetFileSettings sends them as DateFrom/DateTo, while the box values go as the display
        /// dates.
        /// </summary>
        private string BatchDateFrom { get; set; }
        private string BatchDateTo { get; set; }

        private void Build() {
            // Main

            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // The FileReSetStatus menu item is shown only to coder users; ExecuteMenu handles it.
            if ( MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder ) {
                MaintenanceElements.MaintenanceWorkType.ShowMenuItem( eMaintenanceMenu.FileReSetStatus, true );
            }

            MaintenanceElements.MaintenanceWorkType.ShowToolItem( eMaintenanceAction.Find, false );
            MaintenanceElements.MaintenanceWorkType.ShowToolItem( eMaintenanceAction.Execute, false );
            MaintenanceElements.MaintenanceWorkType.ShowToolItem( eMaintenanceAction.Save, false );
            MaintenanceElements.MaintenanceWorkType.ShowToolItem( eMaintenanceAction.Verify, true );
            MaintenanceElements.MaintenanceWorkType.ShowToolItem( eMaintenanceAction.FileCreate, true );
            MaintenanceElements.MaintenanceWorkType.ShowToolItem( eMaintenanceAction.Reports, true );

            // Special

            cFillWinComboBox.Execute( wcboInstitutionNumber, cGetLookUpTable.Execute( "INST_LookUp", ( (int)eModuleType.NACRS ).ToString(), MaintenanceElements.CoreController ), false, true, 60, false );
            cFillWinComboBox.Execute( wcboBatchPeriod, cGetLookUpList.Execute( "BatchPeriod", "" ), false, true, 40, false );
            cFillWinComboBox.Execute( wcboEditLibrary, cGetLookUpList.Execute( "EditLibrary", "" ), false, true, 40, false);
            // Selects list entry 2 and then locks the combo, so the user cannot change the library
            // here; FillMaintenanceSettings can still set it.
            wcboEditLibrary.SelectedIndex = 2;
            wcboEditLibrary.Enabled = false;
            mibDateFrom.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );
            mibDateTo.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );
        }
        private void SetBatchYear() {
            // Year comes from the selected institution's record ID. Writing TextBoxArea.Text fires
            // wtxtBatchYear_TextChanged, which recomputes dates once the text has 4 or more
            // characters.
            wtxtBatchYear.TextBoxArea.Text = cGetFileCreateBatchYear.Execute( cGetWinComboBoxRecordID.Execute( wcboInstitutionNumber ) );
        }
        private void SetBatchPeriod() {
            cSetWinComboBoxValue.Execute( wcboBatchPeriod, cGetFileCreateBatchPeriod.Execute( cGetWinComboBoxRecordID.Execute( wcboInstitutionNumber ) ), false );
        }
        private void SetCareType() {

        }
        private void SetBatchDates() {
            // Dates are derived from the profile's province number, the year text and the period
            // value. Both the private bounds and the date boxes are overwritten, so a manual edit
            // of the boxes is lost whenever the year or period changes.
            cFileCreateBatchDates _fileCreateBatchedates = new cFileCreateBatchDates( MaintenanceElements.CoreController.CoreControlDetail.Profile.GetProfileElement( eProfileElement.ProvinceNumber ), wtxtBatchYear.TextBoxArea.Text, cGetWinComboBoxValue.Execute( wcboBatchPeriod ) );

            _fileCreateBatchedates.SetBatchPeriodDates();

            BatchDateTo = _fileCreateBatchedates.BatchDateTo;
            mibDateTo.InputText = _fileCreateBatchedates.BatchDateTo;

            BatchDateFrom = _fileCreateBatchedates.BatchDateFrom;
            mibDateFrom.InputText = _fileCreateBatchedates.BatchDateFrom;
        }
        private bool CheckFileSettings() {
            // Rejects when no institution record ID above 0 is selected, the year or period is
            // empty, or either date box does not hold a date.
            if ( ( cGetWinComboBoxRecordID.Execute( wcboInstitutionNumber ) <= 0 ) || ( wtxtBatchYear.Text.Length == 0 ) || ( cGetWinComboBoxValue.Execute( wcboBatchPeriod ).Length == 0 ) || !cCommonMethods.IsDate( mibDateFrom.InputText ) || !cCommonMethods.IsDate( mibDateTo.InputText ) ) {
                cShowMessageWindow.Execute( eMessageType.Information, "Cannot create CIHI NACRS submission file without Institution Number, Batch Year, or Batch Period" );
                return false;
            }

            if ( cGetWinComboBoxValue.Execute( wcboEditLibrary ).Length == 0 ) {
                cShowMessageWindow.Execute( eMessageType.Information, "Please select the Edit Library you wish to use" );
                return false;
            }

            // Read with the message at 566, a positive DateDiffCompare(a, b) means a falls before
            // b. The check fails if the box From is before the batch start or the batch end is
            // before the box To. It also fails when the batch bounds are not dates, as after a
            // year shorter than 4 characters.
            if ( !cCommonMethods.IsDate( BatchDateFrom ) || !cCommonMethods.IsDate( BatchDateTo ) || ( cCommonMethods.DateDiffCompare( mibDateFrom.InputText, BatchDateFrom ) > 0 ) || ( cCommonMethods.DateDiffCompare( BatchDateTo, mibDateTo.InputText ) > 0 ) ) {
                cShowMessageWindow.Execute( eMessageType.Information, "The selected date range must be within the batch year and period" );
                return false;
            }

            if ( cCommonMethods.DateDiffCompare( mibDateTo.InputText, mibDateFrom.InputText ) > 0 ) {
                cShowMessageWindow.Execute( eMessageType.Information, "The Date From must be prior or equal to Date To" );
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns null when validation fails; otherwise a collection holding a single cFileCreate
        /// that shares the same settings object.
        /// </summary>
        private cFileCreates GetFileCreates( bool batchVerifyOnly ) {
            IFileSettings _FileSettings = GetFileSettings( batchVerifyOnly );
            if ( _FileSettings == null ) {
                return null;
            }

            cFileCreates _FileCreates = new cFileCreates( MaintenanceElements.CoreController, new cMaintenanceSettings( eMaintenanceWorkAreaType.FileNACRS0_CIHI_Submit, _FileSettings ), eModuleType.NACRS, true );
            _FileCreates.Include( new cFileCreate( MaintenanceElements.CoreController, _FileSettings ) );

            return _FileCreates;
        }
        private IFileSettings GetFileSettings( bool batchVerifyOnly ) {
            if ( !CheckFileSettings() ) {
                return null;
            }

            // Every value is stored as a string. VerifyOnly is set to "True" whatever the
            // argument; only BatchVerifyOnly carries batchVerifyOnly.
            cFileSettings _FileSettings = new cFileSettings();

            _FileSettings[eFileSetting.FileCreateType] = ( (int)eFileCreateType.NACRS0_CIHI_Submit ).ToString();
            _FileSettings[eFileSetting.VerifyOnly] = true.ToString();
            _FileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
            _FileSettings[eFileSetting.ModuleID] = ( (int)eModuleType.NACRS ).ToString();
            _FileSettings[eFileSetting.CompleteReVerify] = cGetWinCheckBoxValueNumeric.Execute( wchkCompleteReVerify );
            // The institution goes in twice: its record ID as the system value and its combo text
            // as the display value.
            _FileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute( wcboInstitutionNumber ).ToString();
            _FileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute( wcboInstitutionNumber );
            _FileSettings[eFileSetting.BatchYear] = wtxtBatchYear.Text;
            _FileSettings[eFileSetting.BatchPeriod] = cGetWinComboBoxValue.Execute( wcboBatchPeriod );
            _FileSettings[eFileSetting.DateFromDisplay] = mibDateFrom.InputText;
            _FileSettings[eFileSetting.DateToDisplay] = mibDateTo.InputText;
            _FileSettings[eFileSetting.DateFrom] = BatchDateFrom;
            _FileSettings[eFileSetting.DateTo] = BatchDateTo;
            // The edit library enum is stored as its integer value in text.
            _FileSettings[eFileSetting.EditLibrary] = ( (int)cGetEditLibraryValue.Execute( wcboEditLibrary ) ).ToString();

            // Placeholders                       
            _FileSettings[eFileSetting.EncryptionType] = "0";
            _FileSettings[eFileSetting.EncryptionStrength] = "0";

            return _FileSettings;
        }
        private bool Verify() {
            // The login check comes first. When the batch tool window reports success, the work
            // area is terminated and true is returned through ExecuteAction.
            if ( !cCheckLogInStatus.GetInstance().Execute() ) {
                return false;
            }

            if ( cLaunchBatchMessagesToolWindow.Execute( true, GetFileCreates( true ) ) ) {
                MaintenanceElements.Terminate();

                return true;
            }
            return false;
        }
        /// <summary>
        /// Same path as Verify but with batchVerifyOnly false. Nothing is returned, so
        /// ExecuteAction reports false for FileCreate.
        /// </summary>
        private void Execute() {
            if ( !cCheckLogInStatus.GetInstance().Execute() ) {
                return;
            }

            if ( cLaunchBatchMessagesToolWindow.Execute( false, GetFileCreates( false ) ) ) {
                MaintenanceElements.Terminate();
            }
        }

        /// <summary>
        /// Restores saved settings into the controls; a missing or unparsable edit library falls
        /// back to enum value 0. Year, period and dates are assigned after the institution. Any
        /// values the institution's change handler derives are then replaced by the saved ones,
        /// with the date boxes written last.
        /// </summary>
        public override void FillMaintenanceSettings( IMaintenanceSettings maintenanceSettings ) {
            if ( maintenanceSettings == null ) {
                return;
            }

            cSetEditLibraryValue.Execute(wcboEditLibrary, (eEditLibrary)cCommonMethods.ParseEnum(typeof(eEditLibrary), maintenanceSettings[eMaintenanceSetting.EditLibrary], 0));
            cSetWinCheckBoxValue.Execute( wchkCompleteReVerify, maintenanceSettings[eMaintenanceSetting.CompleteReVerify] );
            cSetWinComboBoxValue.Execute( wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false );
            wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
            cSetWinComboBoxValue.Execute( wcboBatchPeriod, maintenanceSettings[eMaintenanceSetting.BatchPeriod], false );
            mibDateFrom.InputText = maintenanceSettings[eMaintenanceSetting.DateFrom];
            mibDateTo.InputText = maintenanceSettings[eMaintenanceSetting.DateTo];
        }
        /// <summary>
        /// The reset runs only when the settings pass validation and
        /// cCheckReSetFileSubmitCIHI_NACRS0 agrees. The menu still reports handled (true) when that
        /// check declines; invalid settings return false.
        /// </summary>
        public override bool ExecuteMenu( eMaintenanceMenu maintenanceMenu ) {
            switch ( maintenanceMenu ) {
                case eMaintenanceMenu.FileReSetStatus: {
                        IFileSettings _FileSettings = GetFileSettings( false );
                        if ( _FileSettings == null ) {
                            return false;
                        }

                        if ( cCheckReSetFileSubmitCIHI_NACRS0.Execute( _FileSettings ) ) {
                            cReSetFileSubmitCIHI_NACRS0.Execute( _FileSettings );
                            cShowMessageWindow.Execute( eMessageType.Information, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.FileResetComplete] );
                        }
                        return true;
                    }
            }
            return false;
        }
        /// <summary>
        /// Release and Keep report true, and Verify reports its own result. Print, FileCreate,
        /// Reports and Execute all end at the final return false.
        /// </summary>
        public override bool ExecuteAction( eMaintenanceAction maintenanceAction ) {
            switch ( maintenanceAction ) {
                case ( eMaintenanceAction.Release ): //custom
                    return true;
                case ( eMaintenanceAction.Keep ): //custom
                    return true;
                case ( eMaintenanceAction.Print ): //custom
                    // The institution record ID, an int, is turned into text and parsed back as a
                    // long for the report launcher.
                    cLaunchReportSelect.Execute( MaintenanceElements.CoreController, null, cCommonMethods.ParseLong( cGetWinComboBoxRecordID.Execute( wcboInstitutionNumber ).ToString() ), cGetWinComboBoxValue.Execute( wcboInstitutionNumber ), "File", null );
                    break;
                case ( eMaintenanceAction.Verify ):
                    return Verify();
                case ( eMaintenanceAction.FileCreate ):
                    Execute();
                    break;
                case ( eMaintenanceAction.Reports ):
                    break;
                case ( eMaintenanceAction.Execute ):
                    break;
            }
            return false;
        }

        protected override bool ProcessKeyPreview( ref Message m ) {
            // 0x0100 is the Windows key-down message. Enter moves focus to the next control, and
            // the message is still passed to the base class afterwards.
            if ( ( m.Msg == 0x0100 ) && ( (int)m.WParam == (int)Keys.Return ) ) {
                ProcessTabKey( true );
            }
            return base.ProcessKeyPreview( ref m );
        }

        private void wcboInstitutionNumber_SelectedIndexChanged( object sender, EventArgs e ) {
            SetBatchYear();
            SetBatchPeriod();
            SetCareType();
        }
        private void wtxtBatchYear_TextChanged( object sender, EventArgs e ) {
            // With fewer than 4 characters, the bounds and boxes are cleared, so CheckFileSettings
            // will reject the settings until a full year is entered.
            if ( wtxtBatchYear.TextBoxArea.Text.Length >= 4 ) {
                SetBatchDates();
            }
            else {
                BatchDateTo = "";
                mibDateTo.InputText = "";

                BatchDateFrom = "";
                mibDateFrom.InputText = "";
            }
        }
        private void wcboBatchPeriod_SelectedIndexChanged( object sender, EventArgs e ) {
            // Unlike the year handler, this recomputes the dates without checking the year's
            // length.
            SetBatchDates();
        }
        private void wchkCompleteReVerify_CheckedChanged(object sender, EventArgs e ) {

        }
        private void wbtnCheckLocks_Click(object sender, EventArgs e) {
            // Locks are looked up for the selected institution over the date-box range, not the
            // computed batch bounds.
            cShowReportRecordLock.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText, false);
        }
        private void wbtnClearLocks_Click(object sender, EventArgs e) {
            cClearRecordLockExcute.Execute(MaintenanceElements.CoreController, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber), mibDateFrom.InputText, mibDateTo.InputText);
        }
        private void wcboEditLibrary_SelectedIndexChanged(object sender, EventArgs e) {                        
            // A Custom edit library hides the FileCreate tool; any other library shows it again.
            // Verify stays available either way.
            if (cGetEditLibraryValue.Execute(wcboEditLibrary) == eEditLibrary.Custom)
                MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, false);
            else                
                MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
        }
    }
}
