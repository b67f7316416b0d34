/*
 * Shows one lookup record for editing: a left panel of input boxes and, past a splitter, a
 * MaintenanceInterchange list on the right. The host drives the form through ExecuteAction. Fill
 * copies values from MaintenanceElements into the boxes, New and Edit unlock them, Keep writes
 * them back and Cancel reloads them. Most values are read and written under column names taken
 * from MaintenanceWorkAreaTypeAttributes, while RegionCode and Province use fixed keys. Every edit
 * sets IsUpdated, and three of the boxes also copy their text into another box while the stored
 * value for that box is still empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Implements the maintenance work-area contract, so all record handling enters through the
	/// ExecuteAction override.
	/// </summary>
	public class MaintLookUpResidenceCode : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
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
		private System.Windows.Forms.Label lblProvience;
		private Xceed.Editors.WinButton winButton1;
		private System.Windows.Forms.Label lblRegion;
		private Xceed.Editors.WinButton winButton3;
		private System.Windows.Forms.Panel panel1;
		private Xceed.Editors.WinComboBox wcboProvience;
		private Xceed.Editors.WinComboBox wcboRegion;
		private MaintenanceInputBox mibValidTo;
		private MaintenanceInputBox mibValidFrom;
		private MaintenanceInputBox mibLookUpNote;
		private MaintenanceInputBox mibDefaultDescription;
		private MaintenanceInputBox mibUserDescription;
		private MaintenanceInputBox mibValidationCode;
		private MaintenanceInputBox mibUserDisplayCode;
		private MaintenanceInputBox mibRegionCode;
		private MaintenanceInputBox mibProvince;
		private Xceed.Editors.WinButton wbtnProfileLinks;
		private MaintenanceInputBox mibInterfaceOut;
		private System.Windows.Forms.Label lblInterfaceOut;

		/// <summary>
		/// MaintenanceElements must be assigned before Build, because Build reads CoreController
		/// from it to set up every input box. All ten boxes forward focus to one handler. Only the
		/// display code, validation code and user description boxes get their own value-changed
		/// logic; the rest just mark the form as updated.
		/// </summary>
		public MaintLookUpResidenceCode(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();

			MaintenanceElements = maintenanceElements;

			Build();

			cFetchLookUpLayout.Execute(110L, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

			mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibProvince.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibRegionCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

			mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
			mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
			mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
			mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibProvince.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibRegionCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

			maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

			wbtnProfileLinks.Click += new EventHandler(wbtnProfileLinks_Click);
		}

		/// <summary>
		/// Assigned once in the constructor and read by every action afterwards.
		/// </summary>
		private IMaintenanceElements MaintenanceElements { get; set; }

		/// <summary>
		/// The designer leaves MaxLength at 0 on every box, so each limit here is set after that
		/// box's Build call. The two date boxes get no limit.
		/// </summary>
		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDisplayCode.MaxLength = 50;
			mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibValidationCode.MaxLength = 7;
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

            // Province and region are combo-validated inputs whose lists are named by the two
            // trailing strings; both show user code with description.
            mibProvince.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Maintenance", "ReportingProvince"));
			mibRegionCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Maintenance", "Region"));
		}

		private void FillInterfaceValue()
		{
			maintenanceInterchange1.Build(MaintenanceElements);
		}

		/// <summary>
		/// The interchange is saved and then disabled, so it stays read-only after a Keep until New
		/// or Edit enables it again.
		/// </summary>
		private void KeepInterfaceValue()
		{
			maintenanceInterchange1.Keep();
			maintenanceInterchange1.EnableControl(false);
		}

		/// <summary>
		/// Saves the screen into MaintenanceElements and always reports success, whatever Keep
		/// returns.
		/// </summary>
		private bool Release()
		{
			Keep();

			return true;
		}

		/// <summary>
		/// Every Xceed control is cleared first, so no value from an earlier record is left in a
		/// box that this load does not set.
		/// </summary>
		private void Fill()
		{
			cClearXceedControls.Execute(Controls);

			mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
			mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
			mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
			mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
			mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
			mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
			mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
            mibRegionCode.InputText = MaintenanceElements["RegionCode"];
			mibProvince.InputText = MaintenanceElements["Province"];

			FillInterfaceValue();

			// Inputs are editable only when the record is in the Edit or New state; otherwise the
			// loaded record is shown read-only.
			cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

			// On existing records, only LORLANIX coders may change the validation code and the
			// default description.
			if (MaintenanceElements.RecordState != eMaintRecordState.New && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				mibValidationCode.EnableControl(false);
				mibDefaultDescription.EnableControl(false);
			}

			// Cleared last, after every box and the interchange have been loaded, so the freshly
			// loaded record starts out as unchanged.
			IsUpdated = false;
		}

		/// <summary>
		/// Empties both the input boxes and the interchange and unlocks all of them for a blank
		/// record.
		/// </summary>
		private void New()
		{
			cClearXceedControls.Execute(Controls);

			maintenanceInterchange1.Clear();
			maintenanceInterchange1.EnableControl(true);

			cSetXceedControlsRecordState.Execute(Controls, true);
		}

		/// <summary>
		/// Unlike Fill, this relocks the validation code and default description for every
		/// non-coder, not just on existing records, because Edit is never used for a new record.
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
		/// Writes each box to the same column that Fill read it from, so adding a field means
		/// changing both methods.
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
            MaintenanceElements["RegionCode"] = mibRegionCode.InputText;
			MaintenanceElements["Province"] = mibProvince.InputText;

			// For a new record only, the interchange is rebuilt if cDefaultInterfaceValue returns
			// true for the display code. This runs after the columns above are written, so the
			// rebuild sees the values just entered.
			if (MaintenanceElements.RecordState == eMaintRecordState.New && cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
			{
				maintenanceInterchange1.Build(MaintenanceElements);
			}

			KeepInterfaceValue();

			return true;
		}

		/// <summary>
		/// Drops unsaved edits by reloading from MaintenanceElements, which only Keep updates.
		/// </summary>
		private void Cancel()
		{
			Fill();
		}

		/// <summary>
		/// Release and Keep return their own result and Verify always passes. Fill, New, Edit,
		/// Cancel, Print and any other action fall through and return false.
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
					// Opens report selection for this record, passing its ID and the table name
					// taken from the LookUpTableName attribute.
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
					break;
				case eMaintenanceAction.Verify:
					return true;
			}

			return false;
		}

		/// <summary>
		/// 0x0100 is the Win32 key-down message. Pressing Enter moves focus to the next control as
		/// Tab would, and the message still goes to the base class afterwards.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == 0x0100)
			{
				if ((int)m.WParam == (int)Keys.Return)
				{
					ProcessTabKey(true);
				}
			}

			return base.ProcessKeyPreview(ref m);
		}

		/// <summary>
		/// Any change to the interchange list counts as an unsaved edit.
		/// </summary>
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

		private void mibRegionLink_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}

		/// <summary>
		/// The stored values are checked, not the boxes, so copying stops once the record has a
		/// saved validation code or interface value. For example, on a new record typing "ab" puts
		/// "ab" into both other boxes, and the validation box's own handler then turns it into
		/// "AB".
		/// </summary>
		private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;

			if (MaintenanceElements["ValidateCode"].Length == 0)
			{
				mibValidationCode.InputText = mibUserDisplayCode.InputText;
			}

			if (MaintenanceElements["InterfaceOut"].Length == 0)
			{
				mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
			}
		}

		/// <summary>
		/// Rewrites the box in upper case so the validation code is always kept upper case, whether
		/// it is typed or copied in.
		/// </summary>
		private void mibValidationCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;

			mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
		}

		/// <summary>
		/// The default description follows the user description only while no default description
		/// has been stored.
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
		/// Opens the profile links for the current record's MaintenanceElements.
		/// </summary>
		private void wbtnProfileLinks_Click(object sender, System.EventArgs e)
		{
			cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
		}

		/// <summary>
		/// Disposes the designer container that owns the two image lists before the base control is
		/// disposed.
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
		/// The input panel is docked left at 308 pixels wide, then a 3-pixel splitter, then the
		/// interchange panel filling the rest of the 526 by 312 area. The TabIndex values on the
		/// boxes set the order that Enter follows through them.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpResidenceCode));
			splitter1 = new System.Windows.Forms.Splitter();
			imglStatus = new System.Windows.Forms.ImageList(components);
			imglTrigger = new System.Windows.Forms.ImageList(components);
			panel2 = new System.Windows.Forms.Panel();
			maintenanceInterchange1 = new MaintenanceInterchange();
			lblUserDisplayCode = new System.Windows.Forms.Label();
			lblValidationCode = new System.Windows.Forms.Label();
			lblDefaultDescription = new System.Windows.Forms.Label();
			lblUserDescription = new System.Windows.Forms.Label();
			lblLookUpNote = new System.Windows.Forms.Label();
			lblValidFrom = new System.Windows.Forms.Label();
			lblValidTo = new System.Windows.Forms.Label();
			lblProvience = new System.Windows.Forms.Label();
			winButton1 = new Xceed.Editors.WinButton();
			lblRegion = new System.Windows.Forms.Label();
			winButton3 = new Xceed.Editors.WinButton();
			panel1 = new System.Windows.Forms.Panel();
			mibInterfaceOut = new MaintenanceInputBox();
			lblInterfaceOut = new System.Windows.Forms.Label();
			wbtnProfileLinks = new Xceed.Editors.WinButton();
			mibRegionCode = new MaintenanceInputBox();
			mibProvince = new MaintenanceInputBox();
			mibValidTo = new MaintenanceInputBox();
			mibValidFrom = new MaintenanceInputBox();
			mibLookUpNote = new MaintenanceInputBox();
			mibDefaultDescription = new MaintenanceInputBox();
			mibUserDescription = new MaintenanceInputBox();
			mibValidationCode = new MaintenanceInputBox();
			mibUserDisplayCode = new MaintenanceInputBox();
			wcboProvience = new Xceed.Editors.WinComboBox();
			wcboRegion = new Xceed.Editors.WinComboBox();
			panel2.SuspendLayout();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(wcboProvience)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(wcboProvience.DropDownControl)).BeginInit();
			wcboProvience.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(wcboRegion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(wcboRegion.DropDownControl)).BeginInit();
			wcboRegion.SuspendLayout();
			SuspendLayout();
			// 
			// splitter1
			// 
			splitter1.Location = new System.Drawing.Point(308, 0);
			splitter1.Name = "splitter1";
			splitter1.Size = new System.Drawing.Size(3, 312);
			splitter1.TabIndex = 1;
			splitter1.TabStop = false;
			// 
			// imglStatus
			// 
			imglStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglStatus.ImageStream")));
			imglStatus.TransparentColor = System.Drawing.Color.Transparent;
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
			imglTrigger.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglTrigger.ImageStream")));
			imglTrigger.TransparentColor = System.Drawing.Color.Transparent;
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
			// panel2
			// 
			panel2.Controls.Add(maintenanceInterchange1);
			panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			panel2.Location = new System.Drawing.Point(311, 0);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(215, 312);
			panel2.TabIndex = 1;
			// 
			// maintenanceInterchange1
			// 
			maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
			maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
			maintenanceInterchange1.Name = "maintenanceInterchange1";
			maintenanceInterchange1.Size = new System.Drawing.Size(215, 312);
			maintenanceInterchange1.TabIndex = 0;
			// 
			// lblUserDisplayCode
			// 
			lblUserDisplayCode.AutoSize = true;
			lblUserDisplayCode.Location = new System.Drawing.Point(19, 48);
			lblUserDisplayCode.Name = "lblUserDisplayCode";
			lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
			lblUserDisplayCode.TabIndex = 0;
			lblUserDisplayCode.Text = "User Display Code";
			// 
			// lblValidationCode
			// 
			lblValidationCode.AutoSize = true;
			lblValidationCode.Location = new System.Drawing.Point(19, 73);
			lblValidationCode.Name = "lblValidationCode";
			lblValidationCode.Size = new System.Drawing.Size(81, 13);
			lblValidationCode.TabIndex = 2;
			lblValidationCode.Text = "Validation Code";
			// 
			// lblDefaultDescription
			// 
			lblDefaultDescription.AutoSize = true;
			lblDefaultDescription.Location = new System.Drawing.Point(19, 123);
			lblDefaultDescription.Name = "lblDefaultDescription";
			lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
			lblDefaultDescription.TabIndex = 6;
			lblDefaultDescription.Text = "Default Description";
			// 
			// lblUserDescription
			// 
			lblUserDescription.AutoSize = true;
			lblUserDescription.Location = new System.Drawing.Point(19, 98);
			lblUserDescription.Name = "lblUserDescription";
			lblUserDescription.Size = new System.Drawing.Size(85, 13);
			lblUserDescription.TabIndex = 4;
			lblUserDescription.Text = "User Description";
			// 
			// lblLookUpNote
			// 
			lblLookUpNote.AutoSize = true;
			lblLookUpNote.Location = new System.Drawing.Point(19, 148);
			lblLookUpNote.Name = "lblLookUpNote";
			lblLookUpNote.Size = new System.Drawing.Size(74, 13);
			lblLookUpNote.TabIndex = 8;
			lblLookUpNote.Text = "Look Up Note";
			// 
			// lblValidFrom
			// 
			lblValidFrom.AutoSize = true;
			lblValidFrom.Location = new System.Drawing.Point(19, 173);
			lblValidFrom.Name = "lblValidFrom";
			lblValidFrom.Size = new System.Drawing.Size(56, 13);
			lblValidFrom.TabIndex = 10;
			lblValidFrom.Text = "Valid From";
			// 
			// lblValidTo
			// 
			lblValidTo.AutoSize = true;
			lblValidTo.Location = new System.Drawing.Point(19, 198);
			lblValidTo.Name = "lblValidTo";
			lblValidTo.Size = new System.Drawing.Size(46, 13);
			lblValidTo.TabIndex = 12;
			lblValidTo.Text = "Valid To";
			// 
			// lblProvience
			// 
			lblProvience.AutoSize = true;
			lblProvience.Location = new System.Drawing.Point(19, 224);
			lblProvience.Name = "lblProvience";
			lblProvience.Size = new System.Drawing.Size(49, 13);
			lblProvience.TabIndex = 14;
			lblProvience.Text = "Province";
			// 
			// winButton1
			// 
			winButton1.BackColor = System.Drawing.SystemColors.Control;
			winButton1.CanSelect = false;
			winButton1.CausesValidation = false;
			winButton1.Dock = System.Windows.Forms.DockStyle.Right;
			winButton1.ForeColor = System.Drawing.SystemColors.ControlText;
			winButton1.Location = new System.Drawing.Point(153, 0);
			winButton1.Name = "winButton1";
			winButton1.Size = new System.Drawing.Size(17, 18);
			winButton1.TabIndex = 1;
			// 
			// lblRegion
			// 
			lblRegion.AutoSize = true;
			lblRegion.Location = new System.Drawing.Point(19, 250);
			lblRegion.Name = "lblRegion";
			lblRegion.Size = new System.Drawing.Size(41, 13);
			lblRegion.TabIndex = 16;
			lblRegion.Text = "Region";
			// 
			// winButton3
			// 
			winButton3.BackColor = System.Drawing.SystemColors.Control;
			winButton3.CanSelect = false;
			winButton3.CausesValidation = false;
			winButton3.Dock = System.Windows.Forms.DockStyle.Right;
			winButton3.ForeColor = System.Drawing.SystemColors.ControlText;
			winButton3.Location = new System.Drawing.Point(153, 0);
			winButton3.Name = "winButton3";
			winButton3.Size = new System.Drawing.Size(17, 18);
			winButton3.TabIndex = 1;
			// 
			// panel1
			// 
			panel1.AutoScroll = true;
			panel1.Controls.Add(mibInterfaceOut);
			panel1.Controls.Add(lblInterfaceOut);
			panel1.Controls.Add(wbtnProfileLinks);
			panel1.Controls.Add(mibRegionCode);
			panel1.Controls.Add(mibProvince);
			panel1.Controls.Add(mibValidTo);
			panel1.Controls.Add(mibValidFrom);
			panel1.Controls.Add(mibLookUpNote);
			panel1.Controls.Add(mibDefaultDescription);
			panel1.Controls.Add(mibUserDescription);
			panel1.Controls.Add(mibValidationCode);
			panel1.Controls.Add(mibUserDisplayCode);
			panel1.Controls.Add(lblRegion);
			panel1.Controls.Add(lblProvience);
			panel1.Controls.Add(lblValidTo);
			panel1.Controls.Add(lblValidFrom);
			panel1.Controls.Add(lblLookUpNote);
			panel1.Controls.Add(lblUserDescription);
			panel1.Controls.Add(lblDefaultDescription);
			panel1.Controls.Add(lblValidationCode);
			panel1.Controls.Add(lblUserDisplayCode);
			panel1.Dock = System.Windows.Forms.DockStyle.Left;
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(308, 312);
			panel1.TabIndex = 0;
			// 
			// mibInterfaceOut
			// 
			mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
			mibInterfaceOut.InputText = "";
			mibInterfaceOut.Location = new System.Drawing.Point(117, 272);
			mibInterfaceOut.MaintenanceInputProperty = null;
			mibInterfaceOut.MaxLength = 0;
			mibInterfaceOut.Name = "mibInterfaceOut";
			mibInterfaceOut.Size = new System.Drawing.Size(172, 20);
			mibInterfaceOut.TabIndex = 19;
			mibInterfaceOut.TagText = "";
			// 
			// lblInterfaceOut
			// 
			lblInterfaceOut.AutoSize = true;
			lblInterfaceOut.Location = new System.Drawing.Point(19, 276);
			lblInterfaceOut.Name = "lblInterfaceOut";
			lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
			lblInterfaceOut.TabIndex = 18;
			lblInterfaceOut.Text = "Interface Out";
			// 
			// wbtnProfileLinks
			// 
			wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
			wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			wbtnProfileLinks.Location = new System.Drawing.Point(167, 3);
			wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
			wbtnProfileLinks.Name = "wbtnProfileLinks";
			wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
			wbtnProfileLinks.TabIndex = 20;
			wbtnProfileLinks.Text = "Profile Links";
			wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mibRegionCode
			// 
			mibRegionCode.BackColor = System.Drawing.SystemColors.Window;
			mibRegionCode.InputText = "";
			mibRegionCode.Location = new System.Drawing.Point(117, 246);
			mibRegionCode.MaintenanceInputProperty = null;
			mibRegionCode.MaxLength = 0;
			mibRegionCode.Name = "mibRegionCode";
			mibRegionCode.Size = new System.Drawing.Size(172, 20);
			mibRegionCode.TabIndex = 17;
			mibRegionCode.TagText = "";
			// 
			// mibProvince
			// 
			mibProvince.BackColor = System.Drawing.SystemColors.Window;
			mibProvince.InputText = "";
			mibProvince.Location = new System.Drawing.Point(117, 220);
			mibProvince.MaintenanceInputProperty = null;
			mibProvince.MaxLength = 0;
			mibProvince.Name = "mibProvince";
			mibProvince.Size = new System.Drawing.Size(172, 20);
			mibProvince.TabIndex = 15;
			mibProvince.TagText = "";
			// 
			// mibValidTo
			// 
			mibValidTo.BackColor = System.Drawing.SystemColors.Window;
			mibValidTo.InputText = "";
			mibValidTo.Location = new System.Drawing.Point(117, 194);
			mibValidTo.MaintenanceInputProperty = null;
			mibValidTo.MaxLength = 0;
			mibValidTo.Name = "mibValidTo";
			mibValidTo.Size = new System.Drawing.Size(172, 20);
			mibValidTo.TabIndex = 13;
			mibValidTo.TagText = "";
			// 
			// mibValidFrom
			// 
			mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
			mibValidFrom.InputText = "";
			mibValidFrom.Location = new System.Drawing.Point(117, 169);
			mibValidFrom.MaintenanceInputProperty = null;
			mibValidFrom.MaxLength = 0;
			mibValidFrom.Name = "mibValidFrom";
			mibValidFrom.Size = new System.Drawing.Size(172, 20);
			mibValidFrom.TabIndex = 11;
			mibValidFrom.TagText = "";
			// 
			// mibLookUpNote
			// 
			mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
			mibLookUpNote.InputText = "";
			mibLookUpNote.Location = new System.Drawing.Point(117, 144);
			mibLookUpNote.MaintenanceInputProperty = null;
			mibLookUpNote.MaxLength = 0;
			mibLookUpNote.Name = "mibLookUpNote";
			mibLookUpNote.Size = new System.Drawing.Size(172, 20);
			mibLookUpNote.TabIndex = 9;
			mibLookUpNote.TagText = "";
			// 
			// mibDefaultDescription
			// 
			mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
			mibDefaultDescription.InputText = "";
			mibDefaultDescription.Location = new System.Drawing.Point(117, 119);
			mibDefaultDescription.MaintenanceInputProperty = null;
			mibDefaultDescription.MaxLength = 0;
			mibDefaultDescription.Name = "mibDefaultDescription";
			mibDefaultDescription.Size = new System.Drawing.Size(172, 20);
			mibDefaultDescription.TabIndex = 7;
			mibDefaultDescription.TagText = "";
			// 
			// mibUserDescription
			// 
			mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
			mibUserDescription.InputText = "";
			mibUserDescription.Location = new System.Drawing.Point(117, 94);
			mibUserDescription.MaintenanceInputProperty = null;
			mibUserDescription.MaxLength = 0;
			mibUserDescription.Name = "mibUserDescription";
			mibUserDescription.Size = new System.Drawing.Size(172, 20);
			mibUserDescription.TabIndex = 5;
			mibUserDescription.TagText = "";
			// 
			// mibValidationCode
			// 
			mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
			mibValidationCode.InputText = "";
			mibValidationCode.Location = new System.Drawing.Point(117, 69);
			mibValidationCode.MaintenanceInputProperty = null;
			mibValidationCode.MaxLength = 0;
			mibValidationCode.Name = "mibValidationCode";
			mibValidationCode.Size = new System.Drawing.Size(172, 20);
			mibValidationCode.TabIndex = 3;
			mibValidationCode.TagText = "";
			// 
			// mibUserDisplayCode
			// 
			mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
			mibUserDisplayCode.InputText = "";
			mibUserDisplayCode.Location = new System.Drawing.Point(117, 44);
			mibUserDisplayCode.MaintenanceInputProperty = null;
			mibUserDisplayCode.MaxLength = 0;
			mibUserDisplayCode.Name = "mibUserDisplayCode";
			mibUserDisplayCode.Size = new System.Drawing.Size(172, 20);
			mibUserDisplayCode.TabIndex = 1;
			mibUserDisplayCode.TagText = "";
			// 
			// wcboProvience
			// 
			wcboProvience.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			wcboProvience.Controls.Add(winButton1);
			wcboProvience.DropDownButton = winButton1;
			wcboProvience.DropDownControl.TabIndex = 0;
			wcboProvience.Location = new System.Drawing.Point(113, 228);
			wcboProvience.Name = "wcboProvience";
			wcboProvience.Size = new System.Drawing.Size(172, 20);
			wcboProvience.TabIndex = 18;
			wcboProvience.TextBoxArea.Name = "";
			wcboProvience.TextBoxArea.TabIndex = 0;
			// 
			// wcboRegion
			// 
			wcboRegion.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			wcboRegion.Controls.Add(winButton3);
			wcboRegion.DropDownButton = winButton3;
			wcboRegion.DropDownControl.TabIndex = 0;
			wcboRegion.Location = new System.Drawing.Point(113, 253);
			wcboRegion.Name = "wcboRegion";
			wcboRegion.Size = new System.Drawing.Size(172, 20);
			wcboRegion.TabIndex = 20;
			wcboRegion.TextBoxArea.Name = "";
			wcboRegion.TextBoxArea.TabIndex = 0;
			// 
			// MaintLookUpResidenceCode
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(panel2);
			Controls.Add(splitter1);
			Controls.Add(panel1);
			Name = "MaintLookUpResidenceCode";
			Size = new System.Drawing.Size(526, 312);
			panel2.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(wcboProvience.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(wcboProvience)).EndInit();
			wcboProvience.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(wcboRegion.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(wcboRegion)).EndInit();
			wcboRegion.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
