/*
 * Edits one look-up record through a WinForms maintenance screen, with input boxes for codes,
 * descriptions, a note, a validity date range and a patient-service combo, plus an interchange
 * panel. The host drives it through ExecuteAction. Fill copies record values from
 * MaintenanceElements into the boxes, and Keep writes them back. New and Edit enable the controls,
 * and Cancel reloads from the record. Most column names are read from the work-area attributes
 * rather than written in. Value-changed handlers mark the screen as updated, and two of them also
 * copy the user code and description into the validation fields while the record's stored value is
 * still empty.
 */
using System;
using System.Windows.Forms;

using LORLANIX.Utility;
using LORLANIX.ClientInterfaces;
using LORLANIX.WinRecs.EditEngineControls;


namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Maintenance work area for one look-up table; all behaviour is reached through ExecuteAction
    /// and the control event handlers.
    /// </summary>
    public  class MaintLookUpGALNEVIKAdmittingService : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ImageList imglStatus;
        private System.Windows.Forms.ImageList imglTrigger;
        private System.Windows.Forms.Panel panel2;
        private MaintenanceInterchange maintenanceInterchange1;
        private System.Windows.Forms.Label lblUserDisplayCode;
        private System.Windows.Forms.Label lblValidationCode;
        private System.Windows.Forms.Label lblDefaultDescription;
        private System.Windows.Forms.Label lblUserDescription;
        private System.Windows.Forms.Label lblLookUpNote;
        private System.Windows.Forms.Label lblValidFrom;
        private System.Windows.Forms.Label lblValidTo;
        private System.Windows.Forms.Panel panel1;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidationCode;
        private MaintenanceInputBox mibUserDisplayCode;
        private MaintenanceInputBox mibPS;
        private System.Windows.Forms.Label lblPS;
        private Xceed.Editors.WinButton wbtnProfileLinks;
        /// <summary>
        /// Order matters: InitializeComponent creates the boxes, and MaintenanceElements must be
        /// set before Build, because Build reads CoreController from it to configure those boxes.
        /// </summary>
        public MaintLookUpGALNEVIKAdmittingService(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;
            Build();
            cFetchLookUpLayout.Execute(1001, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            // Add eventhandler
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPS.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            // The remaining boxes share a handler that only flags the screen as changed; the code,
            // validation-code and user-description boxes have their own handlers with extra
            // behaviour.
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPS.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);
            wbtnProfileLinks.Click += new System.EventHandler(this.wbtnProfileLinks_Click);
        }

        /// <summary>
        /// Record being maintained; Fill reads its indexed values into the boxes and Keep writes
        /// them back.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// Sets which frame parts are visible and gives each box its data type; the string boxes
        /// are capped at 50 or 255 characters.
        /// </summary>
        private void Build()
        {
            
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Mib Controls
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail,  new cMaintenanceInputProperty(eMaintenanceInputDataType.String) );
            mibUserDisplayCode.MaxLength = 50;
            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidationCode.MaxLength = 50;
            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDescription.MaxLength = 255;
            mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDefaultDescription.MaxLength = 255;
            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLookUpNote.MaxLength = 255;
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            // Patient Service is a system look-up combo over LU_PatientServices showing user code
            // and description; the SQL filter keeps only rows whose ValidFrom..ValidTo range
            // contains the current server date.
            mibPS.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.LookSystem, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_PatientServices", "", " (getdate() between ValidFrom and ValidTo) ") );
        }

        /// <summary>
        /// Rebuilds the interchange panel from the current record.
        /// </summary>
        private void FillInterfaceValue()
        {
            maintenanceInterchange1.Build(MaintenanceElements);
        }


        /// <summary>
        /// Saves the interchange values and then disables the panel, so after a save it stays
        /// read-only until New or Edit enables it again.
        /// </summary>
        private void KeepInterfaceValue()
        {
            maintenanceInterchange1.Keep();
            maintenanceInterchange1.EnableControl(false);
        }

        /////////////////////////////////////////
        //  I M P L E M E N T A T I O N  ////////
        /////////////////////////////////////////

        private bool Release()
        {
            // Release saves through Keep and always reports success.
            Keep();
            return true;
        }

        private void Fill()
        {
            // Clearing first stops a value from the previous record staying in a box.
            cClearXceedControls.Execute(Controls);
            // Two-step lookup: the attribute maps a logical key such as "UserCodeColumn" to the
            // real column name, and that name indexes the record.
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            // Patient service uses a fixed column key instead of an attribute mapping.
            mibPS.InputText = MaintenanceElements["PatientService"];
            FillInterfaceValue();
            // Controls become editable only when the record is in Edit or New state; otherwise
            // they are shown read-only.
            cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // On an existing record, only users flagged IsLORLANIXCoder may change the validation
            // code and default description.
            if (MaintenanceElements.RecordState != eMaintRecordState.New
                && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
            // Reset last, so that any value-changed events raised by the assignments above don't
            // leave a freshly loaded record marked as changed.
            IsUpdated = false;
        }

        /// <summary>
        /// Starts a blank record with everything enabled; the coder-only lock is not applied here,
        /// so any user can set validation fields on a new record.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(Controls);
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);

            cSetXceedControlsRecordState.Execute(Controls, true);
        }

        /// <summary>
        /// Applies the same coder-only lock as Fill for an existing record, but without checking
        /// the record state.
        /// </summary>
        private void Edit()
        {
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);
            cSetXceedControlsRecordState.Execute(Controls, true);

            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Mirror of Fill: writes every box back through the same attribute-mapped columns, then
        /// saves the interchange panel.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
            MaintenanceElements["PatientService"] = mibPS.InputText;
            KeepInterfaceValue();

            // For a new record, default interface values are derived from the user display code;
            // when that call returns true the panel is rebuilt so the defaults appear. Keep always
            // returns true.
            if (MaintenanceElements.RecordState == eMaintRecordState.New)
                if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
                    maintenanceInterchange1.Build(MaintenanceElements);

            return true;
        }

        /// <summary>
        /// Discards unsaved box edits by reloading from the record, which holds only what Keep last
        /// wrote.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }


        /////////////////////////////////////////
        //  P U B L I C   I N T E R F A C E  ////
        /////////////////////////////////////////


        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release, Keep and Verify return their own result (always true here); Fill, New,
            // Edit, Cancel and Print return false, as does any unhandled action.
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
                    // Opens report selection for this record, passing its ID, the table name from
                    // the attributes, and the category "LookUp".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,
                        MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }
            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 256 is the Windows WM_KEYDOWN message; pressing Enter moves focus to the next
            // control like Tab, and the key is still passed to the base class.
            if (m.Msg == 256 && (int)m.WParam == (int)Keys.Return)
                ProcessTabKey(true);

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Any change in the interchange list marks the screen as changed.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Passes the focused box on to the base class's field-focus notification.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        private void mibRegionLink_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// While the record's stored ValidateCode is empty, typing a user code mirrors it into the
        /// validation code. For example, typing "abc" sets the validation code to "abc", which its
        /// own handler then turns into "ABC".
        /// </summary>
        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The check reads the record, not the validation box, so the mirroring continues until
            // Keep stores a validation code.
            if (MaintenanceElements["ValidateCode"].Length == 0)
            {
                mibValidationCode.InputText = mibUserDisplayCode.InputText;
            }
        }

        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Forces the validation code to upper case; if the reassignment raises the event
            // again, the text is already upper case and stays the same.
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

        /// <summary>
        /// Same mirroring rule as the user code: the user description is copied into the default
        /// description while the record's stored ValidateDescription is empty.
        /// </summary>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            if (MaintenanceElements["ValidateDescription"].Length == 0)
            {
                mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }
        /// <summary>
        /// Opens the profile-links view for the current record.
        /// </summary>
        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }
        

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container owns the two image lists, so disposing it releases them.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpGALNEVIKAdmittingService));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.imglStatus = new System.Windows.Forms.ImageList(this.components);
            this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.maintenanceInterchange1 = new LORLANIX.WinRecs.MaintenanceInterchange();
            this.lblUserDisplayCode = new System.Windows.Forms.Label();
            this.lblValidationCode = new System.Windows.Forms.Label();
            this.lblDefaultDescription = new System.Windows.Forms.Label();
            this.lblUserDescription = new System.Windows.Forms.Label();
            this.lblLookUpNote = new System.Windows.Forms.Label();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mibPS = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblPS = new System.Windows.Forms.Label();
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
            this.lblUserDisplayCode.Location = new System.Drawing.Point(17, 47);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 4;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(17, 72);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 6;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(17, 122);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 10;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(17, 97);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 8;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(17, 147);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 12;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(17, 172);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 14;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(17, 197);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 16;
            this.lblValidTo.Text = "Valid To";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.wbtnProfileLinks);
            this.panel1.Controls.Add(this.mibPS);
            this.panel1.Controls.Add(this.lblPS);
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
            // mibPS
            // 
            this.mibPS.BackColor = System.Drawing.SystemColors.Window;
            this.mibPS.InputText = "";
            this.mibPS.Location = new System.Drawing.Point(129, 219);
            this.mibPS.MaintenanceInputProperty = null;
            this.mibPS.Name = "mibPS";
            this.mibPS.Size = new System.Drawing.Size(159, 20);
            this.mibPS.TabIndex = 19;
            this.mibPS.TagText = "";
            // 
            // lblPS
            // 
            this.lblPS.AutoSize = true;
            this.lblPS.Location = new System.Drawing.Point(17, 223);
            this.lblPS.Name = "lblPS";
            this.lblPS.Size = new System.Drawing.Size(79, 13);
            this.lblPS.TabIndex = 18;
            this.lblPS.Text = "Patient Service";
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(129, 193);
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
            this.mibValidFrom.Location = new System.Drawing.Point(129, 168);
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
            this.mibLookUpNote.Location = new System.Drawing.Point(129, 143);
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
            this.mibDefaultDescription.Location = new System.Drawing.Point(129, 118);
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
            this.mibUserDescription.Location = new System.Drawing.Point(129, 93);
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
            this.mibValidationCode.Location = new System.Drawing.Point(129, 68);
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
            this.mibUserDisplayCode.Location = new System.Drawing.Point(129, 43);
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
            this.wbtnProfileLinks.Location = new System.Drawing.Point(166, 3);
            this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            this.wbtnProfileLinks.Name = "wbtnProfileLinks";
            this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            this.wbtnProfileLinks.TabIndex = 36;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MaintLookUpGALNEVIKAdmittingService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpGALNEVIKAdmittingService";
            this.Size = new System.Drawing.Size(538, 254);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
