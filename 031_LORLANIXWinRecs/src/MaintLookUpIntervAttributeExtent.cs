/*
 * Edits one lookup record as a WinForms maintenance work area: eight input boxes on a left panel
 * map to record columns whose names come from the work-area attributes, and an interchange list on
 * a right panel holds interface values. The host drives it through ExecuteAction, which routes
 * Fill, New, Edit, Keep, Cancel, Release, Print and Verify to private methods. Fill copies column
 * values into the boxes and the interchange, Keep copies the boxes back and then has the
 * interchange keep its own values, and Cancel simply refills. The shared MaintenanceElements
 * object carries record state, user rights and column values between these steps, and IsUpdated
 * tracks whether anything changed since the last fill.
 */
using System.Windows.Forms;
using System.Drawing;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// has the intervention attribute extent
	/// </summary>
	public class MaintLookUpIntervAttributeExtent : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary>
		/// Owns the two image lists, so disposing it releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Panel panel1;
		private Label lblValidTo;
		private Label lblValidFrom;
		private Label lblLookUpNote;
		private Label lblUserDescription;
		private Label lblDefaultDescription;
		private Label lblValidationCode;
		private Label lblUserDisplayCode;
		private Splitter splitter1;
		private Panel panel2;
		private ImageList imglStatus;
		private ImageList imglTrigger;
		/// <summary>
		/// Right-hand list control, built from MaintenanceElements in Fill and, for new records, in
		/// Keep, and made editable or read-only separately from the input boxes.
		/// </summary>
		private MaintenanceInterchange maintenanceInterchange1;
		private MaintenanceInputBox mibValidTo;
		private MaintenanceInputBox mibValidFrom;
		private MaintenanceInputBox mibLookUpNote;
		private MaintenanceInputBox mibDefaultDescription;
		private MaintenanceInputBox mibUserDescription;
		private MaintenanceInputBox mibValidationCode;
		private MaintenanceInputBox mibUserDisplayCode;
		private MaintenanceInputBox mibInterfaceOut;
		private Label lblInterfaceOut;

		#region IMaintenanceWorkAreaType Members

		/// <summary>
		/// Order matters: the controls must exist before Build runs, and Build reads CoreController
		/// through MaintenanceElements, so the property is assigned first; handlers are attached
		/// only after Build and the layout fetch.
		/// </summary>
		public MaintLookUpIntervAttributeExtent(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();
			MaintenanceElements = maintenanceElements;
			Build();
			// Runs the layout fetch against the work-area attribute collection, which Fill, Keep
			// and Print later index by column key.
			cFetchLookUpLayout.Execute(253, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

			mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

			// User display code, validation code and user description each have their own handler;
			// only the user description one does more than set IsUpdated.
			mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
			mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
			mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
			mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);
		}

		private IMaintenanceElements MaintenanceElements { get; set; }

		/// <summary>
		/// Sets each box's data type and length cap; the designer leaves MaxLength at 0, so these
		/// are the limits in force. Validation code is capped at 2 characters, and the two date
		/// boxes get no cap.
		/// </summary>
		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDisplayCode.MaxLength = 50;
			mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibValidationCode.MaxLength = 2;
			mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDescription.MaxLength = 255;
			mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibDefaultDescription.MaxLength = 255;
			mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibLookUpNote.MaxLength = 255;

			mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibInterfaceOut.MaxLength = 50;
		}

		/// <summary>
		/// Rebuilds the interchange from the current record and leaves it read-only; New and Edit
		/// enable it again.
		/// </summary>
		private void FillInterfaceValue()
		{
			maintenanceInterchange1.Build(MaintenanceElements);
			maintenanceInterchange1.EnableControl(false);	
		}

		private void KeepInterfaceValue()
		{
			maintenanceInterchange1.Keep();
		}

		/// <summary>
		/// Saves the boxes through Keep and reports success.
		/// </summary>
		private bool Release()
		{
			Keep();
			return true;
		}

		private void Fill()
		{
			// Clears all controls before loading the record.
			cClearXceedControls.Execute(Controls);

            // For an existing record and a user who is not a coder, the validation code box is
            // rebuilt as a plain 2-character string box, replacing the combo that New installs for
            // such users.
            if (MaintenanceElements.RecordState != eMaintRecordState.New && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
                mibValidationCode.MaxLength = 2;
            }

			// Each box reads the column whose name is stored under the given attribute key; for
			// example, the value under "UserCodeColumn" names the column shown as User Display
			// Code.
			mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
			mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
			mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
			mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
			mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
			mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
			mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
			mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

			FillInterfaceValue();

			// Boxes are editable only in the Edit or New state; in any other state they are set
			// read-only.
			cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

			// Placed after the record-state pass so these two boxes stay locked whatever that pass
			// set.
			if (MaintenanceElements.RecordState != eMaintRecordState.New && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
			}

			// Reset last, once every field and the interchange are loaded, so a freshly filled
			// record starts unmodified.
			IsUpdated = false;
		}

		/// <summary>
		/// Clears the boxes and the interchange and makes all of them editable for a blank record.
		/// </summary>
		private void New()
		{
			cClearXceedControls.Execute(Controls);
			maintenanceInterchange1.Clear();
			maintenanceInterchange1.EnableControl(true);

			cSetXceedControlsRecordState.Execute(Controls, true);

			// Non-coders pick the validation code from a combo tied to "ICD_IntervAttExtent"
			// instead of typing it; coders keep the plain text box from Build.
			if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
                mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.ValidateCode, 40, "ICD_IntervAttExtent", ""));
			}
		}

		/// <summary>
		/// Unlike Fill, Edit does not reload values; it only unlocks controls, keeping validation
		/// code and default description locked for non-coders.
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
		/// Writes each box back to its column, the reverse of Fill, and always returns true.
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
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;
			
			// Only for new records: when cDefaultInterfaceValue returns true for the entered user
			// display code, the interchange is rebuilt from the record, so its Keep, which runs
			// next, works on the rebuilt values.
			if (MaintenanceElements.RecordState == eMaintRecordState.New)
			{
				if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
				{
					maintenanceInterchange1.Build(MaintenanceElements);
				}
			}
			KeepInterfaceValue();

			return true;
		}

		/// <summary>
		/// Drops unsaved edits by reloading the boxes from MaintenanceElements; this also resets
		/// IsUpdated.
		/// </summary>
		private void Cancel()
		{
			Fill();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="maintenanceAction"></param>
		/// <returns></returns>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			// Release and Keep pass on their result and Verify always returns true; Fill, New,
			// Edit, Cancel, Print and any unlisted action return false.
			switch (maintenanceAction)
			{
				case eMaintenanceAction.Release:
					return Release();

				case eMaintenanceAction.Fill:
					Fill();
					return false;

				case eMaintenanceAction.New:
					New();
					return false;

				case eMaintenanceAction.Edit:
					Edit();
					return false;

				case eMaintenanceAction.Keep:
					return Keep();

				case eMaintenanceAction.Cancel:
					Cancel();
					return false;

				// Opens report selection for this record, with the table named by the
				// "LookUpTableName" attribute.
				case eMaintenanceAction.Print:
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null,
						MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
					return false;

				case eMaintenanceAction.Verify:
					return true;
			}
			return false;
		}

		#endregion
		
		/// <summary>
		/// 256 is the Win32 key-down message; Enter then moves focus to the next control as Tab
		/// would, and the key still goes on to the base handling.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == 256 && (System.Int32)m.WParam == (System.Int32)Keys.Enter)
			{
				ProcessTabKey(true);
			}
			return base.ProcessKeyPreview(ref m);
		}

		/// <summary>
		/// Any change in the interchange list marks the record as modified.
		/// </summary>
		private void maintenanceInterchange1_MaintenanceMultipleListChanged()
		{
			IsUpdated = true;
		}

		/// <summary>
		/// Passes the focused box on to the base class's field-focus handling.
		/// </summary>
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}
		
		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			IsUpdated = true;
		}

		private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}

		private void mibValidationCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}

		/// <summary>
		/// Also copies the user description into the default description while the record's
		/// "ValidateDescription" value is empty; for example, typing "Left" with an empty stored
		/// value sets Default Description to "Left" as well.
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
		/// Disposes the component container, and with it the image lists, only on explicit
		/// disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a 308-pixel left panel with labels at x 15 and boxes at x 116, a 3-pixel
		/// splitter, and a right panel that fills the rest with the interchange; both image lists
		/// load from the resources.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpIntervAttributeExtent));
			panel1 = new Panel();
			mibInterfaceOut = new MaintenanceInputBox();
			lblInterfaceOut = new Label();
			mibValidTo = new MaintenanceInputBox();
			mibValidFrom = new MaintenanceInputBox();
			mibLookUpNote = new MaintenanceInputBox();
			mibDefaultDescription = new MaintenanceInputBox();
			mibUserDescription = new MaintenanceInputBox();
			mibValidationCode = new MaintenanceInputBox();
			mibUserDisplayCode = new MaintenanceInputBox();
			lblValidTo = new Label();
			lblValidFrom = new Label();
			lblLookUpNote = new Label();
			lblUserDescription = new Label();
			lblDefaultDescription = new Label();
			lblValidationCode = new Label();
			lblUserDisplayCode = new Label();
			splitter1 = new Splitter();
			panel2 = new Panel();
			maintenanceInterchange1 = new MaintenanceInterchange();
			imglStatus = new ImageList(components);
			imglTrigger = new ImageList(components);
			panel1.SuspendLayout();
			panel2.SuspendLayout();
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
			panel1.Controls.Add(mibDefaultDescription);
			panel1.Controls.Add(mibUserDescription);
			panel1.Controls.Add(mibValidationCode);
			panel1.Controls.Add(mibUserDisplayCode);
			panel1.Controls.Add(lblValidTo);
			panel1.Controls.Add(lblValidFrom);
			panel1.Controls.Add(lblLookUpNote);
			panel1.Controls.Add(lblUserDescription);
			panel1.Controls.Add(lblDefaultDescription);
			panel1.Controls.Add(lblValidationCode);
			panel1.Controls.Add(lblUserDisplayCode);
			panel1.Dock = DockStyle.Left;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(308, 219);
			panel1.TabIndex = 0;
			// 
			// mibInterfaceOut
			// 
			mibInterfaceOut.BackColor = SystemColors.Window;
			mibInterfaceOut.InputText = "";
			mibInterfaceOut.Location = new Point(116, 182);
			mibInterfaceOut.MaintenanceInputProperty = null;
			mibInterfaceOut.MaxLength = 0;
			mibInterfaceOut.Name = "mibInterfaceOut";
			mibInterfaceOut.Size = new Size(172, 20);
			mibInterfaceOut.TabIndex = 15;
			mibInterfaceOut.TagText = "";
			// 
			// lblInterfaceOut
			// 
			lblInterfaceOut.AutoSize = true;
			lblInterfaceOut.Location = new Point(15, 186);
			lblInterfaceOut.Name = "lblInterfaceOut";
			lblInterfaceOut.Size = new Size(69, 13);
			lblInterfaceOut.TabIndex = 14;
			lblInterfaceOut.Text = "Interface Out";
			// 
			// mibValidTo
			// 
			mibValidTo.BackColor = SystemColors.Window;
			mibValidTo.InputText = "";
			mibValidTo.Location = new Point(116, 156);
			mibValidTo.MaintenanceInputProperty = null;
			mibValidTo.MaxLength = 0;
			mibValidTo.Name = "mibValidTo";
			mibValidTo.Size = new Size(172, 20);
			mibValidTo.TabIndex = 13;
			mibValidTo.TagText = "";
			// 
			// mibValidFrom
			// 
			mibValidFrom.BackColor = SystemColors.Window;
			mibValidFrom.InputText = "";
			mibValidFrom.Location = new Point(116, 132);
			mibValidFrom.MaintenanceInputProperty = null;
			mibValidFrom.MaxLength = 0;
			mibValidFrom.Name = "mibValidFrom";
			mibValidFrom.Size = new Size(172, 20);
			mibValidFrom.TabIndex = 11;
			mibValidFrom.TagText = "";
			// 
			// mibLookUpNote
			// 
			mibLookUpNote.BackColor = SystemColors.Window;
			mibLookUpNote.InputText = "";
			mibLookUpNote.Location = new Point(116, 108);
			mibLookUpNote.MaintenanceInputProperty = null;
			mibLookUpNote.MaxLength = 0;
			mibLookUpNote.Name = "mibLookUpNote";
			mibLookUpNote.Size = new Size(172, 20);
			mibLookUpNote.TabIndex = 9;
			mibLookUpNote.TagText = "";
			// 
			// mibDefaultDescription
			// 
			mibDefaultDescription.BackColor = SystemColors.Window;
			mibDefaultDescription.InputText = "";
			mibDefaultDescription.Location = new Point(116, 84);
			mibDefaultDescription.MaintenanceInputProperty = null;
			mibDefaultDescription.MaxLength = 0;
			mibDefaultDescription.Name = "mibDefaultDescription";
			mibDefaultDescription.Size = new Size(172, 20);
			mibDefaultDescription.TabIndex = 7;
			mibDefaultDescription.TagText = "";
			// 
			// mibUserDescription
			// 
			mibUserDescription.BackColor = SystemColors.Window;
			mibUserDescription.InputText = "";
			mibUserDescription.Location = new Point(116, 60);
			mibUserDescription.MaintenanceInputProperty = null;
			mibUserDescription.MaxLength = 0;
			mibUserDescription.Name = "mibUserDescription";
			mibUserDescription.Size = new Size(172, 20);
			mibUserDescription.TabIndex = 5;
			mibUserDescription.TagText = "";
			// 
			// mibValidationCode
			// 
			mibValidationCode.BackColor = SystemColors.Window;
			mibValidationCode.InputText = "";
			mibValidationCode.Location = new Point(116, 36);
			mibValidationCode.MaintenanceInputProperty = null;
			mibValidationCode.MaxLength = 0;
			mibValidationCode.Name = "mibValidationCode";
			mibValidationCode.Size = new Size(172, 20);
			mibValidationCode.TabIndex = 3;
			mibValidationCode.TagText = "";
			// 
			// mibUserDisplayCode
			// 
			mibUserDisplayCode.BackColor = SystemColors.Window;
			mibUserDisplayCode.InputText = "";
			mibUserDisplayCode.Location = new Point(116, 12);
			mibUserDisplayCode.MaintenanceInputProperty = null;
			mibUserDisplayCode.MaxLength = 0;
			mibUserDisplayCode.Name = "mibUserDisplayCode";
			mibUserDisplayCode.Size = new Size(172, 20);
			mibUserDisplayCode.TabIndex = 1;
			mibUserDisplayCode.TagText = "";
			// 
			// lblValidTo
			// 
			lblValidTo.AutoSize = true;
			lblValidTo.Location = new Point(15, 160);
			lblValidTo.Name = "lblValidTo";
			lblValidTo.Size = new Size(46, 13);
			lblValidTo.TabIndex = 12;
			lblValidTo.Text = "Valid To";
			// 
			// lblValidFrom
			// 
			lblValidFrom.AutoSize = true;
			lblValidFrom.Location = new Point(15, 136);
			lblValidFrom.Name = "lblValidFrom";
			lblValidFrom.Size = new Size(56, 13);
			lblValidFrom.TabIndex = 10;
			lblValidFrom.Text = "Valid From";
			// 
			// lblLookUpNote
			// 
			lblLookUpNote.AutoSize = true;
			lblLookUpNote.Location = new Point(15, 112);
			lblLookUpNote.Name = "lblLookUpNote";
			lblLookUpNote.Size = new Size(74, 13);
			lblLookUpNote.TabIndex = 8;
			lblLookUpNote.Text = "Look Up Note";
			// 
			// lblUserDescription
			// 
			lblUserDescription.AutoSize = true;
			lblUserDescription.Location = new Point(15, 64);
			lblUserDescription.Name = "lblUserDescription";
			lblUserDescription.Size = new Size(85, 13);
			lblUserDescription.TabIndex = 4;
			lblUserDescription.Text = "User Description";
			// 
			// lblDefaultDescription
			// 
			lblDefaultDescription.AutoSize = true;
			lblDefaultDescription.Location = new Point(15, 88);
			lblDefaultDescription.Name = "lblDefaultDescription";
			lblDefaultDescription.Size = new Size(97, 13);
			lblDefaultDescription.TabIndex = 6;
			lblDefaultDescription.Text = "Default Description";
			// 
			// lblValidationCode
			// 
			lblValidationCode.AutoSize = true;
			lblValidationCode.Location = new Point(15, 40);
			lblValidationCode.Name = "lblValidationCode";
			lblValidationCode.Size = new Size(81, 13);
			lblValidationCode.TabIndex = 2;
			lblValidationCode.Text = "Validation Code";
			// 
			// lblUserDisplayCode
			// 
			lblUserDisplayCode.AutoSize = true;
			lblUserDisplayCode.Location = new Point(15, 16);
			lblUserDisplayCode.Name = "lblUserDisplayCode";
			lblUserDisplayCode.Size = new Size(94, 13);
			lblUserDisplayCode.TabIndex = 0;
			lblUserDisplayCode.Text = "User Display Code";
			// 
			// splitter1
			// 
			splitter1.Location = new Point(308, 0);
			splitter1.Name = "splitter1";
			splitter1.Size = new Size(3, 219);
			splitter1.TabIndex = 23;
			splitter1.TabStop = false;
			// 
			// panel2
			// 
			panel2.Controls.Add(maintenanceInterchange1);
			panel2.Dock = DockStyle.Fill;
			panel2.Location = new Point(311, 0);
			panel2.Name = "panel2";
			panel2.Size = new Size(313, 219);
			panel2.TabIndex = 1;
			// 
			// maintenanceInterchange1
			// 
			maintenanceInterchange1.Dock = DockStyle.Fill;
			maintenanceInterchange1.Location = new Point(0, 0);
			maintenanceInterchange1.Name = "maintenanceInterchange1";
			maintenanceInterchange1.Size = new Size(313, 219);
			maintenanceInterchange1.TabIndex = 0;
			// 
			// imglStatus
			// 
			imglStatus.ImageStream = (ImageListStreamer)resources.GetObject("imglStatus.ImageStream");
			imglStatus.TransparentColor = Color.Transparent;
			imglStatus.Images.SetKeyName(0, "SysRequire.bmp");
			imglStatus.Images.SetKeyName(1, "HospRequire.bmp");
			imglStatus.Images.SetKeyName(2, "CIHIError.bmp");
			imglStatus.Images.SetKeyName(3, "ProvError.bmp");
			imglStatus.Images.SetKeyName(4, "HospError.bmp");
			imglStatus.Images.SetKeyName(5, "HospWarn.bmp");
			imglStatus.Images.SetKeyName(6, "CIHISubmit.bmp");
			imglStatus.Images.SetKeyName(7, "ProvSubmit.bmp");
			// 
			// imglTrigger
			// 
			imglTrigger.ImageStream = (ImageListStreamer)resources.GetObject("imglTrigger.ImageStream");
			imglTrigger.TransparentColor = Color.Transparent;
			imglTrigger.Images.SetKeyName(0, "SqGreen.bmp");
			imglTrigger.Images.SetKeyName(1, "SqBlue.bmp");
			imglTrigger.Images.SetKeyName(2, "SqGreenBlue.bmp");
			imglTrigger.Images.SetKeyName(3, "SqRed.bmp");
			imglTrigger.Images.SetKeyName(4, "SqGreenRed.bmp");
			imglTrigger.Images.SetKeyName(5, "SqBlueRed.bmp");
			imglTrigger.Images.SetKeyName(6, "SqGreenBlueRed.bmp");
			imglTrigger.Images.SetKeyName(7, "SqYellow.bmp");
			imglTrigger.Images.SetKeyName(8, "SqGreenYellow.bmp");
			imglTrigger.Images.SetKeyName(9, "SqBlueYellow.bmp");
			imglTrigger.Images.SetKeyName(10, "SqGreenBlueYellow.bmp");
			imglTrigger.Images.SetKeyName(11, "SqRedYellow.bmp");
			imglTrigger.Images.SetKeyName(12, "SqGreenRedYellow.bmp");
			imglTrigger.Images.SetKeyName(13, "SqBlueRedYellow.bmp");
			imglTrigger.Images.SetKeyName(14, "SqGreenBlueRedYellow.bmp");
			// 
			// MaintLookUpIntervAttributeExtent
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(panel2);
			Controls.Add(splitter1);
			Controls.Add(panel1);
			Name = "MaintLookUpIntervAttributeExtent";
			Size = new Size(624, 219);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel2.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
