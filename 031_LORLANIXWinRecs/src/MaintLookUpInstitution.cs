/*
 * Lets a user view and edit one institution lookup record: input boxes on the left are loaded
 * from, and written back to, the shared MaintenanceElements record, and an interchange grid on the
 * right holds the record's interface values. The host drives the control through ExecuteAction.
 * Fill loads the record, New clears it, Edit unlocks it, Keep stores it and Cancel reloads it.
 * Column names for most fields come from MaintenanceWorkAreaTypeAttributes, which the constructor
 * fills before any of these actions can run. Value-changed handlers set the inherited IsUpdated
 * flag, and some of them copy default values into related boxes. What a user may change depends on
 * the record state and on whether the user is a LORLANIX coder.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Tools;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	public class MaintLookUpInstitution : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary>
		/// Owns the two image lists created in InitializeComponent, and Dispose releases it.
		/// </summary>
		private IContainer components;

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

		/// <summary>
		/// Holds the record's interface values; Fill and Keep rebuild it from MaintenanceElements,
		/// and Keep also pushes its edits back.
		/// </summary>
		private MaintenanceInterchange maintenanceInterchange1;

		private ImageList imglStatus;

		private ImageList imglTrigger;

		private MaintenanceInputBox mibCareType;

		private Label lblCareType;

		private MaintenanceInputBox mibHospitalType;

		private Label lblHospitalType;

		private MaintenanceInputBox mibValidTo;

		private MaintenanceInputBox mibValidFrom;

		private MaintenanceInputBox mibLookUpNote;

		private MaintenanceInputBox mibDefaultDescription;

		private MaintenanceInputBox mibUserDescription;

		private MaintenanceInputBox mibValidationCode;

		private MaintenanceInputBox mibUserDisplayCode;

		private MaintenanceInputBox mibInterfaceOut;

		private Label lblInterfaceOut;

		private MaintenanceInputBox mibInstitutionType;

		private Label lblInstitutionType;

		private Button btnProfileLinks;

		/// <summary>
		/// Both default-institution boxes are lookups into LU_Institutions, filtered by Build to
		/// rows valid on the current server date.
		/// </summary>
		private MaintenanceInputBox mibDefeaultInstToDAD;

		private Label lblDefeaultInstToDAD;

		private MaintenanceInputBox mibDefeaultInstToNACRS;

		private Label lblDefeaultInstToNACRS;

		/// <summary>
		/// The record being edited plus its context; its string indexer reads and writes a field by
		/// column name.
		/// </summary>
		private IMaintenanceElements MaintenanceElements { get; set; }

		/// <summary>
		/// The order matters: InitializeComponent must create the boxes before Build configures
		/// them, and MaintenanceElements must be set first because Build reads CoreControlDetail
		/// from it.
		/// </summary>
		public MaintLookUpInstitution(IMaintenanceElements maintenanceElements)
		{
			this.InitializeComponent();
			this.MaintenanceElements = maintenanceElements;
			this.Build();
			// Loads the layout attributes that Fill, Keep and Print use to map each box to a
			// column name.
			cFetchLookUpLayout.Execute(101L, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes);
			// All twelve boxes forward focus the same way.
			this.mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibHospitalType.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibInstitutionType.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibDefeaultInstToDAD.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			this.mibDefeaultInstToNACRS.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			// The display code, validation code and user description get their own handlers, which
			// also fill defaults; the other boxes only mark the record as changed.
			this.mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibUserDisplayCode_MaintenanceInputValueChanged);
			this.mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibValidationCode_MaintenanceInputValueChanged);
			this.mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibUserDescription_MaintenanceInputValueChanged);
			this.mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibHospitalType.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibInstitutionType.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibDefeaultInstToDAD.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.mibDefeaultInstToNACRS.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			this.maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(this.maintenanceInterchange1_MaintenanceMultipleListChanged);
			this.btnProfileLinks.Click += new EventHandler(this.btnProfileLinks_Click);
		}

		/// <summary>
		/// Gives each box its data type and, for text boxes, a length limit. MaxLength is set after
		/// the box's Build call.
		/// </summary>
		private void Build()
		{
			this.VisibleProgressBar = false;
			this.VisibleMessageView = false;
			this.VisibleStatusBar = true;
			this.mibUserDisplayCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			this.mibUserDisplayCode.MaxLength = 50;
			this.mibValidationCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			this.mibValidationCode.MaxLength = 5;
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
			this.mibHospitalType.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			this.mibHospitalType.MaxLength = 2;
			// Institution type is a combo validated against the InstitutionType entries of
			// LU_Maintenance, but Fill always disables it, so it is normally set only by the
			// validation-code handler.
			this.mibInstitutionType.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 20, "LU_Maintenance", "InstitutionType"));
			// The SQL filter (getdate() between ValidFrom and ValidTo) limits the choices to
			// institutions valid today.
			this.mibDefeaultInstToDAD.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.LookSystem, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Institutions", "", " (getdate() between ValidFrom and ValidTo) "));
			this.mibDefeaultInstToNACRS.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.LookSystem, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Institutions", "", " (getdate() between ValidFrom and ValidTo) "));
		}

		/// <summary>
		/// The grid is rebuilt from the current record and then disabled, so it stays read-only
		/// until New or Edit enables it.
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

		/// <summary>
		/// Stores the boxes into the record before the work area is left, and always reports
		/// success.
		/// </summary>
		private bool Release()
		{
			this.Keep();
			return true;
		}

		/// <summary>
		/// Resets the work area from the stored record and clears IsUpdated.
		/// </summary>
		private void Fill()
		{
			cClearXceedControls.Execute(base.Controls);
			// New turns the validation-code box into a combo for non-coders, and the same box is
			// reused across records, so it must be rebuilt here as a plain five-character string
			// box. For a new record, or for a coder, the box keeps whatever type it already has.
			if (this.MaintenanceElements.RecordState != eMaintRecordState.New && !this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				this.mibValidationCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
				this.mibValidationCode.MaxLength = 5;
			}
			// The first eight fields use column names from the layout attributes; the last four
			// use fixed column names.
			this.mibUserDisplayCode.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
			this.mibValidationCode.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
			this.mibUserDescription.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
			this.mibDefaultDescription.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
			this.mibLookUpNote.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
			this.mibValidFrom.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
			this.mibValidTo.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
			this.mibInterfaceOut.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
			this.mibHospitalType.InputText = this.MaintenanceElements["HospitalType"];
			this.mibInstitutionType.InputText = this.MaintenanceElements["InstitutionType"];
			this.mibDefeaultInstToDAD.InputText = this.MaintenanceElements["DefeaultInstToDAD"];
			this.mibDefeaultInstToNACRS.InputText = this.MaintenanceElements["DefeaultInstToNACRS"];
			this.FillInterfaceValue();
			// Boxes become editable only when the record is in Edit or New state; otherwise
			// everything is shown read-only.
			cSetXceedControlsRecordState.Execute(base.Controls, this.MaintenanceElements.RecordState == eMaintRecordState.Edit || this.MaintenanceElements.RecordState == eMaintRecordState.New);
			// Non-coders cannot change the validation code or default description of an existing
			// record.
			if (this.MaintenanceElements.RecordState != eMaintRecordState.New && !this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				this.mibValidationCode.EnableControl(false);
				this.mibDefaultDescription.EnableControl(false);
			}
			// The institution type stays locked after every load, whatever the state or user.
			this.mibInstitutionType.EnableControl(false);
			// Cleared last, so that loading the boxes above does not leave the work area marked as
			// changed if those assignments raise the value-changed handlers.
			this.IsUpdated = false;
		}

		/// <summary>
		/// Starts a blank record. The boxes and the interchange grid are emptied and unlocked, but
		/// nothing is written to MaintenanceElements until Keep.
		/// </summary>
		private void New()
		{
			cClearXceedControls.Execute(base.Controls);
			this.maintenanceInterchange1.Clear();
			this.maintenanceInterchange1.EnableControl(true);
			cSetXceedControlsRecordState.Execute(base.Controls, true);
			// A non-coder picks the validation code from LU_Institutions' validate codes instead
			// of typing one; the next Fill of an existing record turns it back into a text box.
			if (!this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				this.mibValidationCode.Build(this.MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.ValidateCode, 40, "LU_Institutions", ""));
			}
		}

		/// <summary>
		/// Unlocks the values already shown without reloading them.
		/// </summary>
		private void Edit()
		{
			this.maintenanceInterchange1.EnableControl(true);
			this.maintenanceInterchange1.EnableValue(true);
			cSetXceedControlsRecordState.Execute(base.Controls, true);
			if (!this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				this.mibValidationCode.EnableControl(false);
				this.mibDefaultDescription.EnableControl(false);
				this.mibInstitutionType.EnableControl(false);
			}
		}

		/// <summary>
		/// Copies every box back to the record using the same column mapping as Fill, then stores
		/// the grid. Always returns true.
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
			this.MaintenanceElements["HospitalType"] = this.mibHospitalType.InputText;
			this.MaintenanceElements["InstitutionType"] = this.mibInstitutionType.InputText;
			this.MaintenanceElements["DefeaultInstToDAD"] = this.mibDefeaultInstToDAD.InputText;
			this.MaintenanceElements["DefeaultInstToNACRS"] = this.mibDefeaultInstToNACRS.InputText;
			this.KeepInterfaceValue();
			// Only for a new record: cDefaultInterfaceValue is given the user display code, and
			// when it returns true the grid is rebuilt so it shows the values now in the record.
			if (this.MaintenanceElements.RecordState == eMaintRecordState.New && cDefaultInterfaceValue.Execute(this.MaintenanceElements, this.mibUserDisplayCode.InputText))
			{
				this.maintenanceInterchange1.Build(this.MaintenanceElements);
			}
			return true;
		}

		/// <summary>
		/// Drops unsaved box edits by reloading from the record; anything already stored by Keep or
		/// Release stays.
		/// </summary>
		private void Cancel()
		{
			this.Fill();
		}

		/// <summary>
		/// Release, Keep and Verify return a result; Fill, New, Edit, Cancel, Print and any
		/// unlisted action return false.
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
				// The report selector gets the record ID and the lookup table name from the layout
				// attributes.
				cLaunchReportSelect.Execute(this.MaintenanceElements.CoreController, null, this.MaintenanceElements.RecordID, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
				break;
			case eMaintenanceAction.Verify:
				return true;
			}
			return false;
		}

		protected override bool ProcessKeyPreview(ref Message m)
		{
			// 256 is the Win32 key-down message and 13 the Enter key code, so pressing Enter moves
			// focus to the next control as Tab would. The message is still passed to the base
			// class afterwards.
			if (m.Msg == 256 && (int)m.WParam == 13)
			{
				this.ProcessTabKey(true);
			}
			return base.ProcessKeyPreview(ref m);
		}

		/// <summary>
		/// Any change in the interchange grid's lists marks the record as changed.
		/// </summary>
		private void maintenanceInterchange1_MaintenanceMultipleListChanged()
		{
			this.IsUpdated = true;
		}

		private void OnRecordInformationChanged(string recordInformation)
		{
		}

		/// <summary>
		/// Passes the focused box to the inherited OnMaintenanceFieldFocus so the host can react to
		/// the focused field.
		/// </summary>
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
		/// The display code is copied into the validation-code and interface-out boxes only while
		/// the stored record's ValidateCode and InterfaceOut are empty. For example, on a new
		/// record typing "A1" fills both boxes with "A1". Once Keep has stored non-empty values,
		/// later edits no longer overwrite them.
		/// </summary>
		private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
		{
			this.IsUpdated = true;
			if (this.MaintenanceElements["ValidateCode"].Length == 0)
			{
				this.mibValidationCode.InputText = this.mibUserDisplayCode.InputText;
			}
			if (this.MaintenanceElements["InterfaceOut"].Length == 0)
			{
				this.mibInterfaceOut.InputText = this.mibUserDisplayCode.InputText;
			}
		}

		/// <summary>
		/// The validation code is forced to upper case, so "ab" becomes "AB". The upper-case code
		/// then sets institution type and hospital type, and those two boxes are overwritten on
		/// every change.
		/// </summary>
		private void mibValidationCode_MaintenanceInputValueChanged(string value)
		{
			this.IsUpdated = true;
			this.mibValidationCode.InputText = this.mibValidationCode.InputText.ToUpper();
			this.mibInstitutionType.InputText = cGetInstitutionTypeByValidateCode.Execute(this.mibValidationCode.InputText);
			this.mibHospitalType.InputText = cGetHospitalTypeByValidateCode.Execute(this.mibValidationCode.InputText);
		}

		/// <summary>
		/// Same pattern as the display code: the default description follows the user description
		/// only while the stored ValidateDescription is empty.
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
		/// Opens the profile links for the current record.
		/// </summary>
		private void btnProfileLinks_Click(object sender, EventArgs e)
		{
			cShowMaintenanceProfileLinks.Execute(this.MaintenanceElements);
		}

		/// <summary>
		/// Releases the component container, and with it the image lists, before the base control
		/// cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. panel1 is docked left and holds the labels and boxes, a splitter
		/// follows, and panel2 fills the rest with the interchange grid. Because WinForms docks the
		/// last-added control first, panel1 is added last to claim the left edge before panel2
		/// fills the remaining space.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MaintLookUpInstitution));
			this.panel1 = new Panel();
			this.mibInstitutionType = new MaintenanceInputBox();
			this.lblInstitutionType = new Label();
			this.mibInterfaceOut = new MaintenanceInputBox();
			this.lblInterfaceOut = new Label();
			this.mibCareType = new MaintenanceInputBox();
			this.mibHospitalType = new MaintenanceInputBox();
			this.mibValidTo = new MaintenanceInputBox();
			this.mibValidFrom = new MaintenanceInputBox();
			this.mibLookUpNote = new MaintenanceInputBox();
			this.mibDefaultDescription = new MaintenanceInputBox();
			this.mibUserDescription = new MaintenanceInputBox();
			this.mibValidationCode = new MaintenanceInputBox();
			this.mibUserDisplayCode = new MaintenanceInputBox();
			this.lblCareType = new Label();
			this.lblHospitalType = new Label();
			this.lblValidTo = new Label();
			this.lblValidFrom = new Label();
			this.lblLookUpNote = new Label();
			this.lblUserDescription = new Label();
			this.lblDefaultDescription = new Label();
			this.lblValidationCode = new Label();
			this.lblUserDisplayCode = new Label();
			this.splitter1 = new Splitter();
			this.panel2 = new Panel();
			this.maintenanceInterchange1 = new MaintenanceInterchange();
			this.imglStatus = new ImageList(this.components);
			this.imglTrigger = new ImageList(this.components);
			this.btnProfileLinks = new Button();
			this.mibDefeaultInstToDAD = new MaintenanceInputBox();
			this.lblDefeaultInstToDAD = new Label();
			this.mibDefeaultInstToNACRS = new MaintenanceInputBox();
			this.lblDefeaultInstToNACRS = new Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			base.SuspendLayout();
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.mibDefeaultInstToNACRS);
			this.panel1.Controls.Add(this.lblDefeaultInstToNACRS);
			this.panel1.Controls.Add(this.mibDefeaultInstToDAD);
			this.panel1.Controls.Add(this.lblDefeaultInstToDAD);
			this.panel1.Controls.Add(this.btnProfileLinks);
			this.panel1.Controls.Add(this.mibInstitutionType);
			this.panel1.Controls.Add(this.lblInstitutionType);
			this.panel1.Controls.Add(this.mibInterfaceOut);
			this.panel1.Controls.Add(this.lblInterfaceOut);
			this.panel1.Controls.Add(this.mibCareType);
			this.panel1.Controls.Add(this.mibHospitalType);
			this.panel1.Controls.Add(this.mibValidTo);
			this.panel1.Controls.Add(this.mibValidFrom);
			this.panel1.Controls.Add(this.mibLookUpNote);
			this.panel1.Controls.Add(this.mibDefaultDescription);
			this.panel1.Controls.Add(this.mibUserDescription);
			this.panel1.Controls.Add(this.mibValidationCode);
			this.panel1.Controls.Add(this.mibUserDisplayCode);
			this.panel1.Controls.Add(this.lblCareType);
			this.panel1.Controls.Add(this.lblHospitalType);
			this.panel1.Controls.Add(this.lblValidTo);
			this.panel1.Controls.Add(this.lblValidFrom);
			this.panel1.Controls.Add(this.lblLookUpNote);
			this.panel1.Controls.Add(this.lblUserDescription);
			this.panel1.Controls.Add(this.lblDefaultDescription);
			this.panel1.Controls.Add(this.lblValidationCode);
			this.panel1.Controls.Add(this.lblUserDisplayCode);
			this.panel1.Dock = DockStyle.Left;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(364, 394);
			this.panel1.TabIndex = 0;
			this.mibInstitutionType.BackColor = SystemColors.Window;
			this.mibInstitutionType.InputText = "";
			this.mibInstitutionType.Location = new Point(168, 273);
			this.mibInstitutionType.MaintenanceInputProperty = null;
			this.mibInstitutionType.MaxLength = 0;
			this.mibInstitutionType.Name = "mibInstitutionType";
			this.mibInstitutionType.Size = new Size(172, 20);
			this.mibInstitutionType.TabIndex = 19;
			this.mibInstitutionType.TagText = "";
			this.lblInstitutionType.AutoSize = true;
			this.lblInstitutionType.Location = new Point(8, 277);
			this.lblInstitutionType.Name = "lblInstitutionType";
			this.lblInstitutionType.Size = new Size(79, 13);
			this.lblInstitutionType.TabIndex = 18;
			this.lblInstitutionType.Text = "Institution Type";
			this.mibInterfaceOut.BackColor = SystemColors.Window;
			this.mibInterfaceOut.InputText = "";
			this.mibInterfaceOut.Location = new Point(168, 299);
			this.mibInterfaceOut.MaintenanceInputProperty = null;
			this.mibInterfaceOut.MaxLength = 0;
			this.mibInterfaceOut.Name = "mibInterfaceOut";
			this.mibInterfaceOut.Size = new Size(172, 20);
			this.mibInterfaceOut.TabIndex = 21;
			this.mibInterfaceOut.TagText = "";
			this.lblInterfaceOut.AutoSize = true;
			this.lblInterfaceOut.Location = new Point(8, 303);
			this.lblInterfaceOut.Name = "lblInterfaceOut";
			this.lblInterfaceOut.Size = new Size(69, 13);
			this.lblInterfaceOut.TabIndex = 20;
			this.lblInterfaceOut.Text = "Interface Out";
			this.mibCareType.BackColor = SystemColors.Window;
			this.mibCareType.InputText = "";
			this.mibCareType.Location = new Point(114, 3);
			this.mibCareType.MaintenanceInputProperty = null;
			this.mibCareType.MaxLength = 0;
			this.mibCareType.Name = "mibCareType";
			this.mibCareType.Size = new Size(172, 20);
			this.mibCareType.TabIndex = 17;
			this.mibCareType.TagText = "";
			this.mibCareType.Visible = false;
			this.mibHospitalType.BackColor = SystemColors.Window;
			this.mibHospitalType.InputText = "";
			this.mibHospitalType.Location = new Point(168, 247);
			this.mibHospitalType.MaintenanceInputProperty = null;
			this.mibHospitalType.MaxLength = 0;
			this.mibHospitalType.Name = "mibHospitalType";
			this.mibHospitalType.Size = new Size(172, 20);
			this.mibHospitalType.TabIndex = 15;
			this.mibHospitalType.TagText = "";
			this.mibValidTo.BackColor = SystemColors.Window;
			this.mibValidTo.InputText = "";
			this.mibValidTo.Location = new Point(168, 221);
			this.mibValidTo.MaintenanceInputProperty = null;
			this.mibValidTo.MaxLength = 0;
			this.mibValidTo.Name = "mibValidTo";
			this.mibValidTo.Size = new Size(172, 20);
			this.mibValidTo.TabIndex = 13;
			this.mibValidTo.TagText = "";
			this.mibValidFrom.BackColor = SystemColors.Window;
			this.mibValidFrom.InputText = "";
			this.mibValidFrom.Location = new Point(168, 195);
			this.mibValidFrom.MaintenanceInputProperty = null;
			this.mibValidFrom.MaxLength = 0;
			this.mibValidFrom.Name = "mibValidFrom";
			this.mibValidFrom.Size = new Size(172, 20);
			this.mibValidFrom.TabIndex = 11;
			this.mibValidFrom.TagText = "";
			this.mibLookUpNote.BackColor = SystemColors.Window;
			this.mibLookUpNote.InputText = "";
			this.mibLookUpNote.Location = new Point(168, 169);
			this.mibLookUpNote.MaintenanceInputProperty = null;
			this.mibLookUpNote.MaxLength = 0;
			this.mibLookUpNote.Name = "mibLookUpNote";
			this.mibLookUpNote.Size = new Size(172, 20);
			this.mibLookUpNote.TabIndex = 9;
			this.mibLookUpNote.TagText = "";
			this.mibDefaultDescription.BackColor = SystemColors.Window;
			this.mibDefaultDescription.InputText = "";
			this.mibDefaultDescription.Location = new Point(168, 143);
			this.mibDefaultDescription.MaintenanceInputProperty = null;
			this.mibDefaultDescription.MaxLength = 0;
			this.mibDefaultDescription.Name = "mibDefaultDescription";
			this.mibDefaultDescription.Size = new Size(172, 20);
			this.mibDefaultDescription.TabIndex = 7;
			this.mibDefaultDescription.TagText = "";
			this.mibUserDescription.BackColor = SystemColors.Window;
			this.mibUserDescription.InputText = "";
			this.mibUserDescription.Location = new Point(168, 117);
			this.mibUserDescription.MaintenanceInputProperty = null;
			this.mibUserDescription.MaxLength = 0;
			this.mibUserDescription.Name = "mibUserDescription";
			this.mibUserDescription.Size = new Size(172, 20);
			this.mibUserDescription.TabIndex = 5;
			this.mibUserDescription.TagText = "";
			this.mibValidationCode.BackColor = SystemColors.Window;
			this.mibValidationCode.InputText = "";
			this.mibValidationCode.Location = new Point(168, 91);
			this.mibValidationCode.MaintenanceInputProperty = null;
			this.mibValidationCode.MaxLength = 0;
			this.mibValidationCode.Name = "mibValidationCode";
			this.mibValidationCode.Size = new Size(172, 20);
			this.mibValidationCode.TabIndex = 3;
			this.mibValidationCode.TagText = "";
			this.mibUserDisplayCode.BackColor = SystemColors.Window;
			this.mibUserDisplayCode.InputText = "";
			this.mibUserDisplayCode.Location = new Point(168, 65);
			this.mibUserDisplayCode.MaintenanceInputProperty = null;
			this.mibUserDisplayCode.MaxLength = 0;
			this.mibUserDisplayCode.Name = "mibUserDisplayCode";
			this.mibUserDisplayCode.Size = new Size(172, 20);
			this.mibUserDisplayCode.TabIndex = 1;
			this.mibUserDisplayCode.TagText = "";
			this.lblCareType.AutoSize = true;
			this.lblCareType.Location = new Point(8, 7);
			this.lblCareType.Name = "lblCareType";
			this.lblCareType.Size = new Size(56, 13);
			this.lblCareType.TabIndex = 16;
			this.lblCareType.Text = "Care Type";
			this.lblCareType.Visible = false;
			this.lblHospitalType.AutoSize = true;
			this.lblHospitalType.Location = new Point(8, 251);
			this.lblHospitalType.Name = "lblHospitalType";
			this.lblHospitalType.Size = new Size(72, 13);
			this.lblHospitalType.TabIndex = 14;
			this.lblHospitalType.Text = "Hospital Type";
			this.lblValidTo.AutoSize = true;
			this.lblValidTo.Location = new Point(8, 225);
			this.lblValidTo.Name = "lblValidTo";
			this.lblValidTo.Size = new Size(46, 13);
			this.lblValidTo.TabIndex = 12;
			this.lblValidTo.Text = "Valid To";
			this.lblValidFrom.AutoSize = true;
			this.lblValidFrom.Location = new Point(8, 199);
			this.lblValidFrom.Name = "lblValidFrom";
			this.lblValidFrom.Size = new Size(56, 13);
			this.lblValidFrom.TabIndex = 10;
			this.lblValidFrom.Text = "Valid From";
			this.lblLookUpNote.AutoSize = true;
			this.lblLookUpNote.Location = new Point(8, 173);
			this.lblLookUpNote.Name = "lblLookUpNote";
			this.lblLookUpNote.Size = new Size(74, 13);
			this.lblLookUpNote.TabIndex = 8;
			this.lblLookUpNote.Text = "Look Up Note";
			this.lblUserDescription.AutoSize = true;
			this.lblUserDescription.Location = new Point(8, 121);
			this.lblUserDescription.Name = "lblUserDescription";
			this.lblUserDescription.Size = new Size(85, 13);
			this.lblUserDescription.TabIndex = 4;
			this.lblUserDescription.Text = "User Description";
			this.lblDefaultDescription.AutoSize = true;
			this.lblDefaultDescription.Location = new Point(8, 147);
			this.lblDefaultDescription.Name = "lblDefaultDescription";
			this.lblDefaultDescription.Size = new Size(97, 13);
			this.lblDefaultDescription.TabIndex = 6;
			this.lblDefaultDescription.Text = "Default Description";
			this.lblValidationCode.AutoSize = true;
			this.lblValidationCode.Location = new Point(8, 95);
			this.lblValidationCode.Name = "lblValidationCode";
			this.lblValidationCode.Size = new Size(81, 13);
			this.lblValidationCode.TabIndex = 2;
			this.lblValidationCode.Text = "Validation Code";
			this.lblUserDisplayCode.AutoSize = true;
			this.lblUserDisplayCode.Location = new Point(8, 69);
			this.lblUserDisplayCode.Name = "lblUserDisplayCode";
			this.lblUserDisplayCode.Size = new Size(94, 13);
			this.lblUserDisplayCode.TabIndex = 0;
			this.lblUserDisplayCode.Text = "User Display Code";
			this.splitter1.Location = new Point(364, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new Size(3, 394);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			this.panel2.Controls.Add(this.maintenanceInterchange1);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(367, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(418, 394);
			this.panel2.TabIndex = 1;
			this.maintenanceInterchange1.Dock = DockStyle.Fill;
			this.maintenanceInterchange1.Location = new Point(0, 0);
			this.maintenanceInterchange1.Name = "maintenanceInterchange1";
			this.maintenanceInterchange1.Size = new Size(418, 394);
			this.maintenanceInterchange1.TabIndex = 0;
			this.imglStatus.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imglStatus.ImageStream");
			this.imglStatus.TransparentColor = Color.Transparent;
			this.imglStatus.Images.SetKeyName(0, "SysRequire.bmp");
			this.imglStatus.Images.SetKeyName(1, "HospRequire.bmp");
			this.imglStatus.Images.SetKeyName(2, "CIHIError.bmp");
			this.imglStatus.Images.SetKeyName(3, "ProvError.bmp");
			this.imglStatus.Images.SetKeyName(4, "HospError.bmp");
			this.imglStatus.Images.SetKeyName(5, "HospWarn.bmp");
			this.imglStatus.Images.SetKeyName(6, "CIHISubmit.bmp");
			this.imglStatus.Images.SetKeyName(7, "ProvSubmit.bmp");
			this.imglTrigger.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imglTrigger.ImageStream");
			this.imglTrigger.TransparentColor = Color.Transparent;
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
			this.btnProfileLinks.FlatStyle = FlatStyle.Flat;
			this.btnProfileLinks.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnProfileLinks.Image = (Image)componentResourceManager.GetObject("btnProfileLinks.Image");
			this.btnProfileLinks.Location = new Point(210, 3);
			this.btnProfileLinks.Name = "btnProfileLinks";
			this.btnProfileLinks.Size = new Size(130, 47);
			this.btnProfileLinks.TabIndex = 26;
			this.btnProfileLinks.Text = "Profile Links";
			this.btnProfileLinks.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnProfileLinks.UseVisualStyleBackColor = true;
			this.mibDefeaultInstToDAD.BackColor = SystemColors.Window;
			this.mibDefeaultInstToDAD.InputText = "";
			this.mibDefeaultInstToDAD.Location = new Point(168, 327);
			this.mibDefeaultInstToDAD.MaintenanceInputProperty = null;
			this.mibDefeaultInstToDAD.Margin = new Padding(4, 5, 4, 5);
			this.mibDefeaultInstToDAD.MaxLength = 0;
			this.mibDefeaultInstToDAD.Name = "mibDefeaultInstToDAD";
			this.mibDefeaultInstToDAD.Size = new Size(172, 20);
			this.mibDefeaultInstToDAD.TabIndex = 28;
			this.mibDefeaultInstToDAD.TagText = "";
			this.lblDefeaultInstToDAD.AutoSize = true;
			this.lblDefeaultInstToDAD.Location = new Point(8, 334);
			this.lblDefeaultInstToDAD.Name = "lblDefeaultInstToDAD";
			this.lblDefeaultInstToDAD.Size = new Size(137, 13);
			this.lblDefeaultInstToDAD.TabIndex = 27;
			this.lblDefeaultInstToDAD.Text = "Default Institution To (DAD)";
			this.mibDefeaultInstToNACRS.BackColor = SystemColors.Window;
			this.mibDefeaultInstToNACRS.InputText = "";
			this.mibDefeaultInstToNACRS.Location = new Point(168, 357);
			this.mibDefeaultInstToNACRS.MaintenanceInputProperty = null;
			this.mibDefeaultInstToNACRS.Margin = new Padding(4, 5, 4, 5);
			this.mibDefeaultInstToNACRS.MaxLength = 0;
			this.mibDefeaultInstToNACRS.Name = "mibDefeaultInstToNACRS";
			this.mibDefeaultInstToNACRS.Size = new Size(172, 20);
			this.mibDefeaultInstToNACRS.TabIndex = 30;
			this.mibDefeaultInstToNACRS.TagText = "";
			this.lblDefeaultInstToNACRS.AutoSize = true;
			this.lblDefeaultInstToNACRS.Location = new Point(8, 364);
			this.lblDefeaultInstToNACRS.Name = "lblDefeaultInstToNACRS";
			this.lblDefeaultInstToNACRS.Size = new Size(151, 13);
			this.lblDefeaultInstToNACRS.TabIndex = 29;
			this.lblDefeaultInstToNACRS.Text = "Default Institution To (NACRS)";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.splitter1);
			base.Controls.Add(this.panel1);
			base.Name = "MaintLookUpInstitution";
			base.Size = new Size(785, 394);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
