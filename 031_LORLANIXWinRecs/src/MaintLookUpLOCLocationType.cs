/*
 * Edits one row of a location-type lookup held in an IMaintenanceElements record, showing each
 * column in an input box beside a MaintenanceInterchange list. The host drives the form through
 * ExecuteAction, which sends Fill, New, Edit, Keep, Cancel, Release, Print and Verify to private
 * methods. Fill copies values from record columns into the boxes, and Keep writes them back, using
 * column keys read from the work-area attributes. Change handlers set IsUpdated, and some copy one
 * field into another while the stored value is empty. The constructor must run
 * InitializeComponent, assign MaintenanceElements and run Build, in that order, before any action
 * arrives.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;

using Xceed.SmartUI;

using LORLANIX.DataAccess;
using LORLANIX.ClientInterfaces;

using LORLANIX.FileCreate;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Tools;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.BatchInterchange;
using Xceed.Grid;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Maintenance work area for location type lookups.
	/// </summary>
	public class MaintLookUpLOCLocationType : MaintenanceWorkAreaUserControl,
		IMaintenanceWorkAreaType
	{
		#region Designer Generated

		private Splitter splitter1;
		private System.ComponentModel.IContainer components;
        private ImageList imglStatus;
        private ImageList imglTrigger;
        private Panel panel2;
        /// <summary>
        /// Right-hand list control that Fill rebuilds from the record, Keep stores and then
        /// disables, and New and Edit re-enable.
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
        private MaintenanceInputBox mibDays;
        private Label lblDays;
        private Xceed.Editors.WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private Label lblInterfaceOut;

		#endregion

		#region Main

		/// <summary>
        /// constructor
		/// </summary>
		/// <param name="maintenanceElements">Maintenance Elements</param>
		public MaintLookUpLOCLocationType(IMaintenanceElements maintenanceElements)
		{
			// Creates the controls first, because Build and the event wiring below use them.
			InitializeComponent();

            // Assigned before Build, which reads CoreController from it to build every input box.
            MaintenanceElements = maintenanceElements;

			Build();

			// Passes 313L and the work-area attributes collection, which Fill, Keep and Print
			// later index by keys such as UserCodeColumn and LookUpTableName.
			cFetchLookUpLayout.Execute(313L, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

			// All nine boxes send focus to one handler, which forwards the box to
			// OnMaintenanceFieldFocus.
			mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDays.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

			// Display code, validation code and user description get their own handlers, because
			// they also copy or reshape values; the other six only mark the form as updated.
			mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibDays.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            // A change in the interchange list also marks the form as updated, the same way an
            // input box change does.
            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

            wbtnProfileLinks.Click += new EventHandler(wbtnProfileLinks_Click);
        }

		#endregion

		#region Build, Fill, Keep, New etc.

        /// <summary>
        /// The record being edited, set once in the constructor and read by every action.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

		/// <summary>
        /// Build the maintenance form.
		/// </summary>
        private void Build()
        {
            // Shows only the status bar; the progress bar and message view stay hidden.
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;
            
            // Each box is built against the core control detail with its data type; MaxLength is
            // set after Build, giving 50 for codes and 255 for descriptions and notes.
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDisplayCode.MaxLength = 50;

            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidationCode.MaxLength = 50;

            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDescription.MaxLength = 255;

            mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDefaultDescription.MaxLength = 255;

            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLookUpNote.MaxLength = 255;

            // The two date boxes get no MaxLength, so they keep whatever limit Build gives them.
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibInterfaceOut.MaxLength = 50;

            // The loan-days box is the only Numeric field and the only one built with the longer
            // property constructor.
            mibDays.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric,eMaintenanceComboDisplay.UserDescription,5,"",""));
        }


        /// <summary>
        /// Fill the dependent Maintenance Interchange.
        /// </summary>
        private void FillInterfaceValue()
        {
            // Rebuilds the interchange from the current record; Fill calls this on every load.
            maintenanceInterchange1.Build(MaintenanceElements);
        }

        /// <summary>
        /// Keep the dependent Maintenance Interchange.
        /// </summary>
        private void KeepInterfaceValue()
        {
            // After storing the list, the control is disabled so it stays read-only until Edit or
            // New enables it again.
            maintenanceInterchange1.Keep();
            maintenanceInterchange1.EnableControl(false);
        }
        /// <summary>
        /// Release
        /// </summary>
        private bool Release()
        {
            // Update the dependent interface list
            Keep();
            // Release saves the inputs through Keep and reports success without checking Keep's
            // result.
            return true;
        }
		/// <summary>
        /// View.
		/// </summary>
        private void Fill()
        {
            // Clears every control first, so nothing from the previously shown record remains in a
            // box.
            cClearXceedControls.Execute(this.Controls);

            // The record column for each box is looked up by name in the work-area attributes;
            // Keep writes back through the same keys, so the two lists must stay paired.
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
            // Loan days use the fixed column name LoanDays rather than a key from the attributes.
            mibDays.InputText = MaintenanceElements["LoanDays"];
            FillInterfaceValue();
            // Boxes are editable only when the record is in Edit or New state; in any other state
            // Fill shows the record read-only.
            cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
            // On existing records, only LORLANIX coders may change the validation code and default
            // description. New records leave both open so they can be entered the first time.
            if (MaintenanceElements.RecordState != eMaintRecordState.New
                && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
             // Cleared after all loading and the interchange rebuild, so a freshly shown record
             // starts out unchanged.
             IsUpdated = false;
        }

		/// <summary>
        /// New.
		/// </summary>
        private void New()
        {
            // Empties all boxes and the interchange list, then enables everything, including
            // validation code and default description for every user.
            cClearXceedControls.Execute(this.Controls);
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);
            cSetXceedControlsRecordState.Execute(this.Controls, true);
        }

		/// <summary>
        /// Edit.
		/// </summary>
        private void Edit()
        {
            // Unlike New, this keeps the current values and enables both the interchange control
            // and its values.
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);
            cSetXceedControlsRecordState.Execute(this.Controls, true);

            // Applies the same lock as Fill: users who are not LORLANIX coders cannot edit
            // validation code or default description on an existing record.
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

		/// <summary>
        /// Keep.
		/// </summary>
        private bool Keep()
        {
            // Copies each box back into the record column that Fill read it from.
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;
            MaintenanceElements["LoanDays"] = mibDays.InputText;

            // Keep the dependent interface list
            if ((eMaintRecordState.New == MaintenanceElements.RecordState)
                && cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
            { maintenanceInterchange1.Build(MaintenanceElements); }
            // Runs for every record state, so Keep always leaves the interchange stored and
            // disabled.
            KeepInterfaceValue();

            // Keep always reports success; it does no checks of its own.
            return true;
        }

		/// <summary>
        /// Cancel.
        /// </summary>
        private void Cancel()
        {
            // Reloads the boxes from the record through Fill, which drops any typed edits that
            // Keep has not written back.
            Fill();
        }

	    /// <summary>
	    /// Executes the argument maintenance action.
        /// returns true if the action has been completed.
	    /// </summary>
	    /// <param name="maintenanceAction">maintenanceAction</param>
	    /// <returns>true if the action has been completed.</returns>
	    public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
	    {
            // Release, Keep and Verify return their own result, all true here; Fill, New, Edit,
            // Cancel, Print and any unknown action fall through and return false.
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
                    // Opens report selection for this record, passing the lookup table name from
                    // the attributes and the category LookUp.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
                default:
                    break;
            }

            return false;
	    }

        /// <summary>
        /// Process key preview.
        /// </summary>
        /// <param name="m">m</param>
        /// <returns>Value</returns>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // 256 is the Windows key-down message; Enter then moves focus to the next control in
            // tab order.
            if (m.Msg == 256)
            {
                if ((int)m.WParam == 13) // RETURN KEY
                {
                    this.ProcessTabKey(true);
                }
            }
            // Passes every message, Enter included, on to the base class after the focus move.
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// MaintenanceInputFocus_EventHandler.
        /// </summary>
        /// <param name="maintenanceInputBox">maintenanceInputBox</param>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Lets the base work area react to whichever box now has focus.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// MaintenanceInputValueChanged_EventHandler.
        /// </summary>
        /// <param name="value">value</param>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // Shared dirty flag for the six boxes that need no extra handling.
            IsUpdated = true;
        }

		/// <summary>
		/// MaintenanceInputValueChanged_EventHandler.
		/// </summary>
		/// <param name="value">value</param>
		private void mibRegionLink_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}

		/// <summary>
		/// MaintenanceInputValueChanged_EventHandler.
		/// </summary>
		/// <param name="value">value</param>
		private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
		{
            // Marks the form as updated, then copies the display code into empty targets; for
            // example, typing ABC on a record whose stored ValidateCode and InterfaceOut are empty
            // also fills both of those boxes with ABC.
            IsUpdated = true;
            // Tests the stored record value under the literal key ValidateCode, not the box, so
            // the copy keeps following the display code until that stored value is filled.
            if (MaintenanceElements["ValidateCode"].Length == 0)
            {
                mibValidationCode.InputText = mibUserDisplayCode.InputText;
            }
            // The same rule for the interface-out box, checked against the stored InterfaceOut
            // value.
            if (MaintenanceElements["InterfaceOut"].Length == 0)
            {
                mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
            }
		}

		/// <summary>
		/// MaintenanceInputValueChanged_EventHandler.
		/// </summary>
		/// <param name="value">value</param>
        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Forces the validation code to upper case as it changes, so abc becomes ABC.
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

		/// <summary>
		/// MaintenanceInputValueChanged_EventHandler.
		/// </summary>
		/// <param name="value">value</param>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Copies the user description into the default description while the stored
            // ValidateDescription value is empty, as the display code handler does for codes.
            if (MaintenanceElements["ValidateDescription"].Length == 0)
            {
                mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }

        /// <summary>
        /// Handles maintenance interchange control's MaintenanceMultipleListChanged event.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            // Any add or remove in the interchange list counts as an edit.
            IsUpdated = true;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes the designer container, which owns the two image lists, only on an explicit
            // dispose and not from a finalizer.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


		#endregion

		#region Component Designer generated code

		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpLOCLocationType));
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.imglStatus = new System.Windows.Forms.ImageList(this.components);
			this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.maintenanceInterchange1 = new MaintenanceInterchange();
			this.lblUserDisplayCode = new System.Windows.Forms.Label();
			this.lblValidationCode = new System.Windows.Forms.Label();
			this.lblDefaultDescription = new System.Windows.Forms.Label();
			this.lblUserDescription = new System.Windows.Forms.Label();
			this.lblLookUpNote = new System.Windows.Forms.Label();
			this.lblValidFrom = new System.Windows.Forms.Label();
			this.lblValidTo = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.mibInterfaceOut = new MaintenanceInputBox();
			this.lblInterfaceOut = new System.Windows.Forms.Label();
			this.wbtnProfileLinks = new Xceed.Editors.WinButton();
			this.mibDays = new MaintenanceInputBox();
			this.lblDays = new System.Windows.Forms.Label();
			this.mibValidTo = new MaintenanceInputBox();
			this.mibValidFrom = new MaintenanceInputBox();
			this.mibLookUpNote = new MaintenanceInputBox();
			this.mibDefaultDescription = new MaintenanceInputBox();
			this.mibUserDescription = new MaintenanceInputBox();
			this.mibValidationCode = new MaintenanceInputBox();
			this.mibUserDisplayCode = new MaintenanceInputBox();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(308, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 282);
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
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(311, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(227, 282);
			this.panel2.TabIndex = 1;
			// 
			// maintenanceInterchange1
			// 
			this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Right;
			this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
			this.maintenanceInterchange1.Name = "maintenanceInterchange1";
			this.maintenanceInterchange1.Size = new System.Drawing.Size(227, 282);
			this.maintenanceInterchange1.TabIndex = 0;
			// 
			// lblUserDisplayCode
			// 
			this.lblUserDisplayCode.AutoSize = true;
			this.lblUserDisplayCode.Location = new System.Drawing.Point(16, 48);
			this.lblUserDisplayCode.Name = "lblUserDisplayCode";
			this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
			this.lblUserDisplayCode.TabIndex = 0;
			this.lblUserDisplayCode.Text = "User Display Code";
			// 
			// lblValidationCode
			// 
			this.lblValidationCode.AutoSize = true;
			this.lblValidationCode.Location = new System.Drawing.Point(16, 73);
			this.lblValidationCode.Name = "lblValidationCode";
			this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
			this.lblValidationCode.TabIndex = 2;
			this.lblValidationCode.Text = "Validation Code";
			// 
			// lblDefaultDescription
			// 
			this.lblDefaultDescription.AutoSize = true;
			this.lblDefaultDescription.Location = new System.Drawing.Point(16, 123);
			this.lblDefaultDescription.Name = "lblDefaultDescription";
			this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
			this.lblDefaultDescription.TabIndex = 6;
			this.lblDefaultDescription.Text = "Default Description";
			// 
			// lblUserDescription
			// 
			this.lblUserDescription.AutoSize = true;
			this.lblUserDescription.Location = new System.Drawing.Point(16, 98);
			this.lblUserDescription.Name = "lblUserDescription";
			this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
			this.lblUserDescription.TabIndex = 4;
			this.lblUserDescription.Text = "User Description";
			// 
			// lblLookUpNote
			// 
			this.lblLookUpNote.AutoSize = true;
			this.lblLookUpNote.Location = new System.Drawing.Point(16, 148);
			this.lblLookUpNote.Name = "lblLookUpNote";
			this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
			this.lblLookUpNote.TabIndex = 8;
			this.lblLookUpNote.Text = "Look Up Note";
			// 
			// lblValidFrom
			// 
			this.lblValidFrom.AutoSize = true;
			this.lblValidFrom.Location = new System.Drawing.Point(16, 173);
			this.lblValidFrom.Name = "lblValidFrom";
			this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
			this.lblValidFrom.TabIndex = 10;
			this.lblValidFrom.Text = "Valid From";
			// 
			// lblValidTo
			// 
			this.lblValidTo.AutoSize = true;
			this.lblValidTo.Location = new System.Drawing.Point(16, 198);
			this.lblValidTo.Name = "lblValidTo";
			this.lblValidTo.Size = new System.Drawing.Size(46, 13);
			this.lblValidTo.TabIndex = 12;
			this.lblValidTo.Text = "Valid To";
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.mibInterfaceOut);
			this.panel1.Controls.Add(this.lblInterfaceOut);
			this.panel1.Controls.Add(this.wbtnProfileLinks);
			this.panel1.Controls.Add(this.mibDays);
			this.panel1.Controls.Add(this.lblDays);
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
			this.panel1.Size = new System.Drawing.Size(308, 282);
			this.panel1.TabIndex = 0;
			// 
			// mibInterfaceOut
			// 
			this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
			this.mibInterfaceOut.InputText = "";
			this.mibInterfaceOut.Location = new System.Drawing.Point(130, 246);
			this.mibInterfaceOut.MaintenanceInputProperty = null;
			this.mibInterfaceOut.MaxLength = 0;
			this.mibInterfaceOut.Name = "mibInterfaceOut";
			this.mibInterfaceOut.Size = new System.Drawing.Size(159, 20);
			this.mibInterfaceOut.TabIndex = 17;
			this.mibInterfaceOut.TagText = "";
			// 
			// lblInterfaceOut
			// 
			this.lblInterfaceOut.AutoSize = true;
			this.lblInterfaceOut.Location = new System.Drawing.Point(16, 250);
			this.lblInterfaceOut.Name = "lblInterfaceOut";
			this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
			this.lblInterfaceOut.TabIndex = 16;
			this.lblInterfaceOut.Text = "Interface Out";
			// 
			// wbtnProfileLinks
			// 
			this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
			this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.wbtnProfileLinks.Location = new System.Drawing.Point(167, 3);
			this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
			this.wbtnProfileLinks.Name = "wbtnProfileLinks";
			this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
			this.wbtnProfileLinks.TabIndex = 18;
			this.wbtnProfileLinks.Text = "Profile Links";
			this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mibDays
			// 
			this.mibDays.BackColor = System.Drawing.SystemColors.Window;
			this.mibDays.InputText = "";
			this.mibDays.Location = new System.Drawing.Point(130, 220);
			this.mibDays.MaintenanceInputProperty = null;
			this.mibDays.MaxLength = 0;
			this.mibDays.Name = "mibDays";
			this.mibDays.Size = new System.Drawing.Size(159, 20);
			this.mibDays.TabIndex = 15;
			this.mibDays.TagText = "";
			// 
			// lblDays
			// 
			this.lblDays.AutoSize = true;
			this.lblDays.Location = new System.Drawing.Point(16, 224);
			this.lblDays.Name = "lblDays";
			this.lblDays.Size = new System.Drawing.Size(58, 13);
			this.lblDays.TabIndex = 14;
			this.lblDays.Text = "Loan Days";
			// 
			// mibValidTo
			// 
			this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidTo.InputText = "";
			this.mibValidTo.Location = new System.Drawing.Point(130, 194);
			this.mibValidTo.MaintenanceInputProperty = null;
			this.mibValidTo.MaxLength = 0;
			this.mibValidTo.Name = "mibValidTo";
			this.mibValidTo.Size = new System.Drawing.Size(159, 20);
			this.mibValidTo.TabIndex = 13;
			this.mibValidTo.TagText = "";
			// 
			// mibValidFrom
			// 
			this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidFrom.InputText = "";
			this.mibValidFrom.Location = new System.Drawing.Point(130, 169);
			this.mibValidFrom.MaintenanceInputProperty = null;
			this.mibValidFrom.MaxLength = 0;
			this.mibValidFrom.Name = "mibValidFrom";
			this.mibValidFrom.Size = new System.Drawing.Size(159, 20);
			this.mibValidFrom.TabIndex = 11;
			this.mibValidFrom.TagText = "";
			// 
			// mibLookUpNote
			// 
			this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
			this.mibLookUpNote.InputText = "";
			this.mibLookUpNote.Location = new System.Drawing.Point(130, 144);
			this.mibLookUpNote.MaintenanceInputProperty = null;
			this.mibLookUpNote.MaxLength = 0;
			this.mibLookUpNote.Name = "mibLookUpNote";
			this.mibLookUpNote.Size = new System.Drawing.Size(159, 20);
			this.mibLookUpNote.TabIndex = 9;
			this.mibLookUpNote.TagText = "";
			// 
			// mibDefaultDescription
			// 
			this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
			this.mibDefaultDescription.InputText = "";
			this.mibDefaultDescription.Location = new System.Drawing.Point(130, 119);
			this.mibDefaultDescription.MaintenanceInputProperty = null;
			this.mibDefaultDescription.MaxLength = 0;
			this.mibDefaultDescription.Name = "mibDefaultDescription";
			this.mibDefaultDescription.Size = new System.Drawing.Size(159, 20);
			this.mibDefaultDescription.TabIndex = 7;
			this.mibDefaultDescription.TagText = "";
			// 
			// mibUserDescription
			// 
			this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
			this.mibUserDescription.InputText = "";
			this.mibUserDescription.Location = new System.Drawing.Point(130, 94);
			this.mibUserDescription.MaintenanceInputProperty = null;
			this.mibUserDescription.MaxLength = 0;
			this.mibUserDescription.Name = "mibUserDescription";
			this.mibUserDescription.Size = new System.Drawing.Size(159, 20);
			this.mibUserDescription.TabIndex = 5;
			this.mibUserDescription.TagText = "";
			// 
			// mibValidationCode
			// 
			this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidationCode.InputText = "";
			this.mibValidationCode.Location = new System.Drawing.Point(130, 69);
			this.mibValidationCode.MaintenanceInputProperty = null;
			this.mibValidationCode.MaxLength = 0;
			this.mibValidationCode.Name = "mibValidationCode";
			this.mibValidationCode.Size = new System.Drawing.Size(159, 20);
			this.mibValidationCode.TabIndex = 3;
			this.mibValidationCode.TagText = "";
			// 
			// mibUserDisplayCode
			// 
			this.mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
			this.mibUserDisplayCode.InputText = "";
			this.mibUserDisplayCode.Location = new System.Drawing.Point(130, 44);
			this.mibUserDisplayCode.MaintenanceInputProperty = null;
			this.mibUserDisplayCode.MaxLength = 0;
			this.mibUserDisplayCode.Name = "mibUserDisplayCode";
			this.mibUserDisplayCode.Size = new System.Drawing.Size(159, 20);
			this.mibUserDisplayCode.TabIndex = 1;
			this.mibUserDisplayCode.TagText = "";
			// 
			// MaintLookUpLOCLocationType
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Name = "MaintLookUpLOCLocationType";
			this.Size = new System.Drawing.Size(538, 282);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
        #endregion

        #region Event handlers

        /// <summary>
        /// Handles wbtnProfileLinks control's Click event.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event.</param>
        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            // Opens the profile links screen for the current record.
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }
        #endregion

    }

}
