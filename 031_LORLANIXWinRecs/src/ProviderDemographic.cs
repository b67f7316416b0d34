/*
 * Shows and edits one provider's name, language, preferred mode, address and contact numbers
 * inside a maintenance work area, with a caption label and an input box for each field. The
 * constructor lays out the controls, binds every input box to the core control detail held by the
 * shared MaintenanceElements, and hooks each box's focus and value-change events. The host drives
 * the control only through ExecuteAction. Fill copies keyed values from MaintenanceElements into
 * the boxes, and Keep writes them back under the same keys. New and Edit unlock the inputs, and
 * Cancel reloads through Fill. IsUpdated is cleared at the end of Fill and set again by any value
 * change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// A maintenance work-area control: the host passes an eMaintenanceAction to ExecuteAction, and
	/// the private methods below carry out that action against the shared MaintenanceElements
	/// store.
	/// </summary>
	public class ProviderDemographic : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary>
		/// Caption labels sit in a column at x=10 with rows 26 px apart. Only their Text is
		/// meaningful; no code outside InitializeComponent reads them.
		/// </summary>
		private System.Windows.Forms.Label lblProvince;
		private System.Windows.Forms.Label lblCity;
		private System.Windows.Forms.Label lblAddress;
		/// <summary>
		/// lblProvdrSurName carries the "Provider Surname" caption on the second row.
		/// lblProviderSurname carries the "Provider First Name" caption on the top row, next to
		/// mibProviderFirstname.
		/// </summary>
		private System.Windows.Forms.Label lblProvdrSurName;
		private System.Windows.Forms.Label lblProviderSurname;
		private System.Windows.Forms.Label lblLanguage;
		private System.Windows.Forms.Label lblPreferredMode;
		private System.Windows.Forms.Label lblPostalCode;
		private System.Windows.Forms.Label lblHomePhone;
		/// <summary>
		/// label2 is the "Cell Phone" caption on the row at y=248, beside mibCellPhone.
		/// </summary>
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblOfficePhone;
		private System.Windows.Forms.Label lblHospitalPhone;
		private System.Windows.Forms.Label lblEmail;
		/// <summary>
		/// Created with the components container, so it is disposed when that container is disposed
		/// in Dispose.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider1;
		/// <summary>
		/// Each input box maps to one string key in MaintenanceElements. Fill reads that key and
		/// Keep writes it, so the two key lists must stay identical.
		/// </summary>
		private MaintenanceInputBox mibEmail;
		private MaintenanceInputBox mibHospitalPhone;
		private MaintenanceInputBox mibOfficePhone;
		private MaintenanceInputBox mibCellPhone;
		private MaintenanceInputBox mibHomePhone;
		private MaintenanceInputBox mibPostalCode;
		private MaintenanceInputBox mibProvince;
		private MaintenanceInputBox mibCity;
		private MaintenanceInputBox mibAddress;
		private MaintenanceInputBox mibPreferredModeOfInfoReceipt;
		private MaintenanceInputBox mibLanguage;
		private MaintenanceInputBox mibProviderSurname;
		private MaintenanceInputBox mibProviderFirstname;
		private MaintenanceInputBox mibFax;
		private Label lblFax;
		/// <summary>
		/// Owns components created with it, such as errorProvider1, and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The order here matters: InitializeComponent must run first so the box fields exist, and
		/// MaintenanceElements must be set before Build, because Build reads CoreController from
		/// it. Events are hooked only after Build has configured the boxes.
		/// </summary>
		public ProviderDemographic(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();

			MaintenanceElements = maintenanceElements;

			Build();

			// All fourteen boxes share one focus handler, which forwards the focused box to the
			// base class.
			mibProviderFirstname.MaintenanceInputFocus += new MaintenanceInputFocusEvent (MaintenanceInputFocus_EventHandler);
			mibProviderSurname.MaintenanceInputFocus += new MaintenanceInputFocusEvent (MaintenanceInputFocus_EventHandler);
			mibLanguage.MaintenanceInputFocus += new MaintenanceInputFocusEvent (MaintenanceInputFocus_EventHandler);
			mibPreferredModeOfInfoReceipt.MaintenanceInputFocus += new MaintenanceInputFocusEvent (MaintenanceInputFocus_EventHandler);
			mibAddress.MaintenanceInputFocus += new MaintenanceInputFocusEvent (MaintenanceInputFocus_EventHandler);
			mibCity.MaintenanceInputFocus += new MaintenanceInputFocusEvent (MaintenanceInputFocus_EventHandler);
			mibProvince.MaintenanceInputFocus += new MaintenanceInputFocusEvent (MaintenanceInputFocus_EventHandler);
			mibPostalCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent (MaintenanceInputFocus_EventHandler);
			mibHomePhone.MaintenanceInputFocus += new MaintenanceInputFocusEvent (MaintenanceInputFocus_EventHandler);
			mibCellPhone.MaintenanceInputFocus += new MaintenanceInputFocusEvent (MaintenanceInputFocus_EventHandler);
			mibFax.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibOfficePhone.MaintenanceInputFocus += new MaintenanceInputFocusEvent (MaintenanceInputFocus_EventHandler);
			mibHospitalPhone.MaintenanceInputFocus += new MaintenanceInputFocusEvent (MaintenanceInputFocus_EventHandler);
			mibEmail.MaintenanceInputFocus += new MaintenanceInputFocusEvent (MaintenanceInputFocus_EventHandler);

			// All fourteen boxes share one change handler that marks the form dirty. Fill sets
			// IsUpdated back to false after writing every box, so loading a record leaves the form
			// unmarked even if those writes raise this event.
			mibProviderFirstname.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (MaintenanceInputValueChanged_EventHandler);
			mibProviderSurname.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (MaintenanceInputValueChanged_EventHandler);
			mibLanguage.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (MaintenanceInputValueChanged_EventHandler);
			mibPreferredModeOfInfoReceipt.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (MaintenanceInputValueChanged_EventHandler);
			mibAddress.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (MaintenanceInputValueChanged_EventHandler);
			mibCity.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (MaintenanceInputValueChanged_EventHandler);
			mibProvince.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (MaintenanceInputValueChanged_EventHandler);
			mibPostalCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (MaintenanceInputValueChanged_EventHandler);
			mibHomePhone.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (MaintenanceInputValueChanged_EventHandler);
			mibCellPhone.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (MaintenanceInputValueChanged_EventHandler);
			mibFax.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibOfficePhone.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (MaintenanceInputValueChanged_EventHandler);
			mibHospitalPhone.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (MaintenanceInputValueChanged_EventHandler);
			mibEmail.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent (MaintenanceInputValueChanged_EventHandler);
		}

		/// <summary>
		/// Shared record store indexed by field-name strings. It also supplies CoreController,
		/// RecordState, RecordID and the work-area type attributes used by Print.
		/// </summary>
		private IMaintenanceElements MaintenanceElements { get; set; }

		/// <summary>
		/// Hides the progress bar and message view, shows the status bar, and gives each box its
		/// input property along with the core control detail.
		/// </summary>
		private void Build ()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			// Plain String inputs: every box here except Language and Preferred Mode is built this
			// way.
			mibProviderFirstname.Build (MaintenanceElements.CoreController.CoreControlDetail,
										new cMaintenanceInputProperty (eMaintenanceInputDataType.String));

			mibProviderSurname.Build (MaintenanceElements.CoreController.CoreControlDetail,
									  new cMaintenanceInputProperty (eMaintenanceInputDataType.String));

			// Language and Preferred Mode are combo-validated boxes shown by user description.
			// Their choices come from "LU_Maintenance" under the codes "LanguageCode" and
			// "ProviderPreferredMode" respectively.
			mibLanguage.Build (MaintenanceElements.CoreController.CoreControlDetail,
							   new cMaintenanceInputProperty (eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "LanguageCode"));

			mibPreferredModeOfInfoReceipt.Build (MaintenanceElements.CoreController.CoreControlDetail,
												 new cMaintenanceInputProperty (eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "ProviderPreferredMode"));

			mibAddress.Build (MaintenanceElements.CoreController.CoreControlDetail,
							  new cMaintenanceInputProperty (eMaintenanceInputDataType.String));

			mibCity.Build (MaintenanceElements.CoreController.CoreControlDetail,
						   new cMaintenanceInputProperty (eMaintenanceInputDataType.String));

			mibProvince.Build (MaintenanceElements.CoreController.CoreControlDetail,
							   new cMaintenanceInputProperty (eMaintenanceInputDataType.String));

			mibPostalCode.Build (MaintenanceElements.CoreController.CoreControlDetail,
								 new cMaintenanceInputProperty (eMaintenanceInputDataType.String));

			mibHomePhone.Build (MaintenanceElements.CoreController.CoreControlDetail,
								new cMaintenanceInputProperty (eMaintenanceInputDataType.String));

			mibCellPhone.Build (MaintenanceElements.CoreController.CoreControlDetail,
							    new cMaintenanceInputProperty (eMaintenanceInputDataType.String));

			mibFax.Build(MaintenanceElements.CoreController.CoreControlDetail,
							    new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

			mibOfficePhone.Build (MaintenanceElements.CoreController.CoreControlDetail,
								  new cMaintenanceInputProperty (eMaintenanceInputDataType.String));

			mibHospitalPhone.Build (MaintenanceElements.CoreController.CoreControlDetail,
								    new cMaintenanceInputProperty (eMaintenanceInputDataType.String));

			mibEmail.Build (MaintenanceElements.CoreController.CoreControlDetail,
							new cMaintenanceInputProperty (eMaintenanceInputDataType.String));
		}

		/// <summary>
		/// Saves the boxes into MaintenanceElements through Keep, then returns false whatever Keep
		/// returned. ExecuteAction passes that false straight back to the host.
		/// </summary>
		private bool Release ()
		{
			Keep ();

			return false;
		}

		/// <summary>
		/// Reloads every box from MaintenanceElements, then sets whether the inputs can be edited,
		/// then clears the dirty flag. Cancel reuses this method.
		/// </summary>
		private void Fill ()
		{
			// Clears the controls before the fourteen values are assigned.
			cClearXceedControls.Execute (Controls);

			mibProviderFirstname.InputText    = MaintenanceElements["ProvdrFirstName"];
			mibProviderSurname.InputText      = MaintenanceElements ["ProvdrSurName"];
			mibLanguage.InputText             = MaintenanceElements ["Language"];
			mibPreferredModeOfInfoReceipt.InputText = MaintenanceElements ["PreferredMode"];
			mibAddress.InputText              = MaintenanceElements ["Address"];
			mibCity.InputText                 = MaintenanceElements ["City"];
			mibProvince.InputText             = MaintenanceElements ["Province"];
			mibPostalCode.InputText           = MaintenanceElements ["PostalCode"];
			mibHomePhone.InputText            = MaintenanceElements ["HomePhone"];
			mibCellPhone.InputText            = MaintenanceElements ["CellPhone"];
			mibFax.InputText                  = MaintenanceElements["Fax"];
			mibOfficePhone.InputText          = MaintenanceElements ["OfficePhone"];
			mibHospitalPhone.InputText        = MaintenanceElements ["HospitalPhone"];
			mibEmail.InputText                = MaintenanceElements ["Email"];

			// Inputs become editable only when RecordState is Edit or New. Any other state passes
			// false, so a record that is only being viewed shows read-only values.
			cSetXceedControlsRecordState.Execute (Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));

			// This comes last so that the InputText assignments above leave the form marked as
			// unchanged.
			IsUpdated = false;
		}

		/// <summary>
		/// Empties and unlocks the boxes for a new record. It does not touch MaintenanceElements,
		/// so typed values reach the store only when Keep or Release runs.
		/// </summary>
		private void New ()
		{
			cClearXceedControls.Execute (Controls);

			cSetXceedControlsRecordState.Execute (Controls, true);
		}

		/// <summary>
		/// Unlocks the boxes without reloading them, so the values Fill put on screen stay for
		/// editing.
		/// </summary>
		private void Edit ()
		{
			cSetXceedControlsRecordState.Execute (Controls, true);
		}

		/// <summary>
		/// Copies every box's text back under the same key that Fill reads. It does no validation
		/// and always returns true, so Keep through ExecuteAction always reports success.
		/// </summary>
		private bool Keep ()
		{
			MaintenanceElements["ProvdrFirstName"] = mibProviderFirstname.InputText;
			MaintenanceElements["ProvdrSurName"] = mibProviderSurname.InputText;
			MaintenanceElements["Language"] = mibLanguage.InputText;
			MaintenanceElements["PreferredMode"] = mibPreferredModeOfInfoReceipt.InputText;
			MaintenanceElements["Address"] = mibAddress.InputText;
			MaintenanceElements["City"] = mibCity.InputText;
			MaintenanceElements["Province"] = mibProvince.InputText;
			MaintenanceElements["PostalCode"] = mibPostalCode.InputText;
			MaintenanceElements["HomePhone"] = mibHomePhone.InputText;
			MaintenanceElements["CellPhone"] = mibCellPhone.InputText;
			MaintenanceElements["Fax"] = mibFax.InputText;
			MaintenanceElements["HospitalPhone"] = mibHospitalPhone.InputText;
			MaintenanceElements["OfficePhone"] = mibOfficePhone.InputText;
			MaintenanceElements["Email"] = mibEmail.InputText;

			return true;
		}

		/// <summary>
		/// Discards on-screen edits by reloading from MaintenanceElements. Anything typed since the
		/// last Keep is lost. Editability then follows whatever RecordState is at that moment,
		/// because Fill derives it.
		/// </summary>
		private void Cancel ()
		{
			Fill ();
		}

		/// <summary>
		/// Dispatches one host action. Release and Keep return their own results, and Verify
		/// returns true. Fill, New, Edit, Cancel, Print and any action not listed all fall through
		/// to false.
		/// </summary>
		public override bool ExecuteAction (eMaintenanceAction maintenanceAction)
		{
			switch (maintenanceAction)
			{
				case eMaintenanceAction.Release:
					return Release ();

				case eMaintenanceAction.Fill:
					Fill ();
					break;

				case eMaintenanceAction.New:
					New ();
					break;

				case eMaintenanceAction.Edit:
					Edit ();
					break;
					
				case eMaintenanceAction.Keep:
					return Keep ();

				case eMaintenanceAction.Cancel:
					Cancel ();
					break;

				case eMaintenanceAction.Print:
					// Opens report selection for the current RecordID. It passes the work area's
					// "LookUpTableName" attribute and "Provider", with null in the two remaining
					// slots.
					cLaunchReportSelect.Execute (MaintenanceElements.CoreController,
												 null,
												 MaintenanceElements.RecordID,
												 MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
												 "Provider",
												 null);
					break;

				// No field checks are made, so verification always passes.
				case eMaintenanceAction.Verify:
					return true;
			}

			return false;
		}

		/// <summary>
		/// Lets Enter act like Tab on this control. 256 is the Win32 WM_KEYDOWN message, so on a
		/// Return key-down focus moves forward to the next control in tab order.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == 256 && (int)m.WParam == (int)Keys.Return)
			{
				this.ProcessTabKey(true);
			}
			// The message still goes to the base class after the focus move, so the key is not
			// swallowed here.
			return base.ProcessKeyPreview(ref m);
		}

		/// <summary>
		/// Passes the focused box up to the base class through OnMaintenanceFieldFocus.
		/// </summary>
		private void MaintenanceInputFocus_EventHandler (MaintenanceInputBox maintenanceInputBox)
		{
			OnMaintenanceFieldFocus (maintenanceInputBox);
		}

		/// <summary>
		/// The new value is ignored, because any edit to any box is enough to mark the form
		/// updated.
		/// </summary>
		private void MaintenanceInputValueChanged_EventHandler (string value)
		{
			IsUpdated = true;
		}

		/// <summary>
		/// Disposes the components container only on an explicit dispose, then lets the base class
		/// release the rest.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
				components.Dispose ();

			base.Dispose (disposing);
		}

		/// <summary>
		/// Builds the layout. Labels sit at x=10 and 172x20 boxes sit at x=200, with rows stepping
		/// 26 px from y=10 to y=348. Tab indexes pair each label (even) with its box (odd), for
		/// example Province label 12 and box 13.
		/// </summary>
		private void InitializeComponent ()
		{
			components = new Container ();
			lblProvince = new Label ();
			lblCity = new Label ();
			lblAddress = new Label ();
			lblProvdrSurName = new Label ();
			lblProviderSurname = new Label ();
			lblLanguage = new Label ();
			lblPreferredMode = new Label ();
			lblPostalCode = new Label ();
			lblHomePhone = new Label ();
			label2 = new Label ();
			lblOfficePhone = new Label ();
			lblHospitalPhone = new Label ();
			lblEmail = new Label ();
			errorProvider1 = new ErrorProvider (components);
			mibProviderFirstname = new MaintenanceInputBox ();
			mibProviderSurname = new MaintenanceInputBox ();
			mibLanguage = new MaintenanceInputBox ();
			mibPreferredModeOfInfoReceipt = new MaintenanceInputBox ();
			mibAddress = new MaintenanceInputBox ();
			mibCity = new MaintenanceInputBox ();
			mibProvince = new MaintenanceInputBox ();
			mibPostalCode = new MaintenanceInputBox ();
			mibHomePhone = new MaintenanceInputBox ();
			mibCellPhone = new MaintenanceInputBox ();
			mibOfficePhone = new MaintenanceInputBox ();
			mibHospitalPhone = new MaintenanceInputBox ();
			mibEmail = new MaintenanceInputBox ();
			mibFax = new MaintenanceInputBox();
			lblFax = new Label();
			((ISupportInitialize)errorProvider1).BeginInit ();
			SuspendLayout ();
			// 
			// lblProvince
			// 
			lblProvince.AutoSize = true;
			// Labels sit 4 px below their box's top: for example Province is at y=170 against its
			// box at y=166, which lines the caption up with the box text.
			lblProvince.Location = new System.Drawing.Point (10, 170);
			lblProvince.Name = "lblProvince";
			lblProvince.Size = new System.Drawing.Size (49, 13);
			lblProvince.TabIndex = 12;
			lblProvince.Text = "Province";
			// 
			// lblCity
			// 
			lblCity.AutoSize = true;
			lblCity.Location = new System.Drawing.Point (10, 144);
			lblCity.Name = "lblCity";
			lblCity.Size = new System.Drawing.Size (24, 13);
			lblCity.TabIndex = 10;
			lblCity.Text = "City";
			// 
			// lblAddress
			// 
			lblAddress.AutoSize = true;
			lblAddress.Location = new System.Drawing.Point (10, 118);
			lblAddress.Name = "lblAddress";
			lblAddress.Size = new System.Drawing.Size (45, 13);
			lblAddress.TabIndex = 8;
			lblAddress.Text = "Address";
			// 
			// lblProvdrSurName
			// 
			lblProvdrSurName.AutoSize = true;
			lblProvdrSurName.Location = new System.Drawing.Point (10, 40);
			lblProvdrSurName.Name = "lblProvdrSurName";
			lblProvdrSurName.Size = new System.Drawing.Size (91, 13);
			lblProvdrSurName.TabIndex = 2;
			lblProvdrSurName.Text = "Provider Surname";
			// 
			// lblProviderSurname
			// 
			lblProviderSurname.AutoSize = true;
			lblProviderSurname.Location = new System.Drawing.Point (10, 14);
			lblProviderSurname.Name = "lblProviderSurname";
			lblProviderSurname.Size = new System.Drawing.Size (99, 13);
			lblProviderSurname.TabIndex = 0;
			lblProviderSurname.Text = "Provider First Name";
			// 
			// lblLanguage
			// 
			lblLanguage.AutoSize = true;
			lblLanguage.Location = new System.Drawing.Point (10, 66);
			lblLanguage.Name = "lblLanguage";
			lblLanguage.Size = new System.Drawing.Size (55, 13);
			lblLanguage.TabIndex = 4;
			lblLanguage.Text = "Language";
			// 
			// lblPreferredMode
			// 
			lblPreferredMode.AutoSize = true;
			lblPreferredMode.Location = new System.Drawing.Point (10, 92);
			lblPreferredMode.Name = "lblPreferredMode";
			lblPreferredMode.Size = new System.Drawing.Size (175, 13);
			lblPreferredMode.TabIndex = 6;
			lblPreferredMode.Text = "Preferred Mode Information Receipt";
			// 
			// lblPostalCode
			// 
			lblPostalCode.AutoSize = true;
			lblPostalCode.Location = new System.Drawing.Point (10, 196);
			lblPostalCode.Name = "lblPostalCode";
			lblPostalCode.Size = new System.Drawing.Size (64, 13);
			lblPostalCode.TabIndex = 14;
			lblPostalCode.Text = "Postal Code";
			// 
			// lblHomePhone
			// 
			lblHomePhone.AutoSize = true;
			lblHomePhone.Location = new System.Drawing.Point (10, 222);
			lblHomePhone.Name = "lblHomePhone";
			lblHomePhone.Size = new System.Drawing.Size (69, 13);
			lblHomePhone.TabIndex = 16;
			lblHomePhone.Text = "Home Phone";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point (10, 248);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size (58, 13);
			label2.TabIndex = 18;
			label2.Text = "Cell Phone";
			// 
			// lblOfficePhone
			// 
			lblOfficePhone.AutoSize = true;
			lblOfficePhone.Location = new System.Drawing.Point (10, 300);
			lblOfficePhone.Name = "lblOfficePhone";
			lblOfficePhone.Size = new System.Drawing.Size (69, 13);
			lblOfficePhone.TabIndex = 22;
			lblOfficePhone.Text = "Office Phone";
			// 
			// lblHospitalPhone
			// 
			lblHospitalPhone.AutoSize = true;
			lblHospitalPhone.Location = new System.Drawing.Point (10, 326);
			lblHospitalPhone.Name = "lblHospitalPhone";
			lblHospitalPhone.Size = new System.Drawing.Size (79, 13);
			lblHospitalPhone.TabIndex = 24;
			lblHospitalPhone.Text = "Hospital Phone";
			// 
			// lblEmail
			// 
			lblEmail.AutoSize = true;
			lblEmail.Location = new System.Drawing.Point (10, 352);
			lblEmail.Name = "lblEmail";
			lblEmail.Size = new System.Drawing.Size (32, 13);
			lblEmail.TabIndex = 26;
			lblEmail.Text = "Email";
			// 
			// errorProvider1
			// 
			errorProvider1.ContainerControl = this;
			// 
			// mibProviderFirstname
			// 
			mibProviderFirstname.BackColor = System.Drawing.SystemColors.Window;
			mibProviderFirstname.InputText = "";
			mibProviderFirstname.Location = new System.Drawing.Point (200, 10);
			// Left null here; the real input property is supplied by Build when the constructor
			// runs.
			mibProviderFirstname.MaintenanceInputProperty = null;
			mibProviderFirstname.MaxLength = 0;
			mibProviderFirstname.Name = "mibProviderFirstname";
			mibProviderFirstname.Size = new System.Drawing.Size (172, 20);
			mibProviderFirstname.TabIndex = 1;
			mibProviderFirstname.TagText = "";
			// 
			// mibProviderSurname
			// 
			mibProviderSurname.BackColor = System.Drawing.SystemColors.Window;
			mibProviderSurname.InputText = "";
			mibProviderSurname.Location = new System.Drawing.Point (200, 36);
			mibProviderSurname.MaintenanceInputProperty = null;
			mibProviderSurname.MaxLength = 0;
			mibProviderSurname.Name = "mibProviderSurname";
			mibProviderSurname.Size = new System.Drawing.Size (172, 20);
			mibProviderSurname.TabIndex = 3;
			mibProviderSurname.TagText = "";
			// 
			// mibLanguage
			// 
			mibLanguage.BackColor = System.Drawing.SystemColors.Window;
			mibLanguage.InputText = "";
			mibLanguage.Location = new System.Drawing.Point (200, 62);
			mibLanguage.MaintenanceInputProperty = null;
			mibLanguage.MaxLength = 0;
			mibLanguage.Name = "mibLanguage";
			mibLanguage.Size = new System.Drawing.Size (172, 20);
			mibLanguage.TabIndex = 5;
			mibLanguage.TagText = "";
			// 
			// mibPreferredModeOfInfoReceipt
			// 
			mibPreferredModeOfInfoReceipt.BackColor = System.Drawing.SystemColors.Window;
			mibPreferredModeOfInfoReceipt.InputText = "";
			mibPreferredModeOfInfoReceipt.Location = new System.Drawing.Point (200, 88);
			mibPreferredModeOfInfoReceipt.MaintenanceInputProperty = null;
			mibPreferredModeOfInfoReceipt.MaxLength = 0;
			mibPreferredModeOfInfoReceipt.Name = "mibPreferredModeOfInfoReceipt";
			mibPreferredModeOfInfoReceipt.Size = new System.Drawing.Size (172, 20);
			mibPreferredModeOfInfoReceipt.TabIndex = 7;
			mibPreferredModeOfInfoReceipt.TagText = "";
			// 
			// mibAddress
			// 
			mibAddress.BackColor = System.Drawing.SystemColors.Window;
			mibAddress.InputText = "";
			mibAddress.Location = new System.Drawing.Point (200, 114);
			mibAddress.MaintenanceInputProperty = null;
			mibAddress.MaxLength = 0;
			mibAddress.Name = "mibAddress";
			mibAddress.Size = new System.Drawing.Size (172, 20);
			mibAddress.TabIndex = 9;
			mibAddress.TagText = "";
			// 
			// mibCity
			// 
			mibCity.BackColor = System.Drawing.SystemColors.Window;
			mibCity.InputText = "";
			mibCity.Location = new System.Drawing.Point (200, 140);
			mibCity.MaintenanceInputProperty = null;
			mibCity.MaxLength = 0;
			mibCity.Name = "mibCity";
			mibCity.Size = new System.Drawing.Size (172, 20);
			mibCity.TabIndex = 11;
			mibCity.TagText = "";
			// 
			// mibProvince
			// 
			mibProvince.BackColor = System.Drawing.SystemColors.Window;
			mibProvince.InputText = "";
			mibProvince.Location = new System.Drawing.Point (200, 166);
			mibProvince.MaintenanceInputProperty = null;
			mibProvince.MaxLength = 0;
			mibProvince.Name = "mibProvince";
			mibProvince.Size = new System.Drawing.Size (172, 20);
			mibProvince.TabIndex = 13;
			mibProvince.TagText = "";
			// 
			// mibPostalCode
			// 
			mibPostalCode.BackColor = System.Drawing.SystemColors.Window;
			mibPostalCode.InputText = "";
			mibPostalCode.Location = new System.Drawing.Point (200, 192);
			mibPostalCode.MaintenanceInputProperty = null;
			mibPostalCode.MaxLength = 0;
			mibPostalCode.Name = "mibPostalCode";
			mibPostalCode.Size = new System.Drawing.Size (172, 20);
			mibPostalCode.TabIndex = 15;
			mibPostalCode.TagText = "";
			// 
			// mibHomePhone
			// 
			mibHomePhone.BackColor = System.Drawing.SystemColors.Window;
			mibHomePhone.InputText = "";
			mibHomePhone.Location = new System.Drawing.Point (200, 218);
			mibHomePhone.MaintenanceInputProperty = null;
			mibHomePhone.MaxLength = 0;
			mibHomePhone.Name = "mibHomePhone";
			mibHomePhone.Size = new System.Drawing.Size (172, 20);
			mibHomePhone.TabIndex = 17;
			mibHomePhone.TagText = "";
			// 
			// mibCellPhone
			// 
			mibCellPhone.BackColor = System.Drawing.SystemColors.Window;
			mibCellPhone.InputText = "";
			mibCellPhone.Location = new System.Drawing.Point (200, 244);
			mibCellPhone.MaintenanceInputProperty = null;
			mibCellPhone.MaxLength = 0;
			mibCellPhone.Name = "mibCellPhone";
			mibCellPhone.Size = new System.Drawing.Size (172, 20);
			mibCellPhone.TabIndex = 19;
			mibCellPhone.TagText = "";
			// 
			// mibOfficePhone
			// 
			mibOfficePhone.BackColor = System.Drawing.SystemColors.Window;
			mibOfficePhone.InputText = "";
			mibOfficePhone.Location = new System.Drawing.Point (200, 296);
			mibOfficePhone.MaintenanceInputProperty = null;
			mibOfficePhone.MaxLength = 0;
			mibOfficePhone.Name = "mibOfficePhone";
			mibOfficePhone.Size = new System.Drawing.Size (172, 20);
			mibOfficePhone.TabIndex = 23;
			mibOfficePhone.TagText = "";
			// 
			// mibHospitalPhone
			// 
			mibHospitalPhone.BackColor = System.Drawing.SystemColors.Window;
			mibHospitalPhone.InputText = "";
			mibHospitalPhone.Location = new System.Drawing.Point (200, 322);
			mibHospitalPhone.MaintenanceInputProperty = null;
			mibHospitalPhone.MaxLength = 0;
			mibHospitalPhone.Name = "mibHospitalPhone";
			mibHospitalPhone.Size = new System.Drawing.Size (172, 20);
			mibHospitalPhone.TabIndex = 25;
			mibHospitalPhone.TagText = "";
			// 
			// mibEmail
			// 
			mibEmail.BackColor = System.Drawing.SystemColors.Window;
			mibEmail.InputText = "";
			mibEmail.Location = new System.Drawing.Point (200, 348);
			mibEmail.MaintenanceInputProperty = null;
			mibEmail.MaxLength = 0;
			mibEmail.Name = "mibEmail";
			mibEmail.Size = new System.Drawing.Size (172, 20);
			mibEmail.TabIndex = 27;
			mibEmail.TagText = "";
			// 
			// mibFax
			// 
			mibFax.BackColor = System.Drawing.SystemColors.Window;
			mibFax.InputText = "";
			// Fax sits at y=270, between Cell Phone (244) and Office Phone (296), with tab index
			// 21 between 19 and 23.
			mibFax.Location = new System.Drawing.Point(200, 270);
			mibFax.MaintenanceInputProperty = null;
			mibFax.MaxLength = 0;
			mibFax.Name = "mibFax";
			mibFax.Size = new System.Drawing.Size(172, 20);
			mibFax.TabIndex = 21;
			mibFax.TagText = "";
			// 
			// lblFax
			// 
			lblFax.AutoSize = true;
			// The Fax caption at y=274 keeps the same 4 px offset from its box as the other
			// labels.
			lblFax.Location = new System.Drawing.Point(10, 274);
			lblFax.Name = "lblFax";
			lblFax.Size = new System.Drawing.Size(64, 13);
			lblFax.TabIndex = 20;
			lblFax.Text = "Fax Number";
			// 
			// ProviderDemographic
			// 
			AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			// Fill, New and Edit pass this Controls collection to the clearing and record-state
			// helpers. A new box must be added here to be among the controls they receive.
			Controls.Add(mibFax);
			Controls.Add(lblFax);
			Controls.Add (mibEmail);
			Controls.Add (mibHospitalPhone);
			Controls.Add (mibOfficePhone);
			Controls.Add (mibCellPhone);
			Controls.Add (mibHomePhone);
			Controls.Add (mibPostalCode);
			Controls.Add (mibProvince);
			Controls.Add (mibCity);
			Controls.Add (mibAddress);
			Controls.Add (mibPreferredModeOfInfoReceipt);
			Controls.Add (mibLanguage);
			Controls.Add (mibProviderSurname);
			Controls.Add (mibProviderFirstname);
			Controls.Add (lblEmail);
			Controls.Add (lblHospitalPhone);
			Controls.Add (lblOfficePhone);
			Controls.Add (label2);
			Controls.Add (lblHomePhone);
			Controls.Add (lblPostalCode);
			Controls.Add (lblPreferredMode);
			Controls.Add (lblLanguage);
			Controls.Add (lblProvince);
			Controls.Add (lblCity);
			Controls.Add (lblAddress);
			Controls.Add (lblProvdrSurName);
			Controls.Add (lblProviderSurname);
			Name = "ProviderDemographic";
			// The 392x391 size fits the box column's right edge (200+172=372) and the last row's
			// bottom (348+20=368).
			Size = new System.Drawing.Size (392, 391);
			((ISupportInitialize)errorProvider1).EndInit ();
			ResumeLayout (false);
			// Lays the control out once after ResumeLayout(false), which deferred the layout pass.
			PerformLayout ();
		}
	}
}
