/*
 * Edits one lookup record in a WinForms maintenance work area, using eight MaintenanceInputBox
 * fields on the left and a MaintenanceInterchange panel on the right. The host drives it through
 * ExecuteAction, which sends each action to Fill, New, Edit, Keep, Release, Cancel or the print
 * and verify steps. Fill copies record values from MaintenanceElements into the boxes, and Keep
 * writes them back. Both look up the column name for each box by key in
 * MaintenanceWorkAreaTypeAttributes, so the two methods must use the same keys. Change events set
 * IsUpdated, and Fill clears it. Users who are not LORLANIX coders cannot change the validation
 * code and default description on existing records, and on new records they pick the validation
 * code from a combo lookup.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using Microsoft.Data.SqlClient;
using Xceed.Editors;

using LORLANIX.DataAccess;
using LORLANIX.WinRecs;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Maintenance work area user control for Look Up Tables
	/// </summary>
    public class MaintLookUpDiagnosisVALREFEN : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// Owns the two image lists created in InitializeComponent and is disposed in Dispose.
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

        /// <summary>
        /// Right-hand panel of interface values for the record. FillInterfaceValue and Keep rebuild
        /// it from MaintenanceElements, and any change to its list marks the record as updated.
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidationCode;
        private MaintenanceInputBox mibUserDisplayCode;

        private Xceed.Editors.WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private System.Windows.Forms.Label lblInterfaceOut;

        /// <summary>
        /// Initializes a new instance of MaintLookUpDiagnosisVALREFEN
        /// </summary>
        /// <param name="maintenanceElements">IMaintenanceElements</param>
        public MaintLookUpDiagnosisVALREFEN(IMaintenanceElements maintenanceElements)
		{
			// The steps run in a fixed order. The controls must exist before Build configures
			// them, and MaintenanceElements must be set before Build because Build reads
			// CoreController from it.
			InitializeComponent();

			MaintenanceElements = maintenanceElements;

			Build();

            // Receives the same attribute collection that Fill, Keep and Print later index by key,
            // such as "UserCodeColumn" and "LookUpTableName".
            cFetchLookUpLayout.Execute(214, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            // Each of the eight boxes forwards focus to OnMaintenanceFieldFocus through one shared
            // handler.
            this.mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);

            // The first three boxes have their own change handlers and the other five share the
            // generic one. Every handler sets IsUpdated, and the user description handler also
            // mirrors its text into the default description.
            this.mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibUserDisplayCode_MaintenanceInputValueChanged);
            this.mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibValidationCode_MaintenanceInputValueChanged);
            this.mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibUserDescription_MaintenanceInputValueChanged);
            this.mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);

            this.maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(this.maintenanceInterchange1_MaintenanceMultipleListChanged);
            this.wbtnProfileLinks.Click += new System.EventHandler(this.wbtnProfileLinks_Click);

        }

        /// <summary>
        /// The record being maintained. Its string indexer takes a column name and reads or writes
        /// that column's value.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Gives each box its data type and length limit. The two Valid dates are built as Date
        /// inputs and get no MaxLength, and the validation code is limited to 7 characters.
        /// </summary>
        private void Build()
        {
            //include the progress and message windows
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            this.mibUserDisplayCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibUserDisplayCode.MaxLength = 50;

            this.mibValidationCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibValidationCode.MaxLength = 7;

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
        /// Rebuilds the interchange from the current record, then disables it so it stays read-only
        /// until New or Edit enables it again.
        /// </summary>
        private void FillInterfaceValue()
        {
            //build with new id
            this.maintenanceInterchange1.Build(this.MaintenanceElements);
            //disable in this context
            this.maintenanceInterchange1.EnableControl(false);
        }

        /// <summary>
        /// Passes the interchange's current values to its own Keep. Keep calls this last, after any
        /// rebuild for a new record.
        /// </summary>
        private void KeepInterfaceValue()
        {
            this.maintenanceInterchange1.Keep();
        }

        /// <summary>
        /// Saves the screen into the record, then returns true regardless of what Keep returns.
        /// </summary>
        private bool Release()
        {
            this.Keep();
            return true;
        }

        private void Fill()
        {
            // Clears every control first so that values from the previously shown record never
            // stay behind in a field this record leaves empty.
            cClearXceedControls.Execute(this.Controls);

            // New may have turned the validation code into a combo for a non-coder. For an
            // existing record it is rebuilt here as a 7-character text box before its value is
            // loaded.
            if (MaintenanceElements.RecordState != eMaintRecordState.New &&
                this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                this.mibValidationCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
                this.mibValidationCode.MaxLength = 7;
            }


            //fill in all of the controls
            this.mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            // Each value is read with the column name stored under the matching attribute key, the
            // same key Keep uses to write it back.
            this.mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            this.mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            this.mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            this.mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            this.mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            this.mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            this.mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

            // The interchange is loaded after the text fields and ends up disabled until Edit
            // runs.
            FillInterfaceValue();

            // The controls are enabled only when the record is in Edit or New state. Any other
            // state shows the record read-only.
            cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // if not new and not lorlanix coder, disable some controls
            if (MaintenanceElements.RecordState != eMaintRecordState.New &&
                this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                // This runs after the record-state pass, so the lock is the last setting these two
                // boxes get.
                this.mibValidationCode.EnableControl(false);
                this.mibDefaultDescription.EnableControl(false);
            }

            // Reset after all the assignments above, so any change events raised while loading do
            // not leave a freshly loaded record marked as changed.
            this.IsUpdated = false;
        }

        /// <summary>
        /// Prepares a blank record. The controls and the interchange are cleared before they are
        /// enabled, so nothing from the last record can be edited.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(this.Controls);
            this.maintenanceInterchange1.Clear();
            this.maintenanceInterchange1.EnableControl(true);
            cSetXceedControlsRecordState.Execute(this.Controls, true);

            if (this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                // Non-coders creating a record must pick the validation code from the
                // ICD_DiagnosisVALREFEN lookup rather than type it. Coders keep the free-text box from
                // Build().
                this.mibValidationCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.ValidateCode, 40, "ICD_DiagnosisVALREFEN", ""));
            }

        }

        /// <summary>
        /// Unlocks the current values in place without reloading them. The interchange values are
        /// made editable as well as the control itself.
        /// </summary>
        private void Edit()
        {
            this.maintenanceInterchange1.EnableControl(true) ;
            this.maintenanceInterchange1.EnableValue(true);
            cSetXceedControlsRecordState.Execute(this.Controls, true);

            // if not lorlanix coder, disable some controls
            if (this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                this.mibValidationCode.EnableControl(false);
                this.mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Writes all eight box values back into the record under the same attribute keys Fill
        /// reads.
        /// </summary>
        private bool Keep()
        {
            //update all values for the record
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = this.mibUserDisplayCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = this.mibValidationCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = this.mibUserDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = this.mibDefaultDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = this.mibLookUpNote.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = this.mibValidFrom.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = this.mibValidTo.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = this.mibInterfaceOut.InputText;


            // cDefaultInterfaceValue is called only for new records, because of the short-circuit,
            // and gets the typed user display code. When it returns true, the interchange is
            // rebuilt before KeepInterfaceValue saves it.
            if (this.MaintenanceElements.RecordState == eMaintRecordState.New &&
                cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText) == true)
            {
                //build with new id
                this.maintenanceInterchange1.Build(this.MaintenanceElements);
            }

            KeepInterfaceValue();

            // Returns true in every case, so Release and the Keep action always let the host
            // continue.
            return true;
        }

        /// <summary>
        /// Throws away unsaved edits by reloading the record through Fill, which also clears
        /// IsUpdated and applies the non-coder locks again.
        /// </summary>
        private void Cancel()
        {
            this.Fill();
        }

        /// <summary>
        /// Returns true only for Release, Keep and Verify. Fill, New, Edit, Cancel, Print and any
        /// action not listed return false.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            bool continueLoop = false;
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    continueLoop = this.Release();
                    break;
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
                    continueLoop = this.Keep();
                    break;
                case eMaintenanceAction.Cancel:
                    this.Cancel();
                    break;
                case eMaintenanceAction.Print:
                    // Opens report selection for this record, passing its RecordID, the table name
                    // from the "LookUpTableName" attribute, and the report kind "LookUp".
                    cLaunchReportSelect.Execute(this.MaintenanceElements.CoreController, null, this.MaintenanceElements.RecordID, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;
                case eMaintenanceAction.Verify:
                    //specificly don't do any verification
                    continueLoop = true;
                    break;
            }
            return continueLoop;
        }


        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Win32 WM_KEYDOWN message and 13 is the Enter key code, so pressing
            // Enter moves focus to the next control in tab order. The message still goes to the
            // base afterwards.
            if ((m.Msg == 0x100) && (((int)m.WParam) == 13))
            {
                this.ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Any change to the interchange's list marks the record as changed, just as the input
        /// boxes do.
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

        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            this.IsUpdated = true;

            // Checks the value stored in the record's "ValidateDescription" column, not the box.
            // For example, while the stored value is empty, typing "Fracture" as the user
            // description also sets the default description to "Fracture". Once the record holds a
            // value, the default description no longer follows.
            if (MaintenanceElements["ValidateDescription"].Length == 0)
            {
                this.mibDefaultDescription.InputText = this.mibUserDescription.InputText;
            }

        }

        /// <summary>
        /// Opens the profile links view for the current record.
        /// </summary>
        private void wbtnProfileLinks_Click(object sender, System.EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(this.MaintenanceElements);
        }



        /// <summary>
        /// Disposes the component container, and with it the image lists, only on an explicit
        /// dispose, then lets the base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        /// Lays out the form. A scrollable panel docked on the left holds the labels and input
        /// boxes, a 3-pixel splitter sits next to it, and the interchange fills the rest. Images
        /// come from a resource manager keyed to the MaintLookUpSCUCodes type.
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
    }
}
