/*
 * Provides a record-maintenance work area for a regional lookup entry. It edits user and validate
 * codes, two descriptions, a note, valid-from and valid-to dates, an interface-out value and an
 * interchange list. A host drives it through ExecuteAction. Fill and New copy values out of the
 * shared MaintenanceElements by key, Keep copies them back, Cancel reloads, Edit unlocks the form,
 * and Verify runs the date checks. Any user change sets IsUpdated. Date checks are delegated to a
 * cRegionalProfileValidate, which decides whether a message is shown or hidden.
 */
using System;
using System.Windows.Forms;
using Xceed.Grid;
using LORLANIX.Utility;
using LORLANIX.Tools;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Works on the MaintenanceElements record it is given, and the RecordState of that record
	/// controls which fields can be edited.
	/// </summary>
	public class RegionLookup : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary>
		/// Dispose releases this container only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// InitializeComponent must run first, because Build and the handler wiring below use the
		/// input boxes it creates. The cast throws if the elements' validator is not a
		/// cRegionalProfileValidate.
		/// </summary>
		public RegionLookup(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();
			MaintenanceElements = maintenanceElements;
			MaintenanceValidate = (cRegionalProfileValidate)maintenanceElements.MaintenanceValidate;
			Build();
			// All eight boxes send focus to the same handler, which raises OnMaintenanceFieldFocus
			// for the host.
			mibUserCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidateCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidateDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			// Each value-changed handler marks the form dirty, and the two date handlers also
			// re-run their date checks.
			mibUserCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserCode_MaintenanceInputValueChanged);
			mibValidateCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidateCode_MaintenanceInputValueChanged);
			mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
			mibValidateDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidateDescription_MaintenanceInputValueChanged);
			mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibLookUpNote_MaintenanceInputValueChanged);
			mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidFrom_MaintenanceInputValueChanged);
			mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidTo_MaintenanceInputValueChanged);
			mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler); 
			// A change in the interchange list counts as an edit, just as a typed value does.
			maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);
		}
		/*****************************************************************************************************/
		#region Properties
		private IMaintenanceElements MaintenanceElements { get; set; }
		/// <summary>
		/// Kept as the concrete type so the three date-check methods can be called on it.
		/// </summary>
		private cRegionalProfileValidate MaintenanceValidate { get; set; }
		/*****************************************************************************************************/
		#endregion Properties
		private void Build()
		{
			// Hides the progress bar and shows the message view and status bar, where the
			// date-check messages appear.
			VisibleProgressBar = false;
			VisibleMessageView = true;
			VisibleStatusBar = true;

			// Each box is built against the core control detail with a data type. Valid-from and
			// valid-to get Date and all the others get String.
			mibUserCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibValidateCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibValidateDescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, 
				new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, 
				new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		}
		/// <summary>
		/// Rebuilds the interchange list from the current record and leaves it read-only, until
		/// Edit enables it again.
		/// </summary>
		private void FillInterfaceValue()
		{
			maintenanceInterchange1.Build(MaintenanceElements); 
			maintenanceInterchange1.EnableControl(false);
			maintenanceInterchange1.EnableValue(false);
		}
		/// <summary>
		/// Saves the entered values through Keep, but always returns false, whatever Keep returns.
		/// </summary>
		private bool Release()
		{
			Keep();
			return false;
		}
		/// <summary>
		/// Controls are cleared first so that nothing from a previous record remains. Then every
		/// box is loaded from its record key.
		/// </summary>
		private void Fill()
		{
			cClearXceedControls.Execute(base.Controls);
			mibUserCode.InputText = MaintenanceElements["UserCode"];
			mibValidateCode.InputText = MaintenanceElements["ValidateCode"];
			mibUserDescription.InputText = MaintenanceElements["UserDescription"];
			mibValidateDescription.InputText = MaintenanceElements["ValidateDescription"];
			mibLookUpNote.InputText = MaintenanceElements["LookUpNote"];
			mibValidFrom.InputText = MaintenanceElements["ValidFrom"];
			mibValidTo.InputText = MaintenanceElements["ValidTo"];
			mibInterfaceOut.InputText = MaintenanceElements["InterfaceOut"];
			FillInterfaceValue();
			// Controls become editable only when the record is in Edit or New state, and read-only
			// otherwise.
			cSetXceedControlsRecordState.Execute(base.Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));
			// Runs after loading so that the messages match the loaded dates.
			Validation();
			// For any record that is not New, the validate code, validate description and both
			// dates stay locked, so they can only be entered when a record is created.
			if (MaintenanceElements.RecordState != eMaintRecordState.New)
			{
				mibValidateCode.EnableControl(false);
				mibValidateDescription.EnableControl(false);
				mibValidFrom.EnableControl(false);
				mibValidTo.EnableControl(false);
			}

			// Done last, so that if loading values raises the value-changed handlers, their
			// IsUpdated = true does not leave the form marked dirty.
			IsUpdated = false;
		}
		private void Edit()
		{
			maintenanceInterchange1.EnableControl(true);
			maintenanceInterchange1.EnableValue(true);
			// This enables every control, so the four locks below must come after it or those
			// fields would stay editable.
			cSetXceedControlsRecordState.Execute(base.Controls, true);
			Validation();
			mibValidateCode.EnableControl(false);
			mibValidateDescription.EnableControl(false);
			mibValidFrom.EnableControl(false);
			mibValidTo.EnableControl(false);
		}
		/// <summary>
		/// Writes every box back to its record key and always returns true.
		/// </summary>
		private bool Keep()
		{
			MaintenanceElements["UserCode"] = mibUserCode.InputText;
			MaintenanceElements["ValidateCode"] = mibValidateCode.InputText;
			MaintenanceElements["UserDescription"] = mibUserDescription.InputText;
			MaintenanceElements["ValidateDescription"] = mibValidateDescription.InputText;
			MaintenanceElements["LookUpNote"] = mibLookUpNote.InputText;
			MaintenanceElements["ValidFrom"] = mibValidFrom.InputText;
			MaintenanceElements["ValidTo"] = mibValidTo.InputText;
			MaintenanceElements["InterfaceOut"] = mibInterfaceOut.InputText;
			if (MaintenanceElements.RecordState == eMaintRecordState.New)
			{
				// Only for a new record: the default interface step gets the user code, and when
				// it returns true the interchange list is rebuilt to show the result.
				if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserCode.InputText))
				{
					maintenanceInterchange1.Build(MaintenanceElements);
				}
			}
			return true;
		}
		/// <summary>
		/// Discards unsaved edits by reloading the form from MaintenanceElements, which holds only
		/// the values last written by Keep.
		/// </summary>
		private void Cancel()
		{
			Fill();
		}
		/// <summary>
		/// Returns true when no date message is raised, and also in any record state other than
		/// Edit or New, where Validation checks nothing.
		/// </summary>
		private bool Verify()
		{
			return Validation();
		}
		/// <summary>
		/// Release, Keep and Verify return their own results. New and Fill share the same loading
		/// path. Edit, Fill, Cancel and Print, and any action not listed here, return false.
		/// </summary>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			switch (maintenanceAction)
			{
				case eMaintenanceAction.Release:
					return Release();
				case eMaintenanceAction.New:
				case eMaintenanceAction.Fill:
					Fill(); break;
				case eMaintenanceAction.Edit:
					Edit(); break;
				case eMaintenanceAction.Keep:
					return Keep();
				case eMaintenanceAction.Cancel:
					Cancel(); break;
				case eMaintenanceAction.Print:
						// Opens report selection for this record, using the lookup table name
						// taken from the work-area attributes and the "Regional" category.
						cLaunchReportSelect.Execute(MaintenanceElements.CoreController, 
							null,
							MaintenanceElements.RecordID,
							MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
							"Regional",
							null);
						break;
				case eMaintenanceAction.Verify:
					return Verify();
			}
			return false;
		}
		protected override bool ProcessKeyPreview(ref Message m)
		{
			// 256 is the Win32 WM_KEYDOWN message. Enter moves focus to the next control as Tab
			// would, and the message is still passed on to the base class.
			if (m.Msg == 256 && m.WParam.ToInt32() == (int)Keys.Enter)
			{
				ProcessTabKey(true);
			}
			return base.ProcessKeyPreview(ref m);
		}
		private void maintenanceInterchange1_MaintenanceMultipleListChanged()
		{
			IsUpdated = true;
		}
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}
		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			IsUpdated = true;
		}
		private void mibUserCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}
		private void mibValidateCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}
		private void mibUserDescription_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}
		private void mibValidateDescription_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}
		private void mibLookUpNote_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}
		/// <summary>
		/// A new from-date re-checks itself and the from/to ordering, but the to-date on its own is
		/// not re-checked here.
		/// </summary>
		private void mibValidFrom_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vCheckValidFromDate();
			vCheckBeforeValidToDate();
		}
		/// <summary>
		/// The to-date change mirrors the from-date handler: it checks the to-date and then the
		/// ordering.
		/// </summary>
		private void mibValidTo_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vCheckValidToDate();
			vCheckBeforeValidToDate();
		}
		/// <summary>
		/// Performs all relevant message box validation required for a record being edited.
		/// </summary>
		private bool Validation()
		{
			// All three checks run without stopping at the first failure, so every failing date
			// shows its message. For example, an invalid from-date together with a bad ordering
			// produces two messages and a false result.
			bool createNewMessage = false;
			// Dates are only checked for a record in Edit or New state. In every other state this
			// returns true without checking.
			if (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New)
			{
				if (!vCheckValidFromDate()) createNewMessage = true;
				if (!vCheckValidToDate()) createNewMessage = true;
				if (!vCheckBeforeValidToDate()) createNewMessage = true;
			}
			return !createNewMessage;
		}
		private bool vCheckValidFromDate()
		{
			// Each check follows the same pattern. A message is shown and false returned on
			// failure. Otherwise the message with that number is hidden, clearing a message left
			// by an earlier failure.
			cMaintenanceMessage returnValue = MaintenanceValidate.vCheckValidFromDate("mibValidFrom", mibValidFrom.InputText);
			if (returnValue.ShowMessage)
			{
				OnMaintenanceMessageShow(returnValue);
				return false;
			}
			OnMaintenanceMessageHide(returnValue.MessageNumber);
			return true;
		}
		private bool vCheckValidToDate()
		{
			cMaintenanceMessage returnValue = MaintenanceValidate.vCheckValidToDate("mibValidTo", mibValidTo.InputText);
			if (returnValue.ShowMessage)
			{
				OnMaintenanceMessageShow(returnValue);
				return false;
			}
			OnMaintenanceMessageHide(returnValue.MessageNumber);
			return true;
		}
		private bool vCheckBeforeValidToDate()
		{
			// The ordering check compares both date texts but reports against the "mibValidFrom"
			// field name, so its message is tied to the from-date box.
			cMaintenanceMessage returnValue = MaintenanceValidate.vCheckBeforeValidToDate("mibValidFrom", mibValidFrom.InputText, mibValidTo.InputText);
			if (returnValue.ShowMessage)
			{
				OnMaintenanceMessageShow(returnValue);
				return false;
			}
			OnMaintenanceMessageHide(returnValue.MessageNumber);
			return true;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true, and the base Dispose is
			// called in every case.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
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
            panel1 = new Panel();
            mibInterfaceOut = new MaintenanceInputBox();
            lblInterfaceOut = new Label();
            mibValidTo = new MaintenanceInputBox();
            mibValidFrom = new MaintenanceInputBox();
            mibLookUpNote = new MaintenanceInputBox();
            mibValidateDescription = new MaintenanceInputBox();
            mibUserDescription = new MaintenanceInputBox();
            mibValidateCode = new MaintenanceInputBox();
            mibUserCode = new MaintenanceInputBox();
            lblValidTo = new Label();
            lblValidFrom = new Label();
            lblLookUpNote = new Label();
            lblValidateDescription = new Label();
            lblUserDescription = new Label();
            lblValidateCode = new Label();
            lblUserCode = new Label();
            maintenanceInterchange1 = new MaintenanceInterchange();
            splitter1 = new Splitter();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.Controls.Add(mibInterfaceOut);
            panel1.Controls.Add(lblInterfaceOut);
            panel1.Controls.Add(mibValidTo);
            panel1.Controls.Add(mibValidFrom);
            panel1.Controls.Add(mibLookUpNote);
            panel1.Controls.Add(mibValidateDescription);
            panel1.Controls.Add(mibUserDescription);
            panel1.Controls.Add(mibValidateCode);
            panel1.Controls.Add(mibUserCode);
            panel1.Controls.Add(lblValidTo);
            panel1.Controls.Add(lblValidFrom);
            panel1.Controls.Add(lblLookUpNote);
            panel1.Controls.Add(lblValidateDescription);
            panel1.Controls.Add(lblUserDescription);
            panel1.Controls.Add(lblValidateCode);
            panel1.Controls.Add(lblUserCode);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(450, 355);
            panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            mibInterfaceOut.InputText = "";
            mibInterfaceOut.Location = new System.Drawing.Point(172, 288);
            mibInterfaceOut.MaintenanceInputProperty = null;
            mibInterfaceOut.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibInterfaceOut.MaxLength = 0;
            mibInterfaceOut.Name = "mibInterfaceOut";
            mibInterfaceOut.Size = new System.Drawing.Size(258, 31);
            mibInterfaceOut.TabIndex = 15;
            mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            lblInterfaceOut.AutoSize = true;
            lblInterfaceOut.Location = new System.Drawing.Point(12, 294);
            lblInterfaceOut.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblInterfaceOut.Name = "lblInterfaceOut";
            lblInterfaceOut.Size = new System.Drawing.Size(103, 20);
            lblInterfaceOut.TabIndex = 14;
            lblInterfaceOut.Text = "Interface Out";
            // 
            // mibValidTo
            // 
            mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            mibValidTo.InputText = "";
            mibValidTo.Location = new System.Drawing.Point(172, 248);
            mibValidTo.MaintenanceInputProperty = null;
            mibValidTo.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibValidTo.MaxLength = 0;
            mibValidTo.Name = "mibValidTo";
            mibValidTo.Size = new System.Drawing.Size(258, 31);
            mibValidTo.TabIndex = 13;
            mibValidTo.TagText = "";
            // 
            // mibValidFrom
            // 
            mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            mibValidFrom.InputText = "";
            mibValidFrom.Location = new System.Drawing.Point(172, 208);
            mibValidFrom.MaintenanceInputProperty = null;
            mibValidFrom.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibValidFrom.MaxLength = 0;
            mibValidFrom.Name = "mibValidFrom";
            mibValidFrom.Size = new System.Drawing.Size(258, 31);
            mibValidFrom.TabIndex = 11;
            mibValidFrom.TagText = "";
            // 
            // mibLookUpNote
            // 
            mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
            mibLookUpNote.InputText = "";
            mibLookUpNote.Location = new System.Drawing.Point(172, 168);
            mibLookUpNote.MaintenanceInputProperty = null;
            mibLookUpNote.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibLookUpNote.MaxLength = 0;
            mibLookUpNote.Name = "mibLookUpNote";
            mibLookUpNote.Size = new System.Drawing.Size(258, 31);
            mibLookUpNote.TabIndex = 9;
            mibLookUpNote.TagText = "";
            // 
            // mibValidateDescription
            // 
            mibValidateDescription.BackColor = System.Drawing.SystemColors.Window;
            mibValidateDescription.InputText = "";
            mibValidateDescription.Location = new System.Drawing.Point(172, 128);
            mibValidateDescription.MaintenanceInputProperty = null;
            mibValidateDescription.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibValidateDescription.MaxLength = 0;
            mibValidateDescription.Name = "mibValidateDescription";
            mibValidateDescription.Size = new System.Drawing.Size(258, 31);
            mibValidateDescription.TabIndex = 7;
            mibValidateDescription.TagText = "";
            // 
            // mibUserDescription
            // 
            mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
            mibUserDescription.InputText = "";
            mibUserDescription.Location = new System.Drawing.Point(172, 88);
            mibUserDescription.MaintenanceInputProperty = null;
            mibUserDescription.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibUserDescription.MaxLength = 0;
            mibUserDescription.Name = "mibUserDescription";
            mibUserDescription.Size = new System.Drawing.Size(258, 31);
            mibUserDescription.TabIndex = 5;
            mibUserDescription.TagText = "";
            // 
            // mibValidateCode
            // 
            mibValidateCode.BackColor = System.Drawing.SystemColors.Window;
            mibValidateCode.InputText = "";
            mibValidateCode.Location = new System.Drawing.Point(172, 49);
            mibValidateCode.MaintenanceInputProperty = null;
            mibValidateCode.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibValidateCode.MaxLength = 0;
            mibValidateCode.Name = "mibValidateCode";
            mibValidateCode.Size = new System.Drawing.Size(258, 31);
            mibValidateCode.TabIndex = 3;
            mibValidateCode.TagText = "";
            // 
            // mibUserCode
            // 
            mibUserCode.BackColor = System.Drawing.SystemColors.Window;
            mibUserCode.InputText = "";
            mibUserCode.Location = new System.Drawing.Point(172, 9);
            mibUserCode.MaintenanceInputProperty = null;
            mibUserCode.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibUserCode.MaxLength = 0;
            mibUserCode.Name = "mibUserCode";
            mibUserCode.Size = new System.Drawing.Size(258, 31);
            mibUserCode.TabIndex = 1;
            mibUserCode.TagText = "";
            // 
            // lblValidTo
            // 
            lblValidTo.AutoSize = true;
            lblValidTo.Location = new System.Drawing.Point(12, 254);
            lblValidTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblValidTo.Name = "lblValidTo";
            lblValidTo.Size = new System.Drawing.Size(62, 20);
            lblValidTo.TabIndex = 12;
            lblValidTo.Text = "Valid to";
            // 
            // lblValidFrom
            // 
            lblValidFrom.AutoSize = true;
            lblValidFrom.Location = new System.Drawing.Point(12, 214);
            lblValidFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblValidFrom.Name = "lblValidFrom";
            lblValidFrom.Size = new System.Drawing.Size(89, 20);
            lblValidFrom.TabIndex = 10;
            lblValidFrom.Text = "Valid From ";
            // 
            // lblLookUpNote
            // 
            lblLookUpNote.AutoSize = true;
            lblLookUpNote.Location = new System.Drawing.Point(12, 174);
            lblLookUpNote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblLookUpNote.Name = "lblLookUpNote";
            lblLookUpNote.Size = new System.Drawing.Size(111, 20);
            lblLookUpNote.TabIndex = 8;
            lblLookUpNote.Text = "Look Up Note ";
            // 
            // lblValidateDescription
            // 
            lblValidateDescription.AutoSize = true;
            lblValidateDescription.Location = new System.Drawing.Point(12, 134);
            lblValidateDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblValidateDescription.Name = "lblValidateDescription";
            lblValidateDescription.Size = new System.Drawing.Size(151, 20);
            lblValidateDescription.TabIndex = 6;
            lblValidateDescription.Text = "Validate Description";
            // 
            // lblUserDescription
            // 
            lblUserDescription.AutoSize = true;
            lblUserDescription.Location = new System.Drawing.Point(12, 94);
            lblUserDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblUserDescription.Name = "lblUserDescription";
            lblUserDescription.Size = new System.Drawing.Size(127, 20);
            lblUserDescription.TabIndex = 4;
            lblUserDescription.Text = "User Description";
            // 
            // lblValidateCode
            // 
            lblValidateCode.AutoSize = true;
            lblValidateCode.Location = new System.Drawing.Point(12, 55);
            lblValidateCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblValidateCode.Name = "lblValidateCode";
            lblValidateCode.Size = new System.Drawing.Size(109, 20);
            lblValidateCode.TabIndex = 2;
            lblValidateCode.Text = "Validate Code";
            // 
            // lblUserCode
            // 
            lblUserCode.AutoSize = true;
            lblUserCode.Location = new System.Drawing.Point(12, 15);
            lblUserCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblUserCode.Name = "lblUserCode";
            lblUserCode.Size = new System.Drawing.Size(85, 20);
            lblUserCode.TabIndex = 0;
            lblUserCode.Text = "User Code";
            // 
            // maintenanceInterchange1
            // 
            maintenanceInterchange1.Dock = DockStyle.Right;
            maintenanceInterchange1.Location = new System.Drawing.Point(454, 0);
            maintenanceInterchange1.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            maintenanceInterchange1.Name = "maintenanceInterchange1";
            maintenanceInterchange1.Size = new System.Drawing.Size(458, 355);
            maintenanceInterchange1.TabIndex = 1;
            // 
            // splitter1
            // 
            splitter1.Location = new System.Drawing.Point(450, 0);
            splitter1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(4, 355);
            splitter1.TabIndex = 27;
            splitter1.TabStop = false;
            // 
            // RegionLookup
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(maintenanceInterchange1);
            Controls.Add(splitter1);
            Controls.Add(panel1);
            Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            Name = "RegionLookup";
            Size = new System.Drawing.Size(912, 355);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// The fields for the designer layout: input boxes and labels sit in a left-docked
        /// scrolling panel, and the interchange list is docked right with a splitter between them.
        /// </summary>
        Panel panel1;
        MaintenanceInputBox mibValidTo;
		MaintenanceInputBox mibValidFrom;
		MaintenanceInputBox mibLookUpNote;
		MaintenanceInputBox mibValidateDescription;
		MaintenanceInputBox mibUserDescription;
		MaintenanceInputBox mibValidateCode;
		MaintenanceInputBox mibUserCode;
		Label lblValidTo;
		Label lblValidFrom;
		Label lblLookUpNote;
		Label lblValidateDescription;
		Label lblUserDescription;
		Label lblValidateCode;
		Label lblUserCode;
		MaintenanceInterchange maintenanceInterchange1;
		Splitter splitter1;
		MaintenanceInputBox mibInterfaceOut;
		Label lblInterfaceOut;
		#endregion
	}
}
