/*
 * A maintenance work area that shows one lookup record as labelled input boxes on a left panel,
 * with a MaintenanceInterchange list on the right. The host drives it through ExecuteAction. Fill
 * copies record values into the boxes, New clears them, Edit unlocks them, and Keep writes them
 * back. Every read and write goes through MaintenanceElements, using column names looked up by key
 * in its MaintenanceWorkAreaTypeAttributes. Value-changed events raise IsUpdated, and Fill clears
 * it again after loading. Users who are not LORLANIX coders get the validation code and default
 * description locked on existing records.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// The host works this control only through ExecuteAction. The private methods below are
	/// reached through that switch, the constructor or the event handlers.
	/// </summary>
	public class MaintLookUpSCUCodes : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
        /// <summary>
        /// Holds the record values, record state, user details and layout attributes that every
        /// method reads from and writes to. The constructor sets it before Build, which already
        /// depends on its CoreController.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblValidTo;
        private System.Windows.Forms.Label lblValidFrom;
        private System.Windows.Forms.Label lblLookUpNote;
        private System.Windows.Forms.Label lblUserDescription;
        private System.Windows.Forms.Label lblDefaultDescription;
        private System.Windows.Forms.Label lblValidationCode;
        private System.Windows.Forms.Label lblUserDisplayCode;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ImageList imglStatus;
        private System.Windows.Forms.ImageList imglTrigger;
        private MaintenanceInterchange maintenanceInterchange1;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidationCode;
        private MaintenanceInputBox mibUserDisplayCode;

        /// <summary>
        /// The order matters here: InitializeComponent creates the boxes, Build gives them data
        /// types and limits, and only then are the handlers attached.
        /// </summary>
        public MaintLookUpSCUCodes(IMaintenanceElements maintenanceElements)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.MaintenanceElements = maintenanceElements;
            this.Build();
            // Receives the attribute collection from which Fill and Keep later read column names
            // such as "UserCodeColumn".
            cFetchLookUpLayout.Execute(111, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes);
            // All eight input boxes send their focus to OnMaintenanceFieldFocus, so the host
            // learns which field is active.
            this.mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            // Every value change marks the record dirty. User description has its own handler
            // because it also copies its text into the default description.
            this.mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibUserDisplayCode_MaintenanceInputValueChanged);
            this.mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibValidationCode_MaintenanceInputValueChanged);
            this.mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibUserDescription_MaintenanceInputValueChanged);
            this.mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(this.maintenanceInterchange1_MaintenanceMultipleListChanged);
            this.wbtnProfileLinks.Click += new EventHandler(this.wbtnProfileLinks_Click);
        }

        /// <summary>
        /// Saves the on-screen values through Keep before release and always reports success.
        /// </summary>
        private bool Release()
        {
            this.Keep();
            return true;
        }

        /// <summary>
        /// Runs once, from the constructor. Text boxes get length limits of 50, 2 or 255
        /// characters. The two validity dates are built as Date inputs and get no MaxLength.
        /// </summary>
        private void Build()
        {
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;
            this.mibUserDisplayCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibUserDisplayCode.MaxLength = 50;
            this.mibValidationCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibValidationCode.MaxLength = 2;
            this.mibUserDescription.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibUserDescription.MaxLength = 255;
            this.mibDefaultDescription.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibDefaultDescription.MaxLength = 255;
            this.mibLookUpNote.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibLookUpNote.MaxLength = 255;
            this.mibValidFrom.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            this.mibValidTo.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            this.mibInterfaceOut.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibInterfaceOut.MaxLength = 50;
        }

        /// <summary>
        /// Rebuilds the interchange list from the current record and leaves it read-only. Edit and
        /// New enable it again.
        /// </summary>
        private void FillInterfaceValue()
        {
            this.maintenanceInterchange1.Build(this.MaintenanceElements);
            this.maintenanceInterchange1.EnableControl(false);
        }

        private void KeepInterfaceValue()
        {
            this.maintenanceInterchange1.Keep();
        }

        private void Fill()
        {
            cClearXceedControls.Execute(this.Controls);
            // New may have turned the validation code into a combo box for non-coders. For an
            // existing record it is rebuilt here as a plain two-character text box before the
            // value is loaded into it.
            if ((this.MaintenanceElements.RecordState != eMaintRecordState.New)
                && (! this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder))
            {
                this.mibValidationCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
                this.mibValidationCode.MaxLength = 2;
            }

            // Each column name comes from the layout attributes, so the same boxes can show
            // whichever columns that layout maps to them.
            this.mibUserDisplayCode.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            this.mibValidationCode.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            this.mibUserDescription.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            this.mibDefaultDescription.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            this.mibLookUpNote.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            this.mibValidFrom.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            this.mibValidTo.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            this.mibInterfaceOut.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
            this.FillInterfaceValue();
            // Boxes are editable only while the record is in Edit or New state. In any other state
            // they are shown read-only.
            cSetXceedControlsRecordState.Execute(this.Controls, ((this.MaintenanceElements.RecordState == eMaintRecordState.Edit)
                || (this.MaintenanceElements.RecordState == eMaintRecordState.New)));
            // This step runs after the record-state pass. Non-coders therefore see the validation
            // code and default description locked on any record that is not new, even in Edit
            // state.
            if ((this.MaintenanceElements.RecordState != eMaintRecordState.New) 
                && (! this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder))
            {
                this.mibValidationCode.EnableControl(false);
                this.mibDefaultDescription.EnableControl(false);
            }
            // Loading values into the boxes is not a user change, so the dirty flag is cleared
            // last.
            this.IsUpdated = false;
        }

        /// <summary>
        /// Starts a blank record: all boxes are cleared, and the interchange is emptied and made
        /// editable.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(this.Controls);
            this.maintenanceInterchange1.Clear();
            this.maintenanceInterchange1.EnableControl(true);
            cSetXceedControlsRecordState.Execute(this.Controls, true);
            // Non-coders choose a new validation code from a combo backed by "LU_SCUCodes". Coders
            // keep the free two-character text box set up in Build.
            if (!this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                this.mibValidationCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.ValidateCode, 40, "LU_SCUCodes", ""));
            }
        }

        /// <summary>
        /// Unlike New, Edit does not clear anything. The values that Fill loaded stay in place and
        /// simply become editable.
        /// </summary>
        private void Edit()
        {
            this.maintenanceInterchange1.EnableControl(true);
            this.maintenanceInterchange1.EnableValue(true);
            cSetXceedControlsRecordState.Execute(this.Controls, true);
            // Mirrors the lock in Fill, so that after the Edit unlock a non-coder still cannot
            // change these two fields.
            if (!this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                this.mibValidationCode.EnableControl(false);
                this.mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Writes every box back to its mapped column without any checks, then saves the
        /// interchange. It always returns true.
        /// </summary>
        private bool Keep()
        {
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = this.mibUserDisplayCode.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = this.mibValidationCode.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = this.mibUserDescription.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = this.mibDefaultDescription.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = this.mibLookUpNote.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = this.mibValidFrom.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = this.mibValidTo.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = this.mibInterfaceOut.InputText;
            // Applies only to new records. cDefaultInterfaceValue receives the record and the user
            // display code. When it returns true, the interchange is rebuilt from the record, so
            // KeepInterfaceValue saves the refreshed list rather than what was on screen.
            if ((this.MaintenanceElements.RecordState == eMaintRecordState.New) 
                && cDefaultInterfaceValue.Execute(this.MaintenanceElements,this.mibUserDisplayCode.InputText))
            {
                this.maintenanceInterchange1.Build(this.MaintenanceElements);
            }
            this.KeepInterfaceValue();
            return true;
        }

        /// <summary>
        /// Edits live only in the boxes until Keep runs, so reloading from MaintenanceElements
        /// throws them away.
        /// </summary>
        private void Cancel()
        {
            this.Fill();
        }

        /// <summary>
        /// The return value is only meaningful for Release, Keep and Verify. Fill, New, Edit,
        /// Cancel, Print and any action not listed all return false, which does not signal failure.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch(maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return this.Release();
                case eMaintenanceAction.Fill:
                    this.Fill();
                    break;
                case eMaintenanceAction.New:
                    this.New();
                    break;
                case eMaintenanceAction.Edit:
                    this.Edit();
                    break;
                case eMaintenanceAction.Keep:
                    return this.Keep();
                case eMaintenanceAction.Cancel:
                    this.Cancel();
                    break;
                case eMaintenanceAction.Print:
                    // Opens the report selector for the current record ID. The lookup table name
                    // comes from the layout attributes and the category is "LookUp".
                    cLaunchReportSelect.Execute(this.MaintenanceElements.CoreController, null, this.MaintenanceElements.RecordID, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }
            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Message 256 is the Win32 key-down message and 13 is the Enter key. Pressing Enter
            // moves focus to the next control as Tab would, and the key is still passed on to the
            // base handler.
            if (m.Msg == 256 && m.WParam.ToInt32() == 13)
            {
                this.ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Any add or remove in the interchange list counts as an edit of the record.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            this.IsUpdated = true;
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            this.OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            this.IsUpdated = true;
        }

        private void mibRegionLink_MaintenanceInputValueChanged(string value)
        {
            this.IsUpdated = true;
        }

        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            this.IsUpdated = true;
        }

        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            this.IsUpdated = true;
        }

        /// <summary>
        /// The user description is copied into the default description only while the record's
        /// "ValidateDescription" value is empty. For example, typing "Ward A" on such a record
        /// fills both boxes with "Ward A", but once that value is non-empty the default description
        /// is left alone.
        /// </summary>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            this.IsUpdated = true;
            if(this.MaintenanceElements["ValidateDescription"].Length == 0)
                this.mibDefaultDescription.InputText = this.mibUserDescription.InputText;
        }

        private Xceed.Editors.WinButton wbtnProfileLinks;

        /// <summary>
        /// Opens the profile-links view for the whole current record, not for a single field.
        /// </summary>
        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(this.MaintenanceElements);
        }

        private MaintenanceInputBox mibInterfaceOut;
        private System.Windows.Forms.Label lblInterfaceOut;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns the two image lists, and it is disposed only on an
			// explicit Dispose call. When run from a finalizer, only the base cleanup runs.
			if(disposing)
			{
				if(this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpSCUCodes));
            this.panel1 = new System.Windows.Forms.Panel();
            this.mibInterfaceOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.wbtnProfileLinks = new Xceed.Editors.WinButton();
            this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibLookUpNote = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDefaultDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidationCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDisplayCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.lblLookUpNote = new System.Windows.Forms.Label();
            this.lblUserDescription = new System.Windows.Forms.Label();
            this.lblDefaultDescription = new System.Windows.Forms.Label();
            this.lblValidationCode = new System.Windows.Forms.Label();
            this.lblUserDisplayCode = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.maintenanceInterchange1 = new LORLANIX.WinRecs.MaintenanceInterchange();
            this.imglStatus = new System.Windows.Forms.ImageList(this.components);
            this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.mibInterfaceOut);
            this.panel1.Controls.Add(this.lblInterfaceOut);
            this.panel1.Controls.Add(this.wbtnProfileLinks);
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
            this.panel1.Size = new System.Drawing.Size(308, 275);
            this.panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(120, 226);
            this.mibInterfaceOut.MaintenanceInputProperty = null;
            this.mibInterfaceOut.MaxLength = 0;
            this.mibInterfaceOut.Name = "mibInterfaceOut";
            this.mibInterfaceOut.Size = new System.Drawing.Size(172, 20);
            this.mibInterfaceOut.TabIndex = 15;
            this.mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            this.lblInterfaceOut.AutoSize = true;
            this.lblInterfaceOut.Location = new System.Drawing.Point(17, 230);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            this.lblInterfaceOut.TabIndex = 14;
            this.lblInterfaceOut.Text = "Interface Out";
            // 
            // wbtnProfileLinks
            // 
            this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
            this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnProfileLinks.Location = new System.Drawing.Point(170, 3);
            this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            this.wbtnProfileLinks.Name = "wbtnProfileLinks";
            this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            this.wbtnProfileLinks.TabIndex = 16;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(120, 200);
            this.mibValidTo.MaintenanceInputProperty = null;
            this.mibValidTo.MaxLength = 0;
            this.mibValidTo.Name = "mibValidTo";
            this.mibValidTo.Size = new System.Drawing.Size(172, 20);
            this.mibValidTo.TabIndex = 13;
            this.mibValidTo.TagText = "";
            // 
            // mibValidFrom
            // 
            this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidFrom.InputText = "";
            this.mibValidFrom.Location = new System.Drawing.Point(120, 174);
            this.mibValidFrom.MaintenanceInputProperty = null;
            this.mibValidFrom.MaxLength = 0;
            this.mibValidFrom.Name = "mibValidFrom";
            this.mibValidFrom.Size = new System.Drawing.Size(172, 20);
            this.mibValidFrom.TabIndex = 11;
            this.mibValidFrom.TagText = "";
            // 
            // mibLookUpNote
            // 
            this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
            this.mibLookUpNote.InputText = "";
            this.mibLookUpNote.Location = new System.Drawing.Point(120, 148);
            this.mibLookUpNote.MaintenanceInputProperty = null;
            this.mibLookUpNote.MaxLength = 0;
            this.mibLookUpNote.Name = "mibLookUpNote";
            this.mibLookUpNote.Size = new System.Drawing.Size(172, 20);
            this.mibLookUpNote.TabIndex = 9;
            this.mibLookUpNote.TagText = "";
            // 
            // mibDefaultDescription
            // 
            this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibDefaultDescription.InputText = "";
            this.mibDefaultDescription.Location = new System.Drawing.Point(120, 122);
            this.mibDefaultDescription.MaintenanceInputProperty = null;
            this.mibDefaultDescription.MaxLength = 0;
            this.mibDefaultDescription.Name = "mibDefaultDescription";
            this.mibDefaultDescription.Size = new System.Drawing.Size(172, 20);
            this.mibDefaultDescription.TabIndex = 7;
            this.mibDefaultDescription.TagText = "";
            // 
            // mibUserDescription
            // 
            this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDescription.InputText = "";
            this.mibUserDescription.Location = new System.Drawing.Point(120, 96);
            this.mibUserDescription.MaintenanceInputProperty = null;
            this.mibUserDescription.MaxLength = 0;
            this.mibUserDescription.Name = "mibUserDescription";
            this.mibUserDescription.Size = new System.Drawing.Size(172, 20);
            this.mibUserDescription.TabIndex = 5;
            this.mibUserDescription.TagText = "";
            // 
            // mibValidationCode
            // 
            this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidationCode.InputText = "";
            this.mibValidationCode.Location = new System.Drawing.Point(120, 70);
            this.mibValidationCode.MaintenanceInputProperty = null;
            this.mibValidationCode.MaxLength = 0;
            this.mibValidationCode.Name = "mibValidationCode";
            this.mibValidationCode.Size = new System.Drawing.Size(172, 20);
            this.mibValidationCode.TabIndex = 3;
            this.mibValidationCode.TagText = "";
            // 
            // mibUserDisplayCode
            // 
            this.mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDisplayCode.InputText = "";
            this.mibUserDisplayCode.Location = new System.Drawing.Point(120, 44);
            this.mibUserDisplayCode.MaintenanceInputProperty = null;
            this.mibUserDisplayCode.MaxLength = 0;
            this.mibUserDisplayCode.Name = "mibUserDisplayCode";
            this.mibUserDisplayCode.Size = new System.Drawing.Size(172, 20);
            this.mibUserDisplayCode.TabIndex = 1;
            this.mibUserDisplayCode.TagText = "";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(17, 204);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 12;
            this.lblValidTo.Text = "Valid To";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(17, 178);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(17, 152);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(17, 100);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(17, 126);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(17, 74);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(17, 48);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 0;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(308, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 275);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.maintenanceInterchange1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(311, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 275);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(200, 275);
            this.maintenanceInterchange1.TabIndex = 0;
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
            // MaintLookUpSCUCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpSCUCodes";
            this.Size = new System.Drawing.Size(511, 275);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
