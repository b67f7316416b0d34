/*
 * Edits one lookup record in a Windows Forms user control: eight text/date input boxes on the left
 * panel and a MaintenanceInterchange list on the right, all read from and written back to the
 * shared MaintenanceElements store. The host drives it through ExecuteAction, which dispatches to
 * Fill, New, Edit, Keep, Cancel, Release, Print and Verify. Fill and Keep mirror each other,
 * mapping each box to an element key that is mostly resolved through the work-area attributes. The
 * constructor must set MaintenanceElements and call Build before fetching the layout and
 * subscribing events. Value-change handlers set IsUpdated so the host can see unsaved edits.
 */
using LORLANIX.ClientInterfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Summary description for MaintLookUpFHAORAnaesthesiaTechnique.
    /// </summary>
    public class MaintLookUpFHAORAnaesthesiaTechnique : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// Container that owns the two image lists created in InitializeComponent; it is released
        /// in Dispose.
        /// </summary>
        private IContainer components;
        private Splitter splitter1;
        private ImageList imglStatus;
        private ImageList imglTrigger;
        private Panel panel2;
        #region Maintenance Input Controls 
        /// <summary>
        /// Right-hand list that Fill builds from MaintenanceElements, Keep stores and then
        /// disables, New clears and enables, and Edit re-enables.
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;
        private Label lblUserDisplayCode;
        private Label lblValidationCode;
        private Label lblDefaultDescription;
        private Label lblUserDescription;
        private Label lblLookUpNote;
        private Label lblValidFrom;
        private Label lblValidTo;
        private Panel panel1;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidationCode;
        private MaintenanceInputBox mibUserDisplayCode;
        private MaintenanceInputBox mibAT;
        private Label lblAT;
        /// <summary>
        /// Opens the profile links for the current elements through cShowMaintenanceProfileLinks.
        /// </summary>
        private Xceed.Editors.WinButton wbtnProfileLinks;
        #endregion

        /// <summary>
        /// Controls exist only after InitializeComponent, and Build dereferences
        /// MaintenanceElements, so the three steps must run in this order before any event is
        /// wired.
        /// </summary>
        public MaintLookUpFHAORAnaesthesiaTechnique(
            IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            #region User Control Initialize

            // Must be assigned before Build, which reads CoreController.CoreControlDetail from it.
            MaintenanceElements = maintenanceElements;

            // Maintenance input boxes and controls are built here.
            Build();
            #endregion

            #region User Control Layout
            // Fetch the screen layout for the work area
            cFetchLookUpLayout
                .Execute(1011, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);
            // Add Events for the work area (because MIB control must be build first)

            mibUserDisplayCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidationCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibUserDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDefaultDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibLookUpNote.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidFrom.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidTo.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibAT.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            // The display code and user description handlers also copy text into their paired
            // fields; the validation code handler upper-cases its own text.
            mibUserDisplayCode.MaintenanceInputValueChanged += mibUserDisplayCode_MaintenanceInputValueChanged;
            mibValidationCode.MaintenanceInputValueChanged += mibValidationCode_MaintenanceInputValueChanged;
            mibUserDescription.MaintenanceInputValueChanged += mibUserDescription_MaintenanceInputValueChanged;
            mibDefaultDescription.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibLookUpNote.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibValidFrom.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibValidTo.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibAT.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;

            // Any change in the interchange list marks the record as modified, like a box edit.
            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

            wbtnProfileLinks.Click += new EventHandler(wbtnProfileLinks_Click);

            #endregion
        }

        /// <summary>
        /// Record store shared with the host: its string indexer holds field values and RecordState
        /// and RecordID describe the record.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        #region Event Handling Methods
        /// <summary>
        /// BUILD
        /// </summary>
        private void Build()
        {
            // Only the status bar is shown in this work area.
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // List of fields that will appear on the user control. 
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                     new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // Codes are limited to 50 characters and the descriptions and note to 255; the date
            // boxes and mibAT get no limit here.
            mibUserDisplayCode.MaxLength = 50;
            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                    new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidationCode.MaxLength = 50;
            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                     new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDescription.MaxLength = 255;
            mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                        new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDefaultDescription.MaxLength = 255;
            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLookUpNote.MaxLength = 255;
            // Both validity boxes are built as Date inputs; all the others are String inputs.
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibAT.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        }


        /// <summary>
        /// Rebuilds the interchange list from the current element values.
        /// </summary>
        private void FillInterfaceValue()
        {
            maintenanceInterchange1.Build(MaintenanceElements);
        }

        /// <summary>
        /// Saves the list and then locks it, so it stays read-only until New or Edit enables it
        /// again.
        /// </summary>
        private void KeepInterfaceValue()
        {
            maintenanceInterchange1.Keep();
            maintenanceInterchange1.EnableControl(false);
        }

        /// <summary>
        /// Commits the box values through Keep and reports success whatever Keep returns.
        /// </summary>
        private bool Release()
        {
            Keep();
            return true;
        }

        /// <summary>
        /// Loads every box from MaintenanceElements with a two-step lookup: an attribute such as
        /// "UserCodeColumn" gives the column name, and that name is the element key whose value is
        /// shown.
        /// </summary>
        private void Fill()
        {
            // Clears all input controls first, so a field left unassigned below does not keep the
            // previous record's text.
            cClearXceedControls.Execute(Controls);

            // Have to do this carefully in the case where fields may not be filled, 
            // e.g. The items were not fetched. 
            mibUserDisplayCode.InputText = MaintenanceElements[
                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                    "UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[
                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                    "ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[
                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                    "UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[
                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                    "ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[
                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                    "LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[
                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                    "ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[
                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                    "ValidToColumn"]];
            // Unlike the other boxes, mibAT reads the fixed key "AnaesthesiaTechnique" rather than
            // a column name taken from the attributes.
            mibAT.InputText = MaintenanceElements["AnaesthesiaTechnique"];
            FillInterfaceValue();




            // Toggle the ability to change the record (only if the the user has security to do so).
            cSetXceedControlsRecordState
                .Execute(Controls,
                        (MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                         MaintenanceElements.RecordState == eMaintRecordState.New)
                        );

            // For an existing record, users who are not LORLANIX coders may not change the
            // validation code or default description; a New record leaves both open.
            if (MaintenanceElements.RecordState != eMaintRecordState.New &&
                !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }


            // Reset after loading so the freshly filled record starts out as unmodified.
            IsUpdated = false;
        }

        /// <summary>
        /// Blanks every box and the list and enables them all; there is no coder restriction
        /// because the record is new.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(Controls);
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);

            // Toggle the ability to change the record (only if the the user has security to do so).
            cSetXceedControlsRecordState.Execute(Controls, true);
        }

        /// <summary>
        /// Enables everything, then locks validation code and default description again for
        /// non-coders; unlike Fill this check ignores record state.
        /// </summary>
        private void Edit()
        {
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);
            // Toggle the ability to change the record (only if the the user has security to do so).
            cSetXceedControlsRecordState.Execute(Controls, true);

            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Writes each box back under the same keys Fill reads, saves and locks the interchange
        /// list, and always returns true.
        /// </summary>
        private bool Keep()
        {
            #region New Input Detection Section
            MaintenanceElements[
                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                    "UserCodeColumn"]] = mibUserDisplayCode.InputText;
            MaintenanceElements[
                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                    "ValidateCodeColumn"]] = mibValidationCode.InputText;
            MaintenanceElements[
                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                    "UserDescriptionColumn"]] = mibUserDescription.InputText;
            MaintenanceElements[
                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                    "ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
            MaintenanceElements[
                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                    "LookUpNoteColumn"]] = mibLookUpNote.InputText;
            MaintenanceElements[
                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                    "ValidFromColumn"]] = mibValidFrom.InputText;
            MaintenanceElements[
                MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                    "ValidToColumn"]] = mibValidTo.InputText;
            MaintenanceElements["AnaesthesiaTechnique"] = mibAT.InputText;
            // Leaves the interchange list disabled after saving.
            KeepInterfaceValue();

            #endregion

            // Look at the user input to determine the validation code and description
            if (MaintenanceElements.RecordState == eMaintRecordState.New)
            {
                // For new records cDefaultInterfaceValue gets the display code; when it returns
                // true the list is rebuilt so it shows the updated element values.
                var defaulted =
                    cDefaultInterfaceValue
                        .Execute(
                            MaintenanceElements,
                            mibUserDisplayCode.InputText);
                if (defaulted)
                    maintenanceInterchange1.Build(MaintenanceElements);
            }


            return true;
        }

        /// <summary>
        /// Discards unsaved box edits by reloading from MaintenanceElements, which still holds the
        /// values of the last Keep.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }
        #endregion

        /// <summary>
        /// Returns true for Release, Keep and Verify; Fill, New, Edit, Cancel, Print and any other
        /// action fall through to false, so for example ExecuteAction(Fill) loads the boxes and
        /// returns false.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {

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
                    // Opens report selection for this record, passing its RecordID and the table
                    // name held in the "LookUpTableName" attribute under the "LookUp" category.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null,
                        MaintenanceElements.RecordID,
                        MaintenanceElements.MaintenanceWorkAreaTypeAttributes[
                            "LookUpTableName"], "LookUp", null);
                    break;

                case eMaintenanceAction.Verify:
                    return true;
                default: break;
            }
            return false;
        }


        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Windows WM_KEYDOWN message; pressing Enter moves focus to the next
            // control as Tab would, and the key is still passed to the base handler.
            if (m.Msg == 0x100 && (int)m.WParam == (int)Keys.Enter)
            {
                ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }


        #region maintenance controls events

        void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Forwards focus from any input box to the base class notification.
        /// </summary>
        void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        private void mibRegionLink_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Copies the display code into the validation code only while the stored "ValidateCode"
        /// element is empty; that key is read directly, not through the "ValidateCodeColumn"
        /// attribute.
        /// </summary>
        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Example: with "ValidateCode" empty, typing "abc" sets the validation box to "abc";
            // once "ValidateCode" holds a value the two fields stop being linked.
            if (MaintenanceElements["ValidateCode"].Length == 0) mibValidationCode.InputText = mibUserDisplayCode.InputText;
        }

        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Validation codes are held in upper case, so "abc" becomes "ABC".
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }


        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Same pairing as the codes: the user description fills the default description only
            // while the stored "ValidateDescription" element is empty.
            if (MaintenanceElements["ValidateDescription"].Length == 0) mibDefaultDescription.InputText = mibUserDescription.InputText;
        }

        #endregion

        #region Event Handling Methods

        /// <summary>
        /// Click handler wired in the constructor for the Profile Links button.
        /// </summary>
        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components, including the image lists, are released only on an explicit
            // Dispose call, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpFHAORAnaesthesiaTechnique));
            this.splitter1 = new Splitter();
            this.imglStatus = new ImageList(this.components);
            this.imglTrigger = new ImageList(this.components);
            this.panel2 = new Panel();
            this.maintenanceInterchange1 = new MaintenanceInterchange();
            this.lblUserDisplayCode = new Label();
            this.lblValidationCode = new Label();
            this.lblDefaultDescription = new Label();
            this.lblUserDescription = new Label();
            this.lblLookUpNote = new Label();
            this.lblValidFrom = new Label();
            this.lblValidTo = new Label();
            this.panel1 = new Panel();
            this.mibAT = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAT = new Label();
            this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibLookUpNote = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDefaultDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidationCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDisplayCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.wbtnProfileLinks = new Xceed.Editors.WinButton();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(308, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 254);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
            // 
            // imglStatus
            // 
            this.imglStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglStatus.ImageStream")));
            this.imglStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imglStatus.Images.SetKeyName(0, "SysRequire.bmp");
            this.imglStatus.Images.SetKeyName(1, "HospRequire.bmp");
            this.imglStatus.Images.SetKeyName(2, "CIHIError.bmp");
            this.imglStatus.Images.SetKeyName(3, "ProvError.bmp");
            this.imglStatus.Images.SetKeyName(4, "HospError.bmp");
            this.imglStatus.Images.SetKeyName(5, "HospWarn.bmp");
            this.imglStatus.Images.SetKeyName(6, "CIHISubmit.bmp");
            this.imglStatus.Images.SetKeyName(7, "ProvSubmit.bmp");
            // 
            // imglTrigger
            // 
            this.imglTrigger.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglTrigger.ImageStream")));
            this.imglTrigger.TransparentColor = System.Drawing.Color.Transparent;
            this.imglTrigger.Images.SetKeyName(0, "SqGreen.bmp");
            this.imglTrigger.Images.SetKeyName(1, "SqBlue.bmp");
            this.imglTrigger.Images.SetKeyName(2, "SqGreenBlue.bmp");
            this.imglTrigger.Images.SetKeyName(3, "SqRed.bmp");
            this.imglTrigger.Images.SetKeyName(4, "SqGreenRed.bmp");
            this.imglTrigger.Images.SetKeyName(5, "SqBlueRed.bmp");
            this.imglTrigger.Images.SetKeyName(6, "SqGreenBlueRed.bmp");
            this.imglTrigger.Images.SetKeyName(7, "SqYellow.bmp");
            this.imglTrigger.Images.SetKeyName(8, "SqGreenYellow.bmp");
            this.imglTrigger.Images.SetKeyName(9, "SqBlueYellow.bmp");
            this.imglTrigger.Images.SetKeyName(10, "SqGreenBlueYellow.bmp");
            this.imglTrigger.Images.SetKeyName(11, "SqRedYellow.bmp");
            this.imglTrigger.Images.SetKeyName(12, "SqGreenRedYellow.bmp");
            this.imglTrigger.Images.SetKeyName(13, "SqBlueRedYellow.bmp");
            this.imglTrigger.Images.SetKeyName(14, "SqGreenBlueRedYellow.bmp");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.maintenanceInterchange1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(311, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(227, 254);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(227, 254);
            this.maintenanceInterchange1.TabIndex = 0;
            // 
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(13, 48);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 4;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(13, 73);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 6;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(13, 123);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 10;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(13, 98);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 8;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(13, 148);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 12;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(13, 173);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 14;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(13, 198);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 16;
            this.lblValidTo.Text = "Valid To";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.wbtnProfileLinks);
            this.panel1.Controls.Add(this.mibAT);
            this.panel1.Controls.Add(this.lblAT);
            this.panel1.Controls.Add(this.mibValidTo);
            this.panel1.Controls.Add(this.mibValidFrom);
            this.panel1.Controls.Add(this.mibLookUpNote);
            this.panel1.Controls.Add(this.mibDefaultDescription);
            this.panel1.Controls.Add(this.mibUserDescription);
            this.panel1.Controls.Add(this.mibValidationCode);
            this.panel1.Controls.Add(this.mibUserDisplayCode);
            this.panel1.Controls.Add(this.lblValidTo);
            this.panel1.Controls.Add(this.lblValidFrom);
            this.panel1.Controls.Add(this.lblLookUpNote);
            this.panel1.Controls.Add(this.lblUserDescription);
            this.panel1.Controls.Add(this.lblDefaultDescription);
            this.panel1.Controls.Add(this.lblValidationCode);
            this.panel1.Controls.Add(this.lblUserDisplayCode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(308, 254);
            this.panel1.TabIndex = 0;
            // 
            // mibAT
            // 
            this.mibAT.BackColor = System.Drawing.SystemColors.Window;
            this.mibAT.InputText = "";
            this.mibAT.Location = new System.Drawing.Point(134, 220);
            this.mibAT.MaintenanceInputProperty = null;
            this.mibAT.Name = "mibAT";
            this.mibAT.Size = new System.Drawing.Size(159, 20);
            this.mibAT.TabIndex = 19;
            this.mibAT.TagText = "";
            // 
            // lblAT
            // 
            this.lblAT.AutoSize = true;
            this.lblAT.Location = new System.Drawing.Point(13, 224);
            this.lblAT.Name = "lblAT";
            this.lblAT.Size = new System.Drawing.Size(119, 13);
            this.lblAT.TabIndex = 18;
            this.lblAT.Text = "Anaesthesia Technique";
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(134, 194);
            this.mibValidTo.MaintenanceInputProperty = null;
            this.mibValidTo.Name = "mibValidTo";
            this.mibValidTo.Size = new System.Drawing.Size(159, 20);
            this.mibValidTo.TabIndex = 17;
            this.mibValidTo.TagText = "";
            // 
            // mibValidFrom
            // 
            this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidFrom.InputText = "";
            this.mibValidFrom.Location = new System.Drawing.Point(134, 169);
            this.mibValidFrom.MaintenanceInputProperty = null;
            this.mibValidFrom.Name = "mibValidFrom";
            this.mibValidFrom.Size = new System.Drawing.Size(159, 20);
            this.mibValidFrom.TabIndex = 15;
            this.mibValidFrom.TagText = "";
            // 
            // mibLookUpNote
            // 
            this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
            this.mibLookUpNote.InputText = "";
            this.mibLookUpNote.Location = new System.Drawing.Point(134, 144);
            this.mibLookUpNote.MaintenanceInputProperty = null;
            this.mibLookUpNote.Name = "mibLookUpNote";
            this.mibLookUpNote.Size = new System.Drawing.Size(159, 20);
            this.mibLookUpNote.TabIndex = 13;
            this.mibLookUpNote.TagText = "";
            // 
            // mibDefaultDescription
            // 
            this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibDefaultDescription.InputText = "";
            this.mibDefaultDescription.Location = new System.Drawing.Point(134, 119);
            this.mibDefaultDescription.MaintenanceInputProperty = null;
            this.mibDefaultDescription.Name = "mibDefaultDescription";
            this.mibDefaultDescription.Size = new System.Drawing.Size(159, 20);
            this.mibDefaultDescription.TabIndex = 11;
            this.mibDefaultDescription.TagText = "";
            // 
            // mibUserDescription
            // 
            this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDescription.InputText = "";
            this.mibUserDescription.Location = new System.Drawing.Point(134, 94);
            this.mibUserDescription.MaintenanceInputProperty = null;
            this.mibUserDescription.Name = "mibUserDescription";
            this.mibUserDescription.Size = new System.Drawing.Size(159, 20);
            this.mibUserDescription.TabIndex = 9;
            this.mibUserDescription.TagText = "";
            // 
            // mibValidationCode
            // 
            this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidationCode.InputText = "";
            this.mibValidationCode.Location = new System.Drawing.Point(134, 69);
            this.mibValidationCode.MaintenanceInputProperty = null;
            this.mibValidationCode.Name = "mibValidationCode";
            this.mibValidationCode.Size = new System.Drawing.Size(159, 20);
            this.mibValidationCode.TabIndex = 7;
            this.mibValidationCode.TagText = "";
            // 
            // mibUserDisplayCode
            // 
            this.mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDisplayCode.InputText = "";
            this.mibUserDisplayCode.Location = new System.Drawing.Point(134, 44);
            this.mibUserDisplayCode.MaintenanceInputProperty = null;
            this.mibUserDisplayCode.Name = "mibUserDisplayCode";
            this.mibUserDisplayCode.Size = new System.Drawing.Size(159, 20);
            this.mibUserDisplayCode.TabIndex = 5;
            this.mibUserDisplayCode.TagText = "";
            // 
            // wbtnProfileLinks
            // 
            this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
            this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnProfileLinks.Location = new System.Drawing.Point(171, 3);
            this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            this.wbtnProfileLinks.Name = "wbtnProfileLinks";
            this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            this.wbtnProfileLinks.TabIndex = 36;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MaintLookUpFHAORAnaesthesiaTechnique
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpFHAORAnaesthesiaTechnique";
            this.Size = new System.Drawing.Size(538, 254);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
