/*
 * Shows and edits one lookup record through eight input boxes and a right-hand interchange panel,
 * all reading and writing the shared MaintenanceElements record. The host drives it through
 * ExecuteAction: Fill loads the boxes from the record and Cancel reloads them; New clears the form
 * and Edit enables it; Keep writes the boxes back and then stores the interchange values. Each
 * value change in a box or the interchange list sets IsUpdated, and Fill clears it after loading.
 * For users whose IsLORLANIXCoder flag is false, validation code and default description are
 * disabled on existing records, and on new records validation code becomes a combo box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.BatchInterchange;
using LORLANIX.ClientInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs

{
	/// <summary>
	/// Work-area control that is driven only through ExecuteAction; the private Fill, New, Edit,
	/// Keep, Cancel and Release methods have no other callers here.
	/// </summary>
	public class MaintLookUpProviderServices : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary>
		/// The current record and its context (state, ID, user, column-name attributes), used by
		/// almost every method; it is set once in the constructor.
		/// </summary>
		private IMaintenanceElements MaintenanceElements { get; set; }

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ImageList imglStatus;
		private System.Windows.Forms.ImageList imglTrigger;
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
		private Xceed.Editors.WinButton wbtnProfileLinks;
		private MaintenanceInputBox mibInterfaceOut;
		private System.Windows.Forms.Label lblInterfaceOut;

		/// <summary>
		/// Order matters: InitializeComponent creates the boxes, and MaintenanceElements must be
		/// set before Build, because Build reads CoreController from it.
		/// </summary>
		public MaintLookUpProviderServices(IMaintenanceElements maintenanceElements)
		{
            InitializeComponent();

			MaintenanceElements = maintenanceElements;

			Build();
			cFetchLookUpLayout.Execute((long) 105, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            // Every box forwards focus to the host through the same handler.
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Every handler below sets IsUpdated; the user description handler also copies text
            // into the default description.
            mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);
            
            wbtnProfileLinks.Click += new EventHandler(wbtnProfileLinks_Click);
		}

		/// <summary>
		/// Gives each box its data type and a length cap, replacing the MaxLength of 0 set by the
		/// designer; for example validation code accepts at most 5 characters. The two date boxes
		/// get no cap here.
		/// </summary>
		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDisplayCode.MaxLength = 50;

			mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibValidationCode.MaxLength = 5;
			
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
		/// Rebuilds the interchange panel from the record and leaves it disabled, so after Fill it
		/// stays read-only until New or Edit enables it.
		/// </summary>
		private void FillInterfaceValue()
		{
			maintenanceInterchange1.Build(MaintenanceElements);
			maintenanceInterchange1.EnableControl(false);	//disable before fill combobox and multilist
		}

		private void KeepInterfaceValue()
		{
			maintenanceInterchange1.Keep();
		}

		/// <summary>
		/// Saves the current box values into the record and always reports success.
		/// </summary>
		private bool Release()
		{
			Keep();
			return true;
		}

		private void Fill()
		{
			//remove the combobox
			cClearXceedControls.Execute(this.Controls);
            
			// Puts validation code back to a plain string box on existing records for non-coders,
			// replacing the combo form that New gives it.
			if (MaintenanceElements.RecordState != eMaintRecordState.New) {
				if (!(MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)) {
					mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
					mibValidationCode.MaxLength = 5;
				}
			}

			// Each attribute value names the record column for its box, e.g. the column named by
			// "UserCodeColumn" fills the user display code; Keep writes back through the same
			// names.
			mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
			mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
			mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
			mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
			mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
			mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
			mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
			mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

			FillInterfaceValue();
			
			// The non-short-circuit | tests both states; the flag is true only for Edit or New
			// records.
			cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit | MaintenanceElements.RecordState == eMaintRecordState.New);

			// Runs after the record-state pass so that, for non-coders on existing records, these
			// two boxes end up disabled.
			if (MaintenanceElements.RecordState != eMaintRecordState.New) {
				if (!(MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)) {
					mibValidationCode.EnableControl(false);
					mibDefaultDescription.EnableControl(false);
				}
			}

			// Clears the dirty flag after loading, so the form starts out unchanged.
			IsUpdated = false;			
		}

		/// <summary>
		/// Does not load values; it clears the controls and enables everything, including the
		/// interchange.
		/// </summary>
		private void New()
		{
			//remove the combobox
			cClearXceedControls.Execute(this.Controls);

			//enable combobox and multilist
			maintenanceInterchange1.Clear();
			maintenanceInterchange1.EnableControl(true);

			cSetXceedControlsRecordState.Execute(this.Controls, true);

			if (!(MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)) {
				// For non-coders, a new record's validation code is chosen from the
				// "LU_ProviderServices" validation list rather than typed.
				mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.ValidateCode, 40, "LU_ProviderServices", ""));
			}
		}

		/// <summary>
		/// Keeps the loaded values and enables input; non-coders still cannot change validation
		/// code or default description.
		/// </summary>
		private void Edit()
		{
			//enable combobox and multilist
			maintenanceInterchange1.EnableControl(true);
			maintenanceInterchange1.EnableValue(true);

			cSetXceedControlsRecordState.Execute(this.Controls, true);

			if (!(MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)) {
				mibValidationCode.EnableControl(false);
				mibDefaultDescription.EnableControl(false);
			}
		}

		/// <summary>
		/// Writes every box back to its record column before handling the interchange, so
		/// cDefaultInterfaceValue sees the new values.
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

			// On a new record, when cDefaultInterfaceValue returns true for the entered user
			// display code, the interchange is rebuilt from the record before its values are kept.
			if (MaintenanceElements.RecordState == eMaintRecordState.New) {
				if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText)) {
					maintenanceInterchange1.Build(MaintenanceElements);
				}
			}

			KeepInterfaceValue();

			return true;
		}

		/// <summary>
		/// Drops unsaved box edits by reloading from the record.
		/// </summary>
		private void Cancel()
		{
			Fill();
		}

		#region "Interface Action"

		#region "AbstractInterface"

		/// <summary>
		/// Release, Keep and Verify return a result (Verify is always true); Fill, New, Edit,
		/// Cancel and Print fall through to false, as does any other action.
		/// </summary>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			switch (maintenanceAction) {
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
					// Opens report selection for this record, passing the lookup table named by
					// the "LookUpTableName" attribute and the fixed category "LookUp".
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
					break;
				case eMaintenanceAction.Verify:
					return true;
			}

			return false;
		}
        /// <summary>
        /// 0x100 is the Windows key-down message and 13 is the Enter key, so Enter moves focus to
        /// the next control as Tab would. The key is still passed to the base class.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 0x100) {
                if ((int) m.WParam == 13) {
                    ProcessTabKey(true);
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

		/// <summary>
		/// A change in the interchange list marks the record as changed, just as a box edit does.
		/// </summary>
		private void maintenanceInterchange1_MaintenanceMultipleListChanged()
		{
			IsUpdated = true;
		}
		#endregion

		#endregion

		#region "MIB event"

		/// <summary>
		/// Passes the focused box on to the host through OnMaintenanceFieldFocus.
		/// </summary>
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

		private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}

		private void mibValidationCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}

		/// <summary>
		/// Tests the record's stored "ValidateDescription" value, not the box. While that value is
		/// empty, typing "Clinic" here also sets the default description box to "Clinic".
		/// </summary>
		private void mibUserDescription_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;

			if (MaintenanceElements["ValidateDescription"].Length == 0) {
				mibDefaultDescription.InputText = mibUserDescription.InputText;
			}
        }
		#endregion

		/// <summary>
		/// Opens the profile links view for the current record.
		/// </summary>
		private void wbtnProfileLinks_Click(object sender, EventArgs e)
		{
			cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
		}

        /// <summary>
        /// The components container owns the two image lists, so disposing it releases them before
        /// the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panel1 with the labels and boxes docked left, a 3-pixel splitter, and
        /// panel2 docked right holding the interchange. Types and lengths come later from Build.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpProviderServices));
            splitter1 = new System.Windows.Forms.Splitter();
            panel2 = new System.Windows.Forms.Panel();
            maintenanceInterchange1 = new LORLANIX.WinRecs.MaintenanceInterchange();
            imglStatus = new System.Windows.Forms.ImageList(components);
            imglTrigger = new System.Windows.Forms.ImageList(components);
            lblUserDisplayCode = new System.Windows.Forms.Label();
            lblValidationCode = new System.Windows.Forms.Label();
            lblDefaultDescription = new System.Windows.Forms.Label();
            lblUserDescription = new System.Windows.Forms.Label();
            lblLookUpNote = new System.Windows.Forms.Label();
            lblValidFrom = new System.Windows.Forms.Label();
            lblValidTo = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            mibInterfaceOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            lblInterfaceOut = new System.Windows.Forms.Label();
            wbtnProfileLinks = new Xceed.Editors.WinButton();
            mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            mibLookUpNote = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            mibDefaultDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            mibUserDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            mibValidationCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            mibUserDisplayCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // splitter1
            // 
            splitter1.Location = new System.Drawing.Point(308, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(3, 253);
            splitter1.TabIndex = 23;
            splitter1.TabStop = false;
            // 
            // panel2
            // 
            panel2.Controls.Add(maintenanceInterchange1);
            panel2.Dock = System.Windows.Forms.DockStyle.Right;
            panel2.Location = new System.Drawing.Point(311, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(180, 253);
            panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Right;
            maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            maintenanceInterchange1.Name = "maintenanceInterchange1";
            maintenanceInterchange1.Size = new System.Drawing.Size(180, 253);
            maintenanceInterchange1.TabIndex = 0;
            // 
            // imglStatus
            // 
            imglStatus.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imglStatus.ImageStream");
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
            imglTrigger.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imglTrigger.ImageStream");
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
            lblValidationCode.Location = new System.Drawing.Point(19, 72);
            lblValidationCode.Name = "lblValidationCode";
            lblValidationCode.Size = new System.Drawing.Size(81, 13);
            lblValidationCode.TabIndex = 2;
            lblValidationCode.Text = "Validation Code";
            // 
            // lblDefaultDescription
            // 
            lblDefaultDescription.AutoSize = true;
            lblDefaultDescription.Location = new System.Drawing.Point(19, 120);
            lblDefaultDescription.Name = "lblDefaultDescription";
            lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            lblDefaultDescription.TabIndex = 6;
            lblDefaultDescription.Text = "Default Description";
            // 
            // lblUserDescription
            // 
            lblUserDescription.AutoSize = true;
            lblUserDescription.Location = new System.Drawing.Point(19, 96);
            lblUserDescription.Name = "lblUserDescription";
            lblUserDescription.Size = new System.Drawing.Size(85, 13);
            lblUserDescription.TabIndex = 4;
            lblUserDescription.Text = "User Description";
            // 
            // lblLookUpNote
            // 
            lblLookUpNote.AutoSize = true;
            lblLookUpNote.Location = new System.Drawing.Point(19, 144);
            lblLookUpNote.Name = "lblLookUpNote";
            lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            lblLookUpNote.TabIndex = 8;
            lblLookUpNote.Text = "Look Up Note";
            // 
            // lblValidFrom
            // 
            lblValidFrom.AutoSize = true;
            lblValidFrom.Location = new System.Drawing.Point(19, 168);
            lblValidFrom.Name = "lblValidFrom";
            lblValidFrom.Size = new System.Drawing.Size(56, 13);
            lblValidFrom.TabIndex = 10;
            lblValidFrom.Text = "Valid From";
            // 
            // lblValidTo
            // 
            lblValidTo.AutoSize = true;
            lblValidTo.Location = new System.Drawing.Point(19, 192);
            lblValidTo.Name = "lblValidTo";
            lblValidTo.Size = new System.Drawing.Size(46, 13);
            lblValidTo.TabIndex = 12;
            lblValidTo.Text = "Valid To";
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.Controls.Add(mibInterfaceOut);
            panel1.Controls.Add(lblInterfaceOut);
            panel1.Controls.Add(wbtnProfileLinks);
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
            panel1.Dock = System.Windows.Forms.DockStyle.Left;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(308, 253);
            panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            mibInterfaceOut.InputText = "";
            mibInterfaceOut.Location = new System.Drawing.Point(117, 214);
            mibInterfaceOut.MaintenanceInputProperty = null;
            mibInterfaceOut.MaxLength = 0;
            mibInterfaceOut.Name = "mibInterfaceOut";
            mibInterfaceOut.Size = new System.Drawing.Size(172, 20);
            mibInterfaceOut.TabIndex = 15;
            mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            lblInterfaceOut.AutoSize = true;
            lblInterfaceOut.Location = new System.Drawing.Point(19, 218);
            lblInterfaceOut.Name = "lblInterfaceOut";
            lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            lblInterfaceOut.TabIndex = 14;
            lblInterfaceOut.Text = "Interface Out";
            // 
            // wbtnProfileLinks
            // 
            wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            wbtnProfileLinks.Image = (System.Drawing.Image)resources.GetObject("wbtnProfileLinks.Image");
            wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            wbtnProfileLinks.Location = new System.Drawing.Point(167, 3);
            wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            wbtnProfileLinks.Name = "wbtnProfileLinks";
            wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            wbtnProfileLinks.TabIndex = 16;
            wbtnProfileLinks.Text = "Profile Links";
            wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibValidTo
            // 
            mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            mibValidTo.InputText = "";
            mibValidTo.Location = new System.Drawing.Point(117, 188);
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
            mibValidFrom.Location = new System.Drawing.Point(117, 164);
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
            mibLookUpNote.Location = new System.Drawing.Point(117, 140);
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
            mibDefaultDescription.Location = new System.Drawing.Point(117, 116);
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
            mibUserDescription.Location = new System.Drawing.Point(117, 92);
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
            mibValidationCode.Location = new System.Drawing.Point(117, 68);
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
            // MaintLookUpProviderServices
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel2);
            Controls.Add(splitter1);
            Controls.Add(panel1);
            Name = "MaintLookUpProviderServices";
            Size = new System.Drawing.Size(491, 253);
            panel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
	}
}
