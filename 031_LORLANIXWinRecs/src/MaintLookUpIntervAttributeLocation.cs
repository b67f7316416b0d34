/*
 * Edits one look-up record in a WinForms maintenance work area, using eight input boxes and an
 * interchange list control. The host drives it through ExecuteAction. Fill copies record values
 * from the shared IMaintenanceElements into the boxes, New and Edit unlock them, Keep writes them
 * back and saves the interchange list, and Cancel reloads. Each value is addressed by a column key
 * taken from MaintenanceWorkAreaTypeAttributes. For existing records, the validation code and
 * default description stay locked unless the user is a LORLANIX coder. Every change handler sets
 * IsUpdated, and Fill clears it.
 */
using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class MaintLookUpIntervAttributeLocation : LORLANIX.WinRecs.MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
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
        /// <summary>
        /// List control in the right-hand panel. FillInterfaceValue loads it from the record, Keep
        /// saves it through KeepInterfaceValue, and its list-changed event marks the work area as
        /// updated.
        /// </summary>
        private LORLANIX.WinRecs.MaintenanceInterchange maintenanceInterchange1;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibValidTo;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibValidFrom;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibLookUpNote;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibDefaultDescription;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibUserDescription;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibValidationCode;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibUserDisplayCode;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibInterfaceOut;
        private System.Windows.Forms.Label lblInterfaceOut;
        /// <summary>
        /// Owns both image lists, so disposing it in Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Order matters: InitializeComponent creates the boxes that Build configures, and
		/// MaintenanceElements must be set before Build reads its CoreController.
		/// </summary>
		public MaintLookUpIntervAttributeLocation(LORLANIX.WinRecs.IMaintenanceElements maintenanceElements)
		{
			this.InitializeComponent();

			this.MaintenanceElements = maintenanceElements;

			this.Build();

			// Receives the attribute map from which Fill, Keep and Print later read their column
			// keys, so it runs before any action can arrive.
			LORLANIX.WinRecs.cFetchLookUpLayout.Execute(252, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

			// All eight boxes forward focus to one handler, which passes the focused box on
			// through OnMaintenanceFieldFocus.
			this.mibUserDisplayCode.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibValidationCode.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibUserDescription.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibDefaultDescription.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibLookUpNote.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibValidFrom.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibValidTo.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibInterfaceOut.MaintenanceInputFocus += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);

			// The user code, validation code and user description boxes have their own handlers.
			// Only the user description handler does more than flag the update, so the other five
			// boxes share one handler.
			this.mibUserDisplayCode.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.mibUserDisplayCode_MaintenanceInputValueChanged);
			this.mibValidationCode.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.mibValidationCode_MaintenanceInputValueChanged);
			this.mibUserDescription.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.mibUserDescription_MaintenanceInputValueChanged);
			this.mibDefaultDescription.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibLookUpNote.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibValidFrom.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibValidTo.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibInterfaceOut.MaintenanceInputValueChanged += new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);

            this.maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(this.maintenanceInterchange1_MaintenanceMultipleListChanged);
        }

		private LORLANIX.WinRecs.IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Gives each box its data type and length limit, for example two characters for the
        /// validation code. The two date boxes get no MaxLength here and keep the designer value of
        /// 0.
        /// </summary>
        private void Build()
        {
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            this.mibUserDisplayCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new LORLANIX.WinRecs.cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibUserDisplayCode.MaxLength = 50;
            this.mibValidationCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new LORLANIX.WinRecs.cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibValidationCode.MaxLength = 2;
            this.mibUserDescription.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new LORLANIX.WinRecs.cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibUserDescription.MaxLength = 255;
            this.mibDefaultDescription.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new LORLANIX.WinRecs.cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibDefaultDescription.MaxLength = 255;
            this.mibLookUpNote.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new LORLANIX.WinRecs.cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibLookUpNote.MaxLength = 255;
            this.mibValidFrom.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new LORLANIX.WinRecs.cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            this.mibValidTo.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new LORLANIX.WinRecs.cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            this.mibInterfaceOut.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new LORLANIX.WinRecs.cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibInterfaceOut.MaxLength = 50;
        }

        /// <summary>
        /// Reloads the interchange list from the current record and leaves it disabled. New and
        /// Edit are what enable it.
        /// </summary>
        private void FillInterfaceValue()
        {
            maintenanceInterchange1.Build(this.MaintenanceElements);
            maintenanceInterchange1.EnableControl(false);
        }

        private void KeepInterfaceValue()
        {
            maintenanceInterchange1.Keep();
        }

        /// <summary>
        /// Writes the boxes back through Keep and then reports success whatever Keep returns.
        /// </summary>
        private bool Release()
        {
            this.Keep();
            return true;
        }

        private void Fill()
        {
            LORLANIX.WinRecs.cClearXceedControls.Execute(this.Controls);

            // New may have turned the validation code into a combo for non-coders. Rebuilding it
            // as a plain two-character string before assigning values restores the text box for
            // existing records.
            if (this.MaintenanceElements.RecordState != eMaintRecordState.New && !this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                this.mibValidationCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new LORLANIX.WinRecs.cMaintenanceInputProperty(eMaintenanceInputDataType.String));
                this.mibValidationCode.MaxLength = 2;
            }

            // Each attribute lookup gives the column key, and the record indexer gives that
            // column's value.
            this.mibUserDisplayCode.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            this.mibValidationCode.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            this.mibUserDescription.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            this.mibDefaultDescription.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            this.mibLookUpNote.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            this.mibValidFrom.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            this.mibValidTo.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            this.mibInterfaceOut.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

            FillInterfaceValue();

            // Boxes are editable only while the record is in Edit or New state. For any other
            // state they are loaded read-only.
            LORLANIX.WinRecs.cSetXceedControlsRecordState.Execute(this.Controls, this.MaintenanceElements.RecordState == eMaintRecordState.Edit || this.MaintenanceElements.RecordState == eMaintRecordState.New);

            // These two boxes stay locked on existing records for non-coders, even after the
            // general enable above.
            if (this.MaintenanceElements.RecordState != eMaintRecordState.New && !this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                this.mibValidationCode.EnableControl(false);
                this.mibDefaultDescription.EnableControl(false);
            }
            // Cleared last, after every assignment, so a freshly loaded record starts out marked
            // unchanged.
            this.IsUpdated = false;
        }

        /// <summary>
        /// Clears every box and opens the interchange list empty. Values are not read from the
        /// record, and IsUpdated is left as it was.
        /// </summary>
        private void New()
        {
            LORLANIX.WinRecs.cClearXceedControls.Execute(this.Controls);

            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);

            LORLANIX.WinRecs.cSetXceedControlsRecordState.Execute(this.Controls, true);

            if (!this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                // For non-coders the validation code becomes a combo drawn from the
                // ICD_IntervAttLocation list that displays the validate code. It stays a combo
                // until Fill rebuilds it as a string. Coders keep the free-text box from Build.
                this.mibValidationCode.Build(
                this.MaintenanceElements.CoreController.CoreControlDetail,
                    new LORLANIX.WinRecs.cMaintenanceInputProperty(
                        eMaintenanceInputDataType.ComboValidation,
                        eMaintenanceComboDisplay.ValidateCode,
                        40,
                        "ICD_IntervAttLocation", ""));
            }
        }

        /// <summary>
        /// Unlocks the current values in place without reloading them, then locks the same two
        /// boxes that Fill locks for non-coders.
        /// </summary>
        private void Edit()
        {
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);
            LORLANIX.WinRecs.cSetXceedControlsRecordState.Execute(this.Controls, true);

            if (!this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                this.mibValidationCode.EnableControl(false);
                this.mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Writes all eight boxes to their record columns, the mirror of Fill's reads.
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

            // The && means cDefaultInterfaceValue runs only for new records. When it returns true,
            // the interchange list is rebuilt from the record before saving, so the save includes
            // what it produced.
            if (this.MaintenanceElements.RecordState == eMaintRecordState.New && LORLANIX.WinRecs.cDefaultInterfaceValue.Execute(this.MaintenanceElements, this.mibUserDisplayCode.InputText))
            {
                maintenanceInterchange1.Build(this.MaintenanceElements);
            }

            this.KeepInterfaceValue();

            return true;
        }

        /// <summary>
        /// Discards box edits by reloading from the record values, which Keep has not yet
        /// overwritten.
        /// </summary>
        private void Cancel()
        {
            this.Fill();
        }

        /// <summary>
        /// Release, Keep and Verify return a result. Fill, New, Edit, Cancel, Print and any
        /// unlisted action fall through and return false.
        /// </summary>
        public override bool ExecuteAction(LORLANIX.WinRecs.eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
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
                    // Opens report selection for this record ID and the table named by the
                    // LookUpTableName attribute.
                    LORLANIX.WinRecs.cLaunchReportSelect.Execute(this.MaintenanceElements.CoreController, null, this.MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;

                case eMaintenanceAction.Verify:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// 0x100 is the Windows WM_KEYDOWN message. Enter moves focus to the next control as Tab
        /// would, and the message still goes on to the base handler.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 0x100 && (int)m.WParam == (int)Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            this.IsUpdated = true;
        }

        private void MaintenanceInputFocus_EventHandler(LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox maintenanceInputBox)
        {
            this.OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Shared by the description, note, date and interface-out boxes, where any edit only needs
        /// to mark the record as changed.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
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
        /// Mirrors the user description into the default description box while the record's
        /// ValidateDescription value is empty. The check reads the record, not the box, so every
        /// keystroke keeps copying until that value is non-empty. For example, typing "Left" on a
        /// record with an empty value fills both boxes with "Left".
        /// </summary>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            this.IsUpdated = true;

            if (this.MaintenanceElements["ValidateDescription"].Length == 0)
            {
                this.mibDefaultDescription.InputText = this.mibUserDescription.InputText;
            }
        }

        /// <summary>
        /// Disposing the components container also frees the image lists it owns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Builds the layout: panel1 is docked left at 308 pixels and holds labels and boxes with
		/// interleaved tab indices from 0 to 15, a 3-pixel splitter follows, and panel2 fills the
		/// rest with the interchange list. WinForms docks controls in reverse of the order they are
		/// added, so panel1, added last, claims the left edge first.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpIntervAttributeLocation));
            this.panel1 = new System.Windows.Forms.Panel();
            this.mibInterfaceOut = new MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.mibValidTo = new MaintenanceInputBox();
            this.mibValidFrom = new MaintenanceInputBox();
            this.mibLookUpNote = new MaintenanceInputBox();
            this.mibDefaultDescription = new MaintenanceInputBox();
            this.mibUserDescription = new MaintenanceInputBox();
            this.mibValidationCode = new MaintenanceInputBox();
            this.mibUserDisplayCode = new MaintenanceInputBox();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.lblLookUpNote = new System.Windows.Forms.Label();
            this.lblUserDescription = new System.Windows.Forms.Label();
            this.lblDefaultDescription = new System.Windows.Forms.Label();
            this.lblValidationCode = new System.Windows.Forms.Label();
            this.lblUserDisplayCode = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.maintenanceInterchange1 = new MaintenanceInterchange();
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
            this.panel1.Size = new System.Drawing.Size(308, 218);
            this.panel1.TabIndex = 0;
            //
            // mibInterfaceOut
            //
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(118, 184);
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
            this.lblInterfaceOut.Location = new System.Drawing.Point(18, 188);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            this.lblInterfaceOut.TabIndex = 14;
            this.lblInterfaceOut.Text = "Interface Out";
            //
            // mibValidTo
            //
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(118, 158);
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
            this.mibValidFrom.Location = new System.Drawing.Point(118, 134);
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
            this.mibLookUpNote.Location = new System.Drawing.Point(118, 110);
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
            this.mibDefaultDescription.Location = new System.Drawing.Point(118, 86);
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
            this.mibUserDescription.Location = new System.Drawing.Point(118, 62);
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
            this.mibValidationCode.Location = new System.Drawing.Point(118, 38);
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
            this.mibUserDisplayCode.Location = new System.Drawing.Point(118, 14);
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
            this.lblValidTo.Location = new System.Drawing.Point(18, 162);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 12;
            this.lblValidTo.Text = "Valid To";
            //
            // lblValidFrom
            //
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(18, 138);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            //
            // lblLookUpNote
            //
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(18, 114);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            //
            // lblUserDescription
            //
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(18, 66);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            //
            // lblDefaultDescription
            //
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(18, 90);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            //
            // lblValidationCode
            //
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(18, 42);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            //
            // lblUserDisplayCode
            //
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(18, 18);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 0;
            this.lblUserDisplayCode.Text = "User Display Code";
            //
            // splitter1
            //
            this.splitter1.Location = new System.Drawing.Point(308, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 218);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
            //
            // panel2
            //
            this.panel2.Controls.Add(this.maintenanceInterchange1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(311, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(313, 218);
            this.panel2.TabIndex = 1;
            //
            // maintenanceInterchange1
            //
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(313, 218);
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
            // MaintLookUpIntervAttributeLocation
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpIntervAttributeLocation";
            this.Size = new System.Drawing.Size(624, 218);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
		}
	}
}
