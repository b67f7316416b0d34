/*
 * Edits one location look-up record on a screen with two panels: input boxes on the left and a
 * MaintenanceInterchange list on the right. ExecuteAction dispatches each maintenance action. Fill
 * copies values from the shared MaintenanceElements record into the boxes, New and Edit unlock
 * them, Keep writes them back, and Cancel reloads them. Most field names are looked up in
 * MaintenanceWorkAreaTypeAttributes, the collection the constructor hands to cFetchLookUpLayout,
 * while four fields use fixed keys. Input events set the inherited IsUpdated flag, and a few
 * handlers copy or upper-case codes as the user types.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClientInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Uses the inherited IsUpdated flag, OnMaintenanceFieldFocus and the Visible* work-area
	/// settings, and implements IMaintenanceWorkAreaType through the ExecuteAction override below.
	/// </summary>
	public class MaintLookUpLOCLocation : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		#region Designer
		/// <summary>
		/// Owns both image lists, which are created with this container, so Dispose releases them
		/// through it.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ImageList imglStatus;
        private System.Windows.Forms.ImageList imglTrigger;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Right-hand list. Build(MaintenanceElements) loads it, Keep saves it, and its
        /// list-changed event marks the record as updated.
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;
        private System.Windows.Forms.Label lblUserDisplayCode;
        private System.Windows.Forms.Label lblValidationCode;
        private System.Windows.Forms.Label lblDefaultDescription;
        private System.Windows.Forms.Label lblUserDescription;
        private System.Windows.Forms.Label lblLookUpNote;
        private System.Windows.Forms.Label lblValidFrom;
        private System.Windows.Forms.Label lblValidTo;
        private System.Windows.Forms.Panel panel1;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidationCode;
        private MaintenanceInputBox mibUserDisplayCode;
        private MaintenanceInputBox mibInHospital;
        private System.Windows.Forms.Label lblInHospital;
        private MaintenanceInputBox mibType;
        private System.Windows.Forms.Label lblType;
        private MaintenanceInputBox mibDays;
        private System.Windows.Forms.Label lblCountDays;
        private MaintenanceInputBox mibLoanHospital;
        private Label blbLoanHospital;
        /// <summary>
        /// Its Click handler opens the profile links for the current record.
        /// </summary>
        private Xceed.Editors.WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private Label lblInterfaceOut;
        #endregion

		#region Constructor
		/// <summary>
		/// Order matters here. The controls must exist before Build configures them, and
		/// MaintenanceElements must be set before Build because every Build call reads
		/// CoreController from it.
		/// </summary>
		public MaintLookUpLOCLocation(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();

			MaintenanceElements = maintenanceElements;
            // Build only sets input types and lengths. Fill, Keep and Print look up keys such as
            // "UserCodeColumn" in the same attribute collection that is passed to
            // cFetchLookUpLayout just below.
            Build();

            // Populate the columns, these columns originates from LookUpLayouts
            cFetchLookUpLayout.Execute(312, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            // All twelve input boxes report focus through one handler, so a box added later needs
            // its own subscription here to reach OnMaintenanceFieldFocus.
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibType.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInHospital.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLoanHospital.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDays.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Three boxes get dedicated handlers that copy or reformat codes; the other nine only
            // set IsUpdated.
            mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibType.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibInHospital.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLoanHospital.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibDays.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            // Adding or removing entries in the right-hand list counts as an edit, just like
            // typing in a box.
            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

            wbtnProfileLinks.Click += wbtnProfileLinks_Click;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The record shared by every action. Its string indexer reads and writes a field by name,
		/// and it also supplies RecordState, RecordID, CoreController and the layout attributes.
		/// </summary>
		private IMaintenanceElements MaintenanceElements { get; set; }
		#endregion

		/// <summary>
		/// Sets each box's data type and limits once, at construction. Fill and New only change
		/// values and editability afterwards, so they never redo this.
		/// </summary>
		private void Build()
		{
			// the work area configurations
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

            // The two code boxes, the interface-out box at the end of the text group, and nothing
            // else are capped at 50 characters.
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                    new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDisplayCode.MaxLength = 50;

            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                    new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidationCode.MaxLength = 50;

            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                    new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // Descriptions and the note are capped at 255 characters.
            mibUserDescription.MaxLength = 255;

            mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                    new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDefaultDescription.MaxLength = 255;

            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                    new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLookUpNote.MaxLength = 255;

            // The date boxes get no MaxLength, so the designer's value of 0 stays in place.
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                    new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                    new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                    new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibInterfaceOut.MaxLength = 50;

            // The three combo inputs share the same display mode and the value 40. They differ
            // only in the lookup table name and the filter string that follows it, and those
            // strings are passed through unchanged.
            mibType.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                   new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem,
                                                                                eMaintenanceComboDisplay.UserCodeDescription,
                                                                                40,
                                                                                "LU_LOC_LocationType",
                                                                                ""));

            mibInHospital.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                   new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem,
                                                                                eMaintenanceComboDisplay.UserCodeDescription,
                                                                                40,
                                                                                "LU_Maintenance",
                                                                                "YN"));

            mibLoanHospital.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                   new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem,
                                                                                eMaintenanceComboDisplay.UserCodeDescription,
                                                                                40,
                                                                                "LU_LookUps",
                                                                                "2060701"));

            // Built as Numeric with empty table and filter strings, unlike the combos above.
            mibDays.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                    new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric,
                                                                                eMaintenanceComboDisplay.UserDescription,
                                                                                5,
                                                                                "",
                                                                                ""));
        }

		/// <summary>
		/// Rebuilds the right-hand list from the current record. Fill calls it after the boxes are
		/// loaded and before editability is set.
		/// </summary>
		private void FillInterfaceValue()
		{
            maintenanceInterchange1.Build(MaintenanceElements);
        }

		/// <summary>
		/// Saves the list and then locks it, so after a save the list stays read-only until New or
		/// Edit enables it again.
		/// </summary>
		private void KeepInterfaceValue()
		{
			maintenanceInterchange1.Keep();
			maintenanceInterchange1.EnableControl(false);
        }

		#region Maintenance
		/// <summary>
		/// Saves the boxes into the record and reports success without checking Keep's result.
		/// </summary>
		private bool Release()
		{
			Keep();
			return true;
		}

		/// <summary>
		/// Loads the record into the screen in a fixed order: clear the controls, copy the values,
		/// rebuild the list, set editability, lock the coder-only fields, then reset the change
		/// flag.
		/// </summary>
		private void Fill()
		{
			cClearXceedControls.Execute(this.Controls);

            // These eight field names come from the layout attributes. Keep uses the same eight
            // keys, so a key renamed here must be renamed there too.
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
            // The last four fields use fixed names rather than layout attributes.
            mibType.InputText = MaintenanceElements["Type"];
            mibInHospital.InputText = MaintenanceElements["InHospital"];
            mibLoanHospital.InputText = MaintenanceElements["LoanHospital"];
            mibDays.InputText = MaintenanceElements["LoanDays"];

            FillInterfaceValue();

            // The boxes are made editable only in the Edit or New state. Any other state, such as
            // viewing, passes false.
            cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // This lock comes after the record-state pass so that pass cannot re-enable the two
            // fields. On existing records, only LORLANIX coders may change the validation code and
            // default description.
            if (MaintenanceElements.RecordState != eMaintRecordState.New &&
                MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                mibValidationCode.EnableControl(false);                
                mibDefaultDescription.EnableControl(false);
            }

            // Cleared last so the freshly loaded record starts out unmodified, whatever the steps
            // above may have set.
            IsUpdated = false;
        }

		/// <summary>
		/// Starts a blank record. It clears the boxes and the list, then enables every box,
		/// including the two coder-only ones, because the lock in Fill and Edit applies only to
		/// existing records.
		/// </summary>
		private void New()
		{
            cClearXceedControls.Execute(this.Controls);
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);

            cSetXceedControlsRecordState.Execute(this.Controls, true);
        }

		/// <summary>
		/// Unlocks the record already on screen without reloading values, so anything typed since
		/// Fill stays in the boxes.
		/// </summary>
		private void Edit()
		{
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);

            cSetXceedControlsRecordState.Execute(this.Controls, true);

            // Runs after the record-state pass so that pass cannot re-enable these fields. No New
            // check is needed, because Edit acts on an existing record.
            if (MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Copies every box back into the record, key for key as Fill reads them, then saves the
        /// list. It always returns true, so ExecuteAction reports success for Keep and Release.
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
            MaintenanceElements["Type"] = mibType.InputText;
            MaintenanceElements["InHospital"] = mibInHospital.InputText;
            MaintenanceElements["LoanHospital"] = mibLoanHospital.InputText;
            MaintenanceElements["LoanDays"] = mibDays.InputText;

            // The list is saved after the box values, so the record already holds the new codes
            // when the list is kept.
            KeepInterfaceValue();

            // Only for new records, cDefaultInterfaceValue receives the user display code. When it
            // returns true, the list is rebuilt from the record so it reflects the record after
            // that call.
            if (MaintenanceElements.RecordState == eMaintRecordState.New)
            {
                if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText) == true)
                {
                    maintenanceInterchange1.Build(MaintenanceElements);
                }
            }

            return true;
        }

        /// <summary>
        /// Discards unsaved edits by reloading from the record. This works because, in this class,
        /// only Keep writes box values into MaintenanceElements.
        /// </summary>
        private void Cancel()
        {
			Fill();
        }

		/// <summary>
		/// Release, Keep and Verify return their own result. Fill, New, Edit, Cancel, Print and any
		/// unlisted action fall through to return false.
		/// </summary>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			switch (maintenanceAction)
			{
				case eMaintenanceAction.Release :
					return Release();
				case eMaintenanceAction.Fill:
					Fill();
					break;
				case eMaintenanceAction.New :
					New();
					break;
				case eMaintenanceAction.Edit :
					Edit();
					break;
				case eMaintenanceAction.Keep :
					return Keep();
				case eMaintenanceAction.Cancel :
					Cancel();
					break;
				case eMaintenanceAction.Print:
					// Prints the current record by passing its RecordID and the "LookUpTableName"
					// attribute, with "LookUp" as the fixed kind argument.
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
					break;
                // Verification always succeeds here; this screen runs no checks of its own.
                case eMaintenanceAction.Verify:
                    return true;
            }

			return false;
		}

        /// <summary>
        /// Makes Enter behave like Tab on this screen, moving focus to the next box in tab order.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 256 /*WM_KEYDOWN*/)
            {
                if (((int)m.WParam) == (int)Keys.Enter)
                {
                    // Moves focus forward. The message still goes to the base method afterwards,
                    // so this code does not consume the Enter key itself.
                    this.ProcessTabKey(true);
                }
            }

            return base.ProcessKeyPreview(ref m);
        }
        #endregion

        #region Event Handler
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
		{
            // flag for post "Kept" validation process that 
            //  the record being saved is updated
            IsUpdated = true;
        }

        /// <summary>
        /// Relays the focused box to the base class, so the work area learns which field is active.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Shared by the nine boxes that need no extra behaviour; any new value marks the record as
        /// changed.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        private void mibRegionLink_MaintenanceInputValueChanged(string value)
        {
            // flag for post "Kept" validation process that 
            //  the record being saved is updated
            IsUpdated = true;
        }

        /// <summary>
        /// The checks read the record's stored "ValidateCode" and "InterfaceOut" fields, not the
        /// boxes. For a record whose stored values are empty, typing "ab" here sets both the
        /// validation code box and the interface-out box to "ab". Once stored values exist, those
        /// boxes are left alone.
        /// </summary>
        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            // flag for post "Kept" validation process that 
            //  the record being saved is updated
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

        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            // flag for post "Kept" validation process that 
            //  the record being saved is updated
            IsUpdated = true;
            // Forces upper case with the current culture, so typing "ab" leaves "AB" in the box.
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

        /// <summary>
        /// The default description follows the user description for as long as the record's stored
        /// "ValidateDescription" field is empty.
        /// </summary>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            // flag for post "Kept" validation process that 
            //  the record being saved is updated
            IsUpdated = true;

            if (MaintenanceElements["ValidateDescription"].Length == 0)
            {
                mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }

        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            // The whole record is passed, so the links shown belong to the record currently
            // loaded.
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // The base control is always disposed, whatever the disposing flag is.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpLOCLocation));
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
            this.mibInterfaceOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.wbtnProfileLinks = new Xceed.Editors.WinButton();
            this.mibLoanHospital = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.blbLoanHospital = new System.Windows.Forms.Label();
            this.mibDays = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblCountDays = new System.Windows.Forms.Label();
            this.mibInHospital = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblInHospital = new System.Windows.Forms.Label();
            this.mibType = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblType = new System.Windows.Forms.Label();
            this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibLookUpNote = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDefaultDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidationCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDisplayCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(308, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 361);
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
            this.panel2.Size = new System.Drawing.Size(227, 361);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Right;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(227, 361);
            this.maintenanceInterchange1.TabIndex = 0;
            // 
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(13, 48);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 0;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(13, 73);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(13, 123);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(13, 98);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(13, 148);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(13, 173);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(13, 198);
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
            this.panel1.Controls.Add(this.mibLoanHospital);
            this.panel1.Controls.Add(this.blbLoanHospital);
            this.panel1.Controls.Add(this.mibDays);
            this.panel1.Controls.Add(this.lblCountDays);
            this.panel1.Controls.Add(this.mibInHospital);
            this.panel1.Controls.Add(this.lblInHospital);
            this.panel1.Controls.Add(this.mibType);
            this.panel1.Controls.Add(this.lblType);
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
            this.panel1.Size = new System.Drawing.Size(308, 361);
            this.panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(131, 324);
            this.mibInterfaceOut.MaintenanceInputProperty = null;
            this.mibInterfaceOut.MaxLength = 0;
            this.mibInterfaceOut.Name = "mibInterfaceOut";
            this.mibInterfaceOut.Size = new System.Drawing.Size(159, 20);
            this.mibInterfaceOut.TabIndex = 23;
            this.mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            this.lblInterfaceOut.AutoSize = true;
            this.lblInterfaceOut.Location = new System.Drawing.Point(13, 328);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            this.lblInterfaceOut.TabIndex = 22;
            this.lblInterfaceOut.Text = "Interface Out";
            // 
            // wbtnProfileLinks
            // 
            this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
            this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnProfileLinks.Location = new System.Drawing.Point(168, 3);
            this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            this.wbtnProfileLinks.Name = "wbtnProfileLinks";
            this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            this.wbtnProfileLinks.TabIndex = 24;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibLoanHospital
            // 
            this.mibLoanHospital.BackColor = System.Drawing.SystemColors.Window;
            this.mibLoanHospital.InputText = "";
            this.mibLoanHospital.Location = new System.Drawing.Point(131, 272);
            this.mibLoanHospital.MaintenanceInputProperty = null;
            this.mibLoanHospital.MaxLength = 0;
            this.mibLoanHospital.Name = "mibLoanHospital";
            this.mibLoanHospital.Size = new System.Drawing.Size(159, 20);
            this.mibLoanHospital.TabIndex = 19;
            this.mibLoanHospital.TagText = "";
            // 
            // blbLoanHospital
            // 
            this.blbLoanHospital.AutoSize = true;
            this.blbLoanHospital.Location = new System.Drawing.Point(13, 276);
            this.blbLoanHospital.Name = "blbLoanHospital";
            this.blbLoanHospital.Size = new System.Drawing.Size(72, 13);
            this.blbLoanHospital.TabIndex = 18;
            this.blbLoanHospital.Text = "Loan Hospital";
            // 
            // mibDays
            // 
            this.mibDays.BackColor = System.Drawing.SystemColors.Window;
            this.mibDays.InputText = "";
            this.mibDays.Location = new System.Drawing.Point(131, 298);
            this.mibDays.MaintenanceInputProperty = null;
            this.mibDays.MaxLength = 0;
            this.mibDays.Name = "mibDays";
            this.mibDays.Size = new System.Drawing.Size(159, 20);
            this.mibDays.TabIndex = 21;
            this.mibDays.TagText = "";
            // 
            // lblCountDays
            // 
            this.lblCountDays.AutoSize = true;
            this.lblCountDays.Location = new System.Drawing.Point(13, 302);
            this.lblCountDays.Name = "lblCountDays";
            this.lblCountDays.Size = new System.Drawing.Size(58, 13);
            this.lblCountDays.TabIndex = 20;
            this.lblCountDays.Text = "Loan Days";
            // 
            // mibInHospital
            // 
            this.mibInHospital.BackColor = System.Drawing.SystemColors.Window;
            this.mibInHospital.InputText = "";
            this.mibInHospital.Location = new System.Drawing.Point(131, 246);
            this.mibInHospital.MaintenanceInputProperty = null;
            this.mibInHospital.MaxLength = 0;
            this.mibInHospital.Name = "mibInHospital";
            this.mibInHospital.Size = new System.Drawing.Size(159, 20);
            this.mibInHospital.TabIndex = 17;
            this.mibInHospital.TagText = "";
            // 
            // lblInHospital
            // 
            this.lblInHospital.AutoSize = true;
            this.lblInHospital.Location = new System.Drawing.Point(13, 250);
            this.lblInHospital.Name = "lblInHospital";
            this.lblInHospital.Size = new System.Drawing.Size(112, 13);
            this.lblInHospital.TabIndex = 16;
            this.lblInHospital.Text = "In Record Department";
            // 
            // mibType
            // 
            this.mibType.BackColor = System.Drawing.SystemColors.Window;
            this.mibType.InputText = "";
            this.mibType.Location = new System.Drawing.Point(131, 220);
            this.mibType.MaintenanceInputProperty = null;
            this.mibType.MaxLength = 0;
            this.mibType.Name = "mibType";
            this.mibType.Size = new System.Drawing.Size(159, 20);
            this.mibType.TabIndex = 15;
            this.mibType.TagText = "";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(13, 224);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(75, 13);
            this.lblType.TabIndex = 14;
            this.lblType.Text = "Location Type";
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(131, 194);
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
            this.mibValidFrom.Location = new System.Drawing.Point(131, 169);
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
            this.mibLookUpNote.Location = new System.Drawing.Point(131, 144);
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
            this.mibDefaultDescription.Location = new System.Drawing.Point(131, 119);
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
            this.mibUserDescription.Location = new System.Drawing.Point(131, 94);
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
            this.mibValidationCode.Location = new System.Drawing.Point(131, 69);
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
            this.mibUserDisplayCode.Location = new System.Drawing.Point(131, 44);
            this.mibUserDisplayCode.MaintenanceInputProperty = null;
            this.mibUserDisplayCode.MaxLength = 0;
            this.mibUserDisplayCode.Name = "mibUserDisplayCode";
            this.mibUserDisplayCode.Size = new System.Drawing.Size(159, 20);
            this.mibUserDisplayCode.TabIndex = 1;
            this.mibUserDisplayCode.TagText = "";
            // 
            // MaintLookUpLOCLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpLOCLocation";
            this.Size = new System.Drawing.Size(538, 361);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
