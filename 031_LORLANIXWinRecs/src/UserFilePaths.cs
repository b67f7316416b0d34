/*
 * Edits a user's file and folder paths kept in a shared keyed IMaintenanceElements store: two .sdw
 * file paths, a general report export folder and one report folder per module. The constructor
 * builds every input box as a string field and lays out the module rows the user's profile
 * permits. It then wires the browse buttons and the focus and change events. The host drives the
 * area through ExecuteAction: Fill copies stored values into the boxes, New and Edit unlock them,
 * Keep and Release write every box back under the same keys, and Cancel reloads from the store.
 * Typed or picked changes set IsUpdated, which Fill clears, and a positive RoleID in the store
 * keeps every field locked.
 */
using System;
using System.Windows.Forms;


using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class UserFilePaths : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Class Fields

        #endregion


        #region Constructors and Destructors


        /// <summary>
        /// Order matters here. InitializeComponent must create the child controls before anything
        /// touches them, and MaintenanceElements must be assigned before Build, because Build reads
        /// CoreController through it. The event handlers are attached only after Build has
        /// configured and positioned the controls.
        /// </summary>
        public UserFilePaths(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            // build controls
            Build();

            // Set up any event handlers
            this.Resize += new System.EventHandler(InstitutionFilePaths_Resize);

            // Each button fills only the input box on its own row. Adding a row needs a button
            // handler here, focus and value-changed subscriptions below, a Build call, and
            // matching keys in both Fill and Keep.
            btnMoreICD.Click += new EventHandler(btnMoreICD_Click);
            btnMoreCCI.Click += new EventHandler(btnMoreCCI_Click);
            btnReportExport.Click += new EventHandler(btnReportExport_Click);
            btnReportFolderCJRR.Click += new EventHandler(btnReportFolderCJRR_Click);
            btnReportFolderCPI.Click += new EventHandler(btnReportFolderCPI_Click);
            btnReportFolderDAD.Click += new EventHandler(btnReportFolderDAD_Click);
            btnReportFolderSDS.Click += new EventHandler(btnReportFolderSDS_Click);
            btnReportFolderNACRS.Click += new EventHandler(btnReportFolderNACRS_Click);
            btnReportFolderVALREFEN.Click += new EventHandler(btnReportFolderVALREFEN_Click);
            btnReportFolderCCRS.Click += new EventHandler(btnReportFolderCCRS_Click);
            btnReportFolderMHRS.Click += new EventHandler(btnReportFolderMHRS_Click);
            btnReportFolderDEF.Click += new EventHandler(btnReportFolderDEF_Click);
            btnReportFolderLOC.Click += new EventHandler(btnReportFolderLOC_Click);
            btnReportFolderROI.Click += new EventHandler(btnReportFolderROI_Click);
            btnReportFolderVH.Click += new EventHandler(btnReportFolderVH_Click);
            btnReportFolderOCAN.Click += new EventHandler(btnReportFolderOCAN_Click);
            btnReportFolderIRRS.Click += new EventHandler(btnReportFolderIRRS_Click);
            btnReportFolderZENVAFEN.Click += new EventHandler(btnReportFolderZENVAFEN_Click);

            // All input boxes share one focus handler, which hands the focused box to the base
            // class's OnMaintenanceFieldFocus.
            mibFolioICD.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFolioCCI.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportExport.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportCJRR.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportCPI.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportDAD.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportNACRS.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportSDS.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportVALREFEN.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportCCRS.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportMHRS.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportDEF.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportLOC.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportROI.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportVH.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportOCAN.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportIRRS.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportZENVAFEN.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // All boxes share one change handler that only sets IsUpdated; the new value is not
            // read here and is picked up from InputText only when Keep runs.
            mibFolioICD.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFolioCCI.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportExport.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportCJRR.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportCPI.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportDAD.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportNACRS.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportSDS.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportVALREFEN.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportCCRS.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportMHRS.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportDEF.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportLOC.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportROI.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportVH.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportOCAN.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportIRRS.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReportZENVAFEN.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

        }

        #endregion


        #region Properties

        /// <summary>
        /// Reference to the MaintenanceElements from the main maintenance form
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }


        #endregion


        #region Private Methods
        /// <summary>
        /// Turns on only the status bar and builds every input box against the core control detail,
        /// whether or not its row is later shown. It then stacks the permitted module rows downward
        /// from a running Y position.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Each box gets its own new cMaintenanceInputProperty of String type, so every path
            // here is held and edited as plain text.
            mibFolioICD.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibFolioCCI.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportExport.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportCJRR.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportCPI.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportDAD.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportSDS.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportNACRS.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportZENVAFEN.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportVALREFEN.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportCCRS.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportMHRS.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportOCAN.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportIRRS.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportVH.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportDEF.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportLOC.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibReportROI.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            // Running Y for the permission-dependent rows. 105 continues the designer's 30-pixel
            // spacing after the fixed ICD, CCI and export rows at 15, 45 and 75. Each shown row
            // puts its box and button at this Y and its label 4 pixels lower, matching the
            // designer's label offset, then advances the Y.
            int dynamicControlY = 105;

            // CPI is shown unconditionally, so it always sits at Y 105 and the first
            // permission-dependent row starts at 135.
            lblReportCPI.Visible = true;
            mibReportCPI.Visible = true;
            btnReportFolderCPI.Visible = true;
            lblReportCPI.Top = dynamicControlY + 4;
            mibReportCPI.Top = dynamicControlY;
            btnReportFolderCPI.Top = dynamicControlY;
            // The step of 30 is the 23-pixel box height plus a 7-pixel gap, the same spacing the
            // designer uses.
            dynamicControlY += 30;

            // Each module row below is shown only when the profile's CDKey permission for its
            // module is anything but NONE. Rows not shown keep the designer's Visible = false and
            // take no space. For example, with VH allowed, DEF denied and LOC allowed, VH lands at
            // 135 and LOC at 165, with no gap where DEF would be.
            if (this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CentralPatientIndex] != eCDKeyPermission.NONE)
            {
                lblReportVH.Visible = true;
                mibReportVH.Visible = true;
                btnReportFolderVH.Visible = true;
                lblReportVH.Top = dynamicControlY + 4;
                mibReportVH.Top = dynamicControlY;
                btnReportFolderVH.Top = dynamicControlY;
                dynamicControlY += 30;
            }

            // The on-screen order comes from the order of these blocks, not from the designer
            // positions, so moving a block moves its row relative to the others.
            if (this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartDeficiency] != eCDKeyPermission.NONE)
            {
                lblReportDEF.Visible = true;
                mibReportDEF.Visible = true;
                btnReportFolderDEF.Visible = true;
                lblReportDEF.Top = dynamicControlY + 4;
                mibReportDEF.Top = dynamicControlY;
                btnReportFolderDEF.Top = dynamicControlY;
                dynamicControlY += 30;
            }

            if (this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartLocator] != eCDKeyPermission.NONE)
            {
                lblReportLOC.Visible = true;
                mibReportLOC.Visible = true;
                btnReportFolderLOC.Visible = true;
                lblReportLOC.Top = dynamicControlY + 4;
                mibReportLOC.Top = dynamicControlY;
                btnReportFolderLOC.Top = dynamicControlY;
                dynamicControlY += 30;
            }

            if (this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ReleaseInformation] != eCDKeyPermission.NONE)
            {
                lblReportROI.Visible = true;
                mibReportROI.Visible = true;
                btnReportFolderROI.Visible = true;
                lblReportROI.Top = dynamicControlY + 4;
                mibReportROI.Top = dynamicControlY;
                btnReportFolderROI.Top = dynamicControlY;
                dynamicControlY += 30;
            }

            // DAD's folder row serves two modules: it appears if either CurrentDAD or CurrentCCR
            // is permitted, and takes a single slot when both are.
            if (this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentDAD] != eCDKeyPermission.NONE
                || this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentCCR] != eCDKeyPermission.NONE)
            {
                lblReportDAD.Visible = true;
                mibReportDAD.Visible = true;
                btnReportFolderDAD.Visible = true;
                lblReportDAD.Top = dynamicControlY + 4;
                mibReportDAD.Top = dynamicControlY;
                btnReportFolderDAD.Top = dynamicControlY;
                dynamicControlY += 30;
            }

            if (this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentSDS] != eCDKeyPermission.NONE)
            {
                lblReportSDS.Visible = true;
                mibReportSDS.Visible = true;
                btnReportFolderSDS.Visible = true;
                lblReportSDS.Top = dynamicControlY + 4;
                mibReportSDS.Top = dynamicControlY;
                btnReportFolderSDS.Top = dynamicControlY;
                dynamicControlY += 30;
            }

            // NACRS appears if any one of its four module keys is permitted; the || chain stops at
            // the first permitted key.
            if (this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS3] != eCDKeyPermission.NONE
                || this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS1] != eCDKeyPermission.NONE 
                || this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS2] != eCDKeyPermission.NONE 
                || this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentNACRS0] != eCDKeyPermission.NONE)
            {
                lblReportNACRS.Visible = true;
                mibReportNACRS.Visible = true;
                btnReportFolderNACRS.Visible = true;
                lblReportNACRS.Top = dynamicControlY + 4;
                mibReportNACRS.Top = dynamicControlY;
                btnReportFolderNACRS.Top = dynamicControlY;
                dynamicControlY += 30;
            }

            // ZENVAFEN is shown if either of its two modules is allowed. It is placed right after
            // NACRS, wherever the designer put it.
            if (this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentZENVAFEN_Register] != eCDKeyPermission.NONE 
                || this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentZENVAFEN_NDFP] != eCDKeyPermission.NONE)
            {
                lblReportZENVAFEN.Visible = true;
                mibReportZENVAFEN.Visible = true;
                btnReportFolderZENVAFEN.Visible = true;
                lblReportZENVAFEN.Top = dynamicControlY + 4;
                mibReportZENVAFEN.Top = dynamicControlY;
                btnReportFolderZENVAFEN.Top = dynamicControlY;
                dynamicControlY += 30;
            }

            // VALREFEN, CCRS, IRRS, MHRS and OCAN each depend on a single module key, unlike DAD,
            // NACRS and ZENVAFEN, which accept any of several.
            if (this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentVALREFEN_Admit] != eCDKeyPermission.NONE)
            {
                lblReportVALREFEN.Visible = true;
                mibReportVALREFEN.Visible = true;
                btnReportFolderVALREFEN.Visible = true;
                lblReportVALREFEN.Top = dynamicControlY + 4;
                mibReportVALREFEN.Top = dynamicControlY;
                btnReportFolderVALREFEN.Top = dynamicControlY;
                dynamicControlY += 30;
            }

            if (this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentCCRS_0A] != eCDKeyPermission.NONE)
            {
                lblReportCCRS.Visible = true;
                mibReportCCRS.Visible = true;
                btnReportFolderCCRS.Visible = true;
                lblReportCCRS.Top = dynamicControlY + 4;
                mibReportCCRS.Top = dynamicControlY;
                btnReportFolderCCRS.Top = dynamicControlY;
                dynamicControlY += 30;
            }

            if (this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentIRRS_01] != eCDKeyPermission.NONE)
            {
                lblReportIRRS.Visible = true;
                mibReportIRRS.Visible = true;
                btnReportFolderIRRS.Visible = true;
                lblReportIRRS.Top = dynamicControlY + 4;
                mibReportIRRS.Top = dynamicControlY;
                btnReportFolderIRRS.Top = dynamicControlY;
                dynamicControlY += 30;
            }

            if (this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentMHRSA] != eCDKeyPermission.NONE)
            {
                lblReportMHRS.Visible = true;
                mibReportMHRS.Visible = true;
                btnReportFolderMHRS.Visible = true;
                lblReportMHRS.Top = dynamicControlY + 4;
                mibReportMHRS.Top = dynamicControlY;
                btnReportFolderMHRS.Top = dynamicControlY;
                dynamicControlY += 30;
            }

            // With every row permitted, the order from Y 105 is CPI, VH, DEF, LOC, ROI, DAD, SDS,
            // NACRS, ZENVAFEN, VALREFEN, CCRS, IRRS, MHRS, OCAN. OCAN therefore ends at 105 + 13 ×
            // 30 = 495, the last slot.
            if (this.MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.CurrentOCAN_Core] != eCDKeyPermission.NONE)
            {
                lblReportOCAN.Visible = true;
                mibReportOCAN.Visible = true;
                btnReportFolderOCAN.Visible = true;
                lblReportOCAN.Top = dynamicControlY + 4;
                mibReportOCAN.Top = dynamicControlY;
                btnReportFolderOCAN.Top = dynamicControlY;
                dynamicControlY += 30;
            }

        }


        /// <summary>
        /// Sets enable and locked state for controls array
        /// </summary>
        /// <param name="enable">True if controls are going to be enabled so that data can be entered</param>
        private void SetControlsRecordState(Boolean enable)
        {
            // RoleID is parsed as a long, and any value above 0 overrides the requested state.
            // That includes the true passed in by New, Edit and Fill in edit or new state, so such
            // records stay locked in every mode.
            if (cCommonMethods.ParseLong(this.MaintenanceElements["RoleID"]) > 0)
            {
                //since role is not null both controls should not be enabled
                enable = false;
            }

            // The final flag and this.Controls go to cSetXceedControlsRecordState.Execute in a
            // single call, rather than being applied box by box.
            cSetXceedControlsRecordState.Execute(this.Controls, enable);
        }


        #endregion


        #region Action Methods

        /// <summary>
        /// calls keep routine from the exception processing area
        /// used to ensure user exceptions are finished before saving record
        /// </summary>
        /// <returns></returns>
        private Boolean Release()
        {
            // Release first copies every box into MaintenanceElements through Keep, so the store
            // holds the screen's values. It then ignores Keep's true and returns false, which
            // ExecuteAction passes back to the host.
            Keep();
            return false;
        }


        /// <summary>
        /// Fill the form with the appropriate data
        /// </summary>
        private void Fill()
        {
            // Clears the controls, then loads every box from the store, including rows hidden by
            // permissions. Because Keep writes all the same keys back, a hidden row's stored value
            // comes back unchanged on save instead of being lost. The key strings here must match
            // Keep's exactly, or one key would be loaded and another saved.
            cClearXceedControls.Execute(this.Controls);

            mibFolioICD.InputText = this.MaintenanceElements["FolioICD"];
            mibFolioCCI.InputText = this.MaintenanceElements["FolioCCI"];
            mibReportExport.InputText = this.MaintenanceElements["ReportExportFolder"];
            mibReportCJRR.InputText = this.MaintenanceElements["ReportExportFolderCJRR"];
            mibReportCPI.InputText = this.MaintenanceElements["ReportExportFolderCPI"];
            mibReportVH.InputText = this.MaintenanceElements["ReportExportFolderVH"];
            mibReportDEF.InputText = this.MaintenanceElements["ReportExportFolderDEF"];
            mibReportLOC.InputText = this.MaintenanceElements["ReportExportFolderLOC"];
            mibReportROI.InputText = this.MaintenanceElements["ReportExportFolderROI"];

            mibReportDAD.InputText = this.MaintenanceElements["ReportExportFolderDAD"];
            mibReportSDS.InputText = this.MaintenanceElements["ReportExportFolderSDS"];
            mibReportNACRS.InputText = this.MaintenanceElements["ReportExportFolderNACRS"];
            mibReportZENVAFEN.InputText = this.MaintenanceElements["ReportExportFolderZENVAFEN"];
            mibReportVALREFEN.InputText = this.MaintenanceElements["ReportExportFolderVALREFEN"];
            mibReportCCRS.InputText = this.MaintenanceElements["ReportExportFolderCCRS"];
            mibReportMHRS.InputText = this.MaintenanceElements["ReportExportFolderMHRS"];
            mibReportOCAN.InputText = this.MaintenanceElements["ReportExportFolderOCAN"];
            mibReportIRRS.InputText = this.MaintenanceElements["ReportExportFolderIRRS"];

            // Boxes are editable only when the record state is Edit or New, and
            // SetControlsRecordState can still lock them by RoleID. In any other state they are
            // shown read-only.
            SetControlsRecordState((this.MaintenanceElements.RecordState == eMaintRecordState.Edit) || (this.MaintenanceElements.RecordState == eMaintRecordState.New));
            // IsUpdated is cleared after the loads, so a freshly filled record starts unmodified
            // even if setting InputText above raises the value-changed events that mark it
            // changed.
            IsUpdated = false;
        }

        /// <summary>
        /// Add new record
        /// </summary>
        private void New()
        {
            // Clears every box so no values from the previously filled record remain, then asks
            // for editable fields; IsUpdated is left as it was.
            cClearXceedControls.Execute(this.Controls);
            SetControlsRecordState(true);
        }

        /// <summary>
        /// Edit
        /// </summary>
        private void Edit()
        {
            // Keeps the values Fill loaded and only asks for the fields to be unlocked, still
            // subject to the RoleID check.
            SetControlsRecordState(true);
        }

        /// <summary>
        /// Save data and return to view mode
        /// </summary>
        private Boolean Keep()
        {
            // Copies all eighteen boxes back into the store under the keys Fill reads, visible or
            // not, and reports success with true. Paths are not checked here, so whatever text a
            // box holds, including an empty string, is written.
            this.MaintenanceElements["FolioICD"] = mibFolioICD.InputText;
            this.MaintenanceElements["FolioCCI"] = mibFolioCCI.InputText;
            this.MaintenanceElements["ReportExportFolder"] = mibReportExport.InputText;
            this.MaintenanceElements["ReportExportFolderCJRR"] = mibReportCJRR.InputText;
            this.MaintenanceElements["ReportExportFolderCPI"] = mibReportCPI.InputText;
            this.MaintenanceElements["ReportExportFolderVH"] = mibReportVH.InputText;
            this.MaintenanceElements["ReportExportFolderDEF"] = mibReportDEF.InputText;
            this.MaintenanceElements["ReportExportFolderLOC"] = mibReportLOC.InputText;
            this.MaintenanceElements["ReportExportFolderROI"] = mibReportROI.InputText;

            this.MaintenanceElements["ReportExportFolderDAD"] = mibReportDAD.InputText;
            this.MaintenanceElements["ReportExportFolderSDS"] = mibReportSDS.InputText;
            this.MaintenanceElements["ReportExportFolderNACRS"] = mibReportNACRS.InputText;
            this.MaintenanceElements["ReportExportFolderZENVAFEN"] = mibReportZENVAFEN.InputText;
            this.MaintenanceElements["ReportExportFolderVALREFEN"] = mibReportVALREFEN.InputText;
            this.MaintenanceElements["ReportExportFolderCCRS"] = mibReportCCRS.InputText;
            this.MaintenanceElements["ReportExportFolderMHRS"] = mibReportMHRS.InputText;
            this.MaintenanceElements["ReportExportFolderOCAN"] = mibReportOCAN.InputText;
            this.MaintenanceElements["ReportExportFolderIRRS"] = mibReportIRRS.InputText;

            return true;
        }

        /// <summary>
        /// Cancel any unsaved changes
        /// </summary>
        private void Cancel()
        {
            // Works because the store still holds the last kept values, since only Keep and
            // Release write to it. Reloading through Fill drops what was typed and clears
            // IsUpdated.
            Fill();
        }

        /// <summary>
        /// Execute a tool request from a implementor's control collection.
        /// </summary>
        /// <param name="maintenanceAction"></param>
        /// <returns></returns>
        public override Boolean ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Keep and Verify return true and Release returns false. Fill, New, Edit, Cancel,
            // Print and any other action break out to the final false.
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return Release();

                case eMaintenanceAction.Fill:
                    Fill();
                    break;

                case eMaintenanceAction.New:
                    New();
                    break;

                case eMaintenanceAction.Edit:
                    Edit();
                    break;

                case eMaintenanceAction.Keep:
                    return Keep();

                case eMaintenanceAction.Cancel:
                    Cancel();
                    break;

                case eMaintenanceAction.Print:
                    // Opens the report selector for this record, passing the record ID, the work
                    // area type's LookUpTableName attribute and the fixed string User; the two
                    // null arguments are passed as they stand.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    break;

                // Verify runs no checks of its own here and always answers true.
                case eMaintenanceAction.Verify: //A last chance to verify the content prior to saving.
                    return true;

                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Makes Enter act like Tab. Message 256 is the Windows WM_KEYDOWN message and WParam 13 is
        /// the Enter key code, so Enter moves focus forward along the controls' TabIndex order, not
        /// their on-screen row positions. The message is then still passed to the base
        /// implementation.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            switch (m.Msg)
            {
                case 256:
                    switch ((int)m.WParam)
                    {
                        case 13:
                            this.ProcessTabKey(true);
                            break;
                    }
                    break;
            }
            return base.ProcessKeyPreview(ref m);
        }
        #endregion


        #region Event Procedures

        /// <summary>
        /// Attached to Resize in the constructor; its body is empty, so resizing leaves every row
        /// where Build put it.
        /// </summary>
        private void InstitutionFilePaths_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// MaintenanceInputBox focus event. Used in Initialize for Maintenance area to determine which Navigate ID pertains to the current maintenance input control.
        /// </summary>
        /// <param name="maintenanceInputBox"></param>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// MaintenanceInputBox value changed event
        /// </summary>
        /// <param name="value"></param>
        private void MaintenanceInputValueChanged_EventHandler(String value)
        {
            // The new text is not examined: IsUpdated is set on any change, even one that restores
            // the original value.
            this.IsUpdated = true;
        }

        private void btnMoreICD_Click(object sender, EventArgs e)
        {
            // The string the dialog returns replaces the box's text unconditionally. The filter
            // uses the WinForms pipe-separated description and pattern pairs, listing .sdw files
            // first and all files second. The key string and the final argument are passed as they
            // stand.
            mibFolioICD.InputText = cShowFileDialog.Execute(this.MaintenanceElements.CoreController, "ICD_SDW_FilePath", "sdw files (*.sdw)|*.sdw|All files (*.*)|*.*", 1);
        }

        private void btnMoreCCI_Click(object sender, EventArgs e)
        {
            // Same file picker as the ICD row, with its own key string, writing only to the CCI
            // box.
            mibFolioCCI.InputText = cShowFileDialog.Execute(this.MaintenanceElements.CoreController, "CCI_SDW_FilePath", "sdw files (*.sdw)|*.sdw|All files (*.*)|*.*", 1);
        }

        private void btnReportExport_Click(object sender, EventArgs e)
        {
            // The folder pickers take only the core controller, and the returned string replaces
            // the box's text, empty or not.
            mibReportExport.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderCJRR_Click(object sender, EventArgs e)
        {
            // Writes into the CJRR box, which keeps the designer's Visible = false because Build
            // has no block that shows it.
            mibReportCJRR.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderCPI_Click(object sender, EventArgs e)
        {
            mibReportCPI.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderDAD_Click(object sender, EventArgs e)
        {
            // The DAD box is filled whichever of its two modules made the row visible.
            mibReportDAD.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderSDS_Click(object sender, EventArgs e)
        {
            mibReportSDS.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderNACRS_Click(object sender, EventArgs e)
        {
            // NACRS has a single folder box shared by all four of its module keys.
            mibReportNACRS.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderVALREFEN_Click(object sender, EventArgs e)
        {
            mibReportVALREFEN.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderCCRS_Click(object sender, EventArgs e)
        {
            mibReportCCRS.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderMHRS_Click(object sender, EventArgs e)
        {
            mibReportMHRS.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderDEF_Click(object sender, EventArgs e)
        {
            mibReportDEF.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderLOC_Click(object sender, EventArgs e)
        {
            mibReportLOC.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderROI_Click(object sender, EventArgs e)
        {
            mibReportROI.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderVH_Click(object sender, EventArgs e)
        {
            mibReportVH.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderOCAN_Click(object sender, EventArgs e)
        {
            mibReportOCAN.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderIRRS_Click(object sender, EventArgs e)
        {
            // IRRS's picker works like the others, changing only its own box.
            mibReportIRRS.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }

        private void btnReportFolderZENVAFEN_Click(object sender, EventArgs e)
        {
            // Like every browse button here, this writes only to its own row's box. The new path
            // reaches the store only when Keep or Release runs, and Cancel drops it.
            mibReportZENVAFEN.InputText = cShowFolderDialog.Execute(this.MaintenanceElements.CoreController);
        }


        #endregion
    }
}
