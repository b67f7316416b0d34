/*
 * A WinForms work area that edits one lookup record held by MaintenanceElements. Each of the eight
 * boxes is tied to a record column, and the column's name is read from
 * MaintenanceWorkAreaTypeAttributes by key. The host drives the screen through ExecuteAction. Fill
 * copies the record into the boxes and the interchange panel, and Keep copies them back. New and
 * Edit switch the controls to editable. Every value change and every interchange list change sets
 * IsUpdated, and Fill clears it once loading ends.
 */
using System;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Maintenance screen for one lookup table. It loads a record from MaintenanceElements into the
    /// input boxes, writes the boxes back on Keep, and locks the validation code and default
    /// description on existing records for non-LORLANIXCoder users.
    /// </summary>
    public class MaintLookUpIntervAttributeStatus : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// Designer container that owns the two image lists, so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Splitter splitter1;
        private Panel panel2;
        private ImageList imglStatus;
        private ImageList imglTrigger;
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
        private MaintenanceInputBox mibInterfaceOut;
        private Label lblInterfaceOut;

        /// <summary>
        /// The order is required: InitializeComponent creates the boxes, and MaintenanceElements
        /// must be set before Build reads CoreController from it.
        /// </summary>
        public MaintLookUpIntervAttributeStatus(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            this.MaintenanceElements = maintenanceElements;
            Build();

            cFetchLookUpLayout.Execute(251, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            // All eight boxes report focus through one handler, which passes it on to the base
            // class.
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Every value-changed handler sets IsUpdated. The user description handler also copies
            // text into the default description.
            mibUserDisplayCode.MaintenanceInputValueChanged += mibUserDisplayCode_MaintenanceInputValueChanged;
            mibValidationCode.MaintenanceInputValueChanged += mibValidationCode_MaintenanceInputValueChanged;
            mibUserDescription.MaintenanceInputValueChanged += mibUserDescription_MaintenanceInputValueChanged;
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);
        }

        /// <summary>
        /// The record being edited, and the source of the attribute map that turns keys such as
        /// "UserCodeColumn" into column names.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Configures the box types and length limits once per instance. The validation code is
        /// capped at 2 characters. The two date boxes get no MaxLength here.
        /// </summary>
        void Build()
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
        /// Reloads the interchange panel from the current record and then disables it, so a filled
        /// record is read-only there until Edit or New enables it.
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
        /// Writes the boxes back through Keep, ignores its result and reports success.
        /// </summary>
        private bool Release()
        {
            this.Keep();
            return true;
        }

        /// <summary>
        /// Loads the current record for display and leaves the screen marked as unchanged.
        /// </summary>
        private void Fill()
        {
            // Clears every control first, so no value from the previous record survives a column
            // that is missing.
            cClearXceedControls.Execute(this.Controls);

            // Rebuilds the validation code as a plain string box. This undoes the combo that New
            // builds for non-coders, so an existing record shows its stored text.
            if ((MaintenanceElements.RecordState != eMaintRecordState.New) && (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder))
            {
                mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
                mibValidationCode.MaxLength = 2;
            }

            // Keep writes these same eight attribute keys back. Adding or renaming a field means
            // changing both lists together.
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

            this.FillInterfaceValue();

            // Controls are editable only when the record state is Edit or New. In any other state
            // they are read-only.
            cSetXceedControlsRecordState.Execute(this.Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit) || (MaintenanceElements.RecordState == eMaintRecordState.New));

            //These are not allowed to be changed by anyone except LORLANIXCoders in Edit mode
            if ((MaintenanceElements.RecordState != eMaintRecordState.New) && (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder))
            {
                // This sits after the record-state call, so these two boxes stay disabled even in
                // Edit state.
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }

            // Cleared last, so a flag set by the InputText assignments above does not mark the
            // freshly loaded record as changed.
            IsUpdated = false;
        }

        /// <summary>
        /// Starts a blank record: it clears the boxes and the interchange panel and makes
        /// everything editable.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(this.Controls);
            this.maintenanceInterchange1.Clear();
            this.maintenanceInterchange1.EnableControl(true);

            cSetXceedControlsRecordState.Execute(this.Controls, true);

            //Default ValidateCode dropdown to ICD_IntervAttStatus for non-LORLANIXCoders in New mode
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
                mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.ValidateCode, 40, "ICD_IntervAttStatus", ""));
        }

        /// <summary>
        /// Edit does not reload values. It only unlocks the controls that Fill left read-only and
        /// keeps the two coder-only boxes disabled.
        /// </summary>
        private void Edit()
        {
            this.maintenanceInterchange1.EnableControl(true);
            this.maintenanceInterchange1.EnableValue(true);
            cSetXceedControlsRecordState.Execute(this.Controls, true);

            //These are not allowed to be changed by anyone except LORLANIXCoders in Edit mode
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Copies every box into its record column and then stores the interchange values. It
        /// always returns true.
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

            //Only do this in New mode
            if ((MaintenanceElements.RecordState == eMaintRecordState.New) && (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText)))
                maintenanceInterchange1.Build(MaintenanceElements);

            // Runs after the possible rebuild above. For a new record where cDefaultInterfaceValue
            // returned true, the interchange therefore stores the values just loaded from the
            // record, not what was on screen.
            this.KeepInterfaceValue();
            return true;
        }

        /// <summary>
        /// Discards unsaved edits by reloading the boxes from MaintenanceElements, which holds only
        /// what Keep last wrote.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Release, Keep and Verify return true. Fill, New, Edit, Cancel and Print run and then
        /// return false. An action not listed also returns false.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    if (Release())
                        return true;
                    else
                        return false;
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
                    if (Keep())
                        return true;
                    else
                        return false;
                case eMaintenanceAction.Cancel:
                    Cancel();
                    break;
                case eMaintenanceAction.Print:
                    // Opens report selection for this record. It passes the table name from the
                    // "LookUpTableName" attribute and the fixed report group "LookUp".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }
            return false;


        }

        /// <summary>
        /// 0x100 is the Win32 WM_KEYDOWN message. Pressing Enter moves focus to the next control as
        /// Tab would, and the key is still passed on to the base handler.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if ((m.Msg == 0x100) && ((int)m.WParam == (int)Keys.Enter))
                ProcessTabKey(true);

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Any add or remove in the interchange list marks the screen as changed.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Lets the base work area react to the field that gained focus.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            base.OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Shared change handler for the boxes that need no extra work beyond flagging the record
        /// as changed.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(String value)
        {
            IsUpdated = true;
        }

        private void mibRegionLink_MaintenanceInputValueChanged(String value)
        {
            IsUpdated = true;
        }
        
        /// <summary>
        /// Marks the record as changed when the user display code is edited.
        /// </summary>
        private void mibUserDisplayCode_MaintenanceInputValueChanged(String value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Marks the record as changed when the validation code is edited.
        /// </summary>
        private void mibValidationCode_MaintenanceInputValueChanged(String value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// The check reads the stored record column named "ValidateDescription" directly, not
        /// through the attribute map. While that stored value is empty, each keystroke is mirrored.
        /// For example, with the stored value empty, typing "Active" makes the default description
        /// box show "Active". Mirroring stops only after Keep writes a non-empty value.
        /// </summary>
        private void mibUserDescription_MaintenanceInputValueChanged(String value)
        {
            IsUpdated = true;
            if (MaintenanceElements["ValidateDescription"].Length == 0)
                mibDefaultDescription.InputText = mibUserDescription.InputText;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The controls are disposed through the
            // base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. panel1 is docked left and holds the labels and boxes, with tab indexes
        /// running top to bottom. panel2 is docked right and holds the interchange panel, with a
        /// 3-pixel splitter between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORLANIX.WinRecs.MaintLookUpIntervAttributeStatus));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.maintenanceInterchange1 = new LORLANIX.WinRecs.MaintenanceInterchange();
            this.imglStatus = new System.Windows.Forms.ImageList(this.components);
            this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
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
            this.splitter1.Size = new System.Drawing.Size(3, 218);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.maintenanceInterchange1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(311, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(313, 218);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Right;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(313, 218);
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
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(17, 19);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 0;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(17, 43);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(17, 91);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(17, 67);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(17, 115);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(17, 139);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(17, 163);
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
            this.panel1.Size = new System.Drawing.Size(308, 218);
            this.panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(119, 185);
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
            this.lblInterfaceOut.Location = new System.Drawing.Point(17, 189);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            this.lblInterfaceOut.TabIndex = 14;
            this.lblInterfaceOut.Text = "Interface Out";
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(119, 159);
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
            this.mibValidFrom.Location = new System.Drawing.Point(119, 135);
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
            this.mibLookUpNote.Location = new System.Drawing.Point(119, 111);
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
            this.mibDefaultDescription.Location = new System.Drawing.Point(119, 87);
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
            this.mibUserDescription.Location = new System.Drawing.Point(119, 63);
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
            this.mibValidationCode.Location = new System.Drawing.Point(119, 39);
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
            this.mibUserDisplayCode.Location = new System.Drawing.Point(119, 15);
            this.mibUserDisplayCode.MaintenanceInputProperty = null;
            this.mibUserDisplayCode.MaxLength = 0;
            this.mibUserDisplayCode.Name = "mibUserDisplayCode";
            this.mibUserDisplayCode.Size = new System.Drawing.Size(172, 20);
            this.mibUserDisplayCode.TabIndex = 1;
            this.mibUserDisplayCode.TagText = "";
            // 
            // MaintLookUpIntervAttributeStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpIntervAttributeStatus";
            this.Size = new System.Drawing.Size(624, 218);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
