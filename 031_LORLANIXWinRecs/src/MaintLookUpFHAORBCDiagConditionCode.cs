/*
 * Edits one lookup record in a maintenance work area with seven input boxes and an interchange
 * control. Each box reads and writes a column whose name is taken from the work-area type
 * attributes. The host drives the control through ExecuteAction: Fill loads the boxes from
 * MaintenanceElements, New clears them, Edit unlocks them, Keep writes them back and Cancel
 * reloads them. Change handlers set IsUpdated. Two of them also copy the user code and the user
 * description into the validation fields while the stored validation values are empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using LORLANIX.ClientInterfaces;
using LORLANIX.Utility;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	public class MaintLookUpFHAORBCDiagConditionCode : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		private System.ComponentModel.IContainer components;

		private Splitter splitter1;
		private ImageList imglStatus;
		private ImageList imglTrigger;
		private Panel panel2;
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
		private Xceed.Editors.WinButton wbtnProfileLinks;

		/// <summary>
		/// The order matters: InitializeComponent creates the boxes, MaintenanceElements must be
		/// set before Build reads its CoreController, and only then are handlers attached.
		/// </summary>
		public MaintLookUpFHAORBCDiagConditionCode(IMaintenanceElements maintenanceElements)
		{
			this.InitializeComponent();

			this.MaintenanceElements = maintenanceElements;
			this.Build();

			cFetchLookUpLayout.Execute(1013L, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

			// Every box sends focus through one handler, which forwards the box to
			// OnMaintenanceFieldFocus.
			mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);

			// Three boxes have their own handlers that mirror or reformat values; the other four
			// only mark the record as updated.
			mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibUserDisplayCode_MaintenanceInputValueChanged);
			mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibValidationCode_MaintenanceInputValueChanged);
			mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibUserDescription_MaintenanceInputValueChanged);
			mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);

			this.maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(this.maintenanceInterchange1_MaintenanceMultipleListChanged);
			this.wbtnProfileLinks.Click += new EventHandler(this.wbtnProfileLinks_Click);
		}

		private IMaintenanceElements MaintenanceElements { get; set; }

		/// <summary>
		/// Gives each box its data type from the core control detail and limits text lengths to 50
		/// or 255 characters; the two date boxes get no length limit here.
		/// </summary>
		private void Build()
		{
			this.VisibleProgressBar = false;
			this.VisibleMessageView = false;
			this.VisibleStatusBar = true;

			this.mibUserDisplayCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			this.mibUserDisplayCode.MaxLength = 50;

			this.mibValidationCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			this.mibValidationCode.MaxLength = 50;

			this.mibUserDescription.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			this.mibUserDescription.MaxLength = 255;

			this.mibDefaultDescription.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			this.mibDefaultDescription.MaxLength = 255;

			this.mibLookUpNote.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			this.mibLookUpNote.MaxLength = 255;

			this.mibValidFrom.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			this.mibValidTo.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
		}

		private void FillInterfaceValue()
		{
			this.maintenanceInterchange1.Build(this.MaintenanceElements);
		}

		/// <summary>
		/// Stores the interchange values, then disables the control, so it stays read-only until
		/// Edit or New enables it again.
		/// </summary>
		private void KeepInterfaceValue()
		{
			this.maintenanceInterchange1.Keep();
			this.maintenanceInterchange1.EnableControl(false);
		}

		/// <summary>
		/// Commits the box values to MaintenanceElements through Keep and reports success to the
		/// host unconditionally.
		/// </summary>
		private bool Release()
		{
			this.Keep();

			return true;
		}

		/// <summary>
		/// Each value is found in two steps: the attribute, such as "UserCodeColumn", gives a
		/// column name, and MaintenanceElements indexed by that name gives the text.
		/// </summary>
		private void Fill()
		{
			cClearXceedControls.Execute(this.Controls);

			this.mibUserDisplayCode.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
			this.mibValidationCode.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
			this.mibUserDescription.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
			this.mibDefaultDescription.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
			this.mibLookUpNote.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
			this.mibValidFrom.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
			this.mibValidTo.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];

			this.FillInterfaceValue();

			// The boxes are editable only when the record state is Edit or New; otherwise they are
			// shown read-only.
			cSetXceedControlsRecordState.Execute(this.Controls, ((this.MaintenanceElements.RecordState == eMaintRecordState.Edit) || (this.MaintenanceElements.RecordState == eMaintRecordState.New)));

			// On existing records, users who are not IsLORLANIXCoder cannot change the validation
			// code or the default description; new records leave both open to everyone.
			if ((this.MaintenanceElements.RecordState != eMaintRecordState.New) && (!this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder))
			{
				mibValidationCode.EnableControl(false);
				mibDefaultDescription.EnableControl(false);
			}

			// Reset after all loading, so a freshly filled record starts as unmodified.
			this.IsUpdated = false;
		}

		/// <summary>
		/// Clears every box and the interchange and makes them editable; IsUpdated is left as it
		/// was.
		/// </summary>
		private void New()
		{
			cClearXceedControls.Execute(this.Controls);

			this.maintenanceInterchange1.Clear();
			this.maintenanceInterchange1.EnableControl(true);

			cSetXceedControlsRecordState.Execute(this.Controls, true);
		}

		/// <summary>
		/// Applies the same restriction as Fill for users who are not coders, but here it holds
		/// regardless of the record state.
		/// </summary>
		private void Edit()
		{
			this.maintenanceInterchange1.EnableControl(true);
			this.maintenanceInterchange1.EnableValue(true);

			cSetXceedControlsRecordState.Execute(this.Controls, true);

			if (!this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				mibValidationCode.EnableControl(false);
				mibDefaultDescription.EnableControl(false);
			}
		}

		/// <summary>
		/// Writes each box back under its attribute-mapped column, then stores and locks the
		/// interchange.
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

			this.KeepInterfaceValue();

			// For a new record, when cDefaultInterfaceValue reports true for the user code, the
			// interchange is rebuilt so it shows the resulting values.
			if ((this.MaintenanceElements.RecordState == eMaintRecordState.New) &&
				cDefaultInterfaceValue.Execute(this.MaintenanceElements, this.mibUserDisplayCode.InputText))
			{
				this.maintenanceInterchange1.Build(this.MaintenanceElements);
			}

			return true;
		}

		/// <summary>
		/// Discards unsaved edits in the boxes by reloading them from MaintenanceElements; values
		/// already written by Keep stay.
		/// </summary>
		private void Cancel()
		{
			this.Fill();
		}

		/// <summary>
		/// Release, Keep and Verify return their own result; Fill, New, Edit, Cancel and Print fall
		/// through to false, and unknown actions also return false.
		/// </summary>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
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
					// Opens report selection for this record, passing the record id and the table
					// name from the "LookUpTableName" attribute.
					cLaunchReportSelect.Execute(this.MaintenanceElements.CoreController, null, this.MaintenanceElements.RecordID, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);

					break;

				case eMaintenanceAction.Verify:
					return true;
				default:
					return false;
			}

			return false;
		}

		/// <summary>
		/// 0x100 is the Win32 WM_KEYDOWN message and 13 is the Enter key code, so Enter moves focus
		/// to the next control as Tab would; the message still goes on to the base handler.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if ((m.Msg == 0x100) && ((int)m.WParam == 13))
			{
				ProcessTabKey(true);
			}

			return base.ProcessKeyPreview(ref m);
		}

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

		/// <summary>
		/// Copies the user display code into the validation code box only while the stored
		/// "ValidateCode" element is empty. That key is used directly, not through an attribute,
		/// and the check looks at stored data, not at the box. For example, on a record with no
		/// stored validation code, typing "abc" also fills the validation box.
		/// </summary>
		private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
		{
			this.IsUpdated = true;

			if (this.MaintenanceElements["ValidateCode"].Length == 0)
			{
				this.mibValidationCode.InputText = this.mibUserDisplayCode.InputText;
			}
		}

		/// <summary>
		/// Keeps the validation code in upper case: "abc" becomes "ABC".
		/// </summary>
		private void mibValidationCode_MaintenanceInputValueChanged(string value)
		{
			this.IsUpdated = true;
			this.mibValidationCode.InputText = this.mibValidationCode.InputText.ToUpper();
		}

		/// <summary>
		/// Mirrors the user description into the default description only while the stored
		/// "ValidateDescription" element is empty, in the same way as the code fields.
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
		/// Opens the profile links view for the current maintenance elements.
		/// </summary>
		private void wbtnProfileLinks_Click(object sender, EventArgs e)
		{
			cShowMaintenanceProfileLinks.Execute(this.MaintenanceElements);
		}
		/// <summary>
		/// Disposes the components container, which owns the two image lists, before the base
		/// disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the control: panel1 is docked left and holds the labels, boxes and Profile
		/// Links button, a splitter sits at x 308, and panel2 fills the rest with the interchange.
		/// The box tab indexes run from 5 to 17 in top-to-bottom order, so Enter and Tab step down
		/// the form.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpFHAORBCDiagConditionCode));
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
            this.splitter1.Size = new System.Drawing.Size(3, 227);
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
            this.panel2.Size = new System.Drawing.Size(227, 227);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(227, 227);
            this.maintenanceInterchange1.TabIndex = 0;
            // 
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(15, 48);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 4;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(15, 73);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 6;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(15, 123);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 10;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(15, 98);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 8;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(15, 148);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 12;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(15, 173);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 14;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(15, 198);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 16;
            this.lblValidTo.Text = "Valid To";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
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
            this.panel1.Size = new System.Drawing.Size(308, 227);
            this.panel1.TabIndex = 0;
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(127, 194);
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
            this.mibValidFrom.Location = new System.Drawing.Point(127, 169);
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
            this.mibLookUpNote.Location = new System.Drawing.Point(127, 144);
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
            this.mibDefaultDescription.Location = new System.Drawing.Point(127, 119);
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
            this.mibUserDescription.Location = new System.Drawing.Point(127, 94);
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
            this.mibValidationCode.Location = new System.Drawing.Point(127, 69);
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
            this.mibUserDisplayCode.Location = new System.Drawing.Point(127, 44);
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
            this.wbtnProfileLinks.Location = new System.Drawing.Point(164, 3);
            this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            this.wbtnProfileLinks.Name = "wbtnProfileLinks";
            this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            this.wbtnProfileLinks.TabIndex = 36;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MaintLookUpFHAORBCDiagConditionCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpFHAORBCDiagConditionCode";
            this.Size = new System.Drawing.Size(538, 227);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
}
}
