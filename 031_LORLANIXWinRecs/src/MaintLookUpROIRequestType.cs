/*
 * Edits one look-up record inside a maintenance work area. The host drives it through
 * ExecuteAction: Fill loads the input boxes from the shared MaintenanceElements record, New and
 * Edit unlock the boxes, Keep writes the boxes back, and Cancel reloads them. Most fields are read
 * and written through column names stored in the work-area attributes, so Fill and Keep must use
 * the same keys. Change handlers mark the area as updated, and some copy the display code or user
 * description into companion fields that are still blank in the record. Validation code and
 * default description stay locked outside New for users who are not LORLANIX coders.
 */
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using Xceed.Editors;

#region Using

using System;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

#endregion

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// MaintenanceElements is both where each field's value comes from and where it goes back to,
    /// and the interchange panel on the right is built from the same object.
    /// </summary>
    public class MaintLookUpROIRequestType : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Components

        /// <summary>
        /// Owns the two image lists created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ImageList imglStatus;
        private System.Windows.Forms.ImageList imglTrigger;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Holds the interface values for the record; it is rebuilt from MaintenanceElements on
        /// Fill and made read-only again by Keep.
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;
        private System.Windows.Forms.Label lblUserDisplayCode;
        private System.Windows.Forms.Label lblValidationCode;
        private System.Windows.Forms.Label lblDefaultDescription;
        private System.Windows.Forms.Label lblUserDescription;
        private System.Windows.Forms.Label lblLookUpNote;
        private System.Windows.Forms.Label lblValidFrom;
        private System.Windows.Forms.Label lblValidTo;
        private Panel panel1;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidationCode;
        private MaintenanceInputBox mibUserDisplayCode;
        private MaintenanceInputBox mibAuthRequired;
        private Label lblAuthRequired;
        private MaintenanceInputBox mibChargeable;
        private Label lblChargeable;
        private WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private Label lblInterfaceOut;

        #endregion

        /// <summary>
        /// The order matters: InitializeComponent creates the boxes, and MaintenanceElements must
        /// be set before Build, because Build reads CoreController from it for every box.
        /// </summary>
        public MaintLookUpROIRequestType(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            Build();

            // Runs with the same attribute collection that Fill, Keep and Print later index by
            // keys such as "UserCodeColumn".
            cFetchLookUpLayout.Execute(307, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            // Input Focus
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibChargeable.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAuthRequired.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Input Value Changed
            mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
            // The validation code has its own handler, which upper-cases what is typed.
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            // The remaining boxes share a handler that only marks the area as updated.
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibChargeable.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibAuthRequired.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            // Interface controls
            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

            // Opens the profile links for the current record; this does not change IsUpdated.
            wbtnProfileLinks.Click += new System.EventHandler(this.wbtnProfileLinks_Click);
        }

        #region Properties

        /// <summary>
        /// Set once in the constructor and read by every action, so each action works against the
        /// record the host passed in.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Gives each box its data type, and each string box a length cap; the two date boxes get
        /// no MaxLength.
        /// </summary>
        private void Build()
        {
            // Set the maintenance work area panel items
            VisibleProgressBar = false;
            // Only the status bar is shown for this work area.
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // User Display Code
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // The display code allows up to 50 characters.
            mibUserDisplayCode.MaxLength = 50;

            // Validation Code
            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // The validation code is capped at 2 characters, while the display code that may be
            // copied into it allows 50.
            mibValidationCode.MaxLength = 2;

            // User Description
            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // The user description, default description and note each allow up to 255 characters.
            mibUserDescription.MaxLength = 255;

            // Default Description
            mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDefaultDescription.MaxLength = 255;

            // Look Up Note
            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLookUpNote.MaxLength = 255;

            // Valid From
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            // Valid To
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            // Interface Out
            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // Interface Out has the same 50-character cap as the display code it may be copied
            // from.
            mibInterfaceOut.MaxLength = 50;

            // Chargeable
            mibChargeable.Build
            (
                MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem,
                    eMaintenanceComboDisplay.UserCodeDescription,
                    40, "LU_LookUps",
                    "2080409")
            );

            // Authorization Required
            mibAuthRequired.Build
            (
                MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem,
                    eMaintenanceComboDisplay.UserCodeDescription,
                    40, "LU_LookUps",
                    "2080508")
            );
        }

        /// <summary>
        /// Rebuilds the interchange list from the current record; Fill calls it after loading the
        /// boxes.
        /// </summary>
        private void FillInterfaceValue()
        {
            maintenanceInterchange1.Build(MaintenanceElements);
        }

        /// <summary>
        /// Saves the list, then disables it so it stays read-only until New or Edit enables it
        /// again.
        /// </summary>
        private void KeepInterfaceValue()
        {
            maintenanceInterchange1.Keep();
            maintenanceInterchange1.EnableControl(false);
        }

        /// <summary>
        /// Saves through Keep and reports true regardless of Keep's result.
        /// </summary>
        private Boolean Release()
        {
            Keep();

            return (true);
        }

        /// <summary>
        /// Clears every control first, so values from the previously shown record do not remain in
        /// fields that are not refilled.
        /// </summary>
        private void Fill()
        {
            cClearXceedControls.Execute(this.Controls);

            // Two lookups: the attribute key gives a column name, and that name indexes the
            // record. For example, if "UserCodeColumn" maps to some column, that column's value
            // appears in the display-code box.
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
            // Chargeable and AuthRequired are read by fixed field names, not through the attribute
            // mapping.
            mibChargeable.InputText = MaintenanceElements["Chargeable"];
            mibAuthRequired.InputText = MaintenanceElements["AuthRequired"];

            FillInterfaceValue();

            // Controls are enabled only when the record is in Edit or New state; in any other
            // state they are shown read-only.
            cSetXceedControlsRecordState.Execute(this.Controls, ((MaintenanceElements.RecordState == eMaintRecordState.Edit) || (MaintenanceElements.RecordState == eMaintRecordState.New)));
            // Outside New, the validation code and default description stay locked for users who
            // are not LORLANIX coders. This runs after the record-state pass above, because that
            // pass would otherwise re-enable them.
            if (((MaintenanceElements.RecordState != eMaintRecordState.New) && (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)))
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }

            // Reset after all boxes are filled, so a change handler fired while loading does not
            // leave a freshly loaded record marked as changed.
            IsUpdated = false;
        }

        /// <summary>
        /// Unlike Fill, this reads nothing from the record: it clears and unlocks every control and
        /// empties the interchange list.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(this.Controls);
            cSetXceedControlsRecordState.Execute(this.Controls, true);
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);
        }

        /// <summary>
        /// Applies the same lock on validation code and default description for non-coders as Fill.
        /// Because Edit always targets an existing record, no record-state check is needed here.
        /// </summary>
        private void Edit()
        {
            cSetXceedControlsRecordState.Execute(this.Controls, true);
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Mirrors Fill field for field; a key changed in one method must also change in the other,
        /// or values would load from one column and save to another.
        /// </summary>
        private Boolean Keep()
        {
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;
            MaintenanceElements["Chargeable"] = mibChargeable.InputText;
            MaintenanceElements["AuthRequired"] = mibAuthRequired.InputText;
            // Saves the interchange list and locks it, as after any save.
            KeepInterfaceValue();
            // Only for new records: when cDefaultInterfaceValue.Execute returns true for the
            // display code, the interchange list is rebuilt from the record so it shows what is
            // now stored there.
            if ((MaintenanceElements.RecordState == eMaintRecordState.New) && cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
                maintenanceInterchange1.Build(MaintenanceElements);

            // Always reports success, so Release and the Keep action both return true.
            return (true);
        }

        /// <summary>
        /// Discards unsaved edits by reloading the boxes from MaintenanceElements, which Keep is
        /// the only method here to write.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Release and Keep return their own result and Verify returns true. Every other action,
        /// including one not listed, runs and then returns false; for example, Fill returns false.
        /// </summary>
        public override Boolean ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return (Release());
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
                    return (Keep());
                case eMaintenanceAction.Cancel:
                    Cancel();
                    break;
                case eMaintenanceAction.Print:
                    // Passes the record id and the table name from the "LookUpTableName" attribute
                    // to the report selector.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;
                case eMaintenanceAction.Verify:
                    return (true);
            }
            return (false);
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // A Windows key-down message (256) for the Enter key (13) moves focus to the next
            // control, as Tab would.
            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                ProcessTabKey(true);
            }
            // The message is still passed to the base class, so Enter is not consumed here.
            return base.ProcessKeyPreview(ref m);
        }

        #endregion

        #region Events

        /// <summary>
        /// Adding to or removing from the interchange list counts as a change to the record.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            IsUpdated = true;
        }


        /// <summary>
        /// Forwards the focused box to the base class so the host can react to the field in focus.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Marks the area as updated for any field without special handling.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        private void mibRegionLink_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Copies the display code into the validation code and Interface Out boxes only while the
        /// record's stored "ValidateCode" and "InterfaceOut" fields are empty. Once a saved value
        /// exists, typing a new display code no longer overwrites them. For example, on a new
        /// record, typing "ab" fills the validation box, whose own handler turns it into "AB".
        /// </summary>
        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            if (MaintenanceElements["ValidateCode"].Length == 0)
                mibValidationCode.InputText = mibUserDisplayCode.InputText;
            if (MaintenanceElements["InterfaceOut"].Length == 0)
                mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
        }

        /// <summary>
        /// Forces upper case; upper-casing text that is already upper case leaves it the same.
        /// </summary>
        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

        /// <summary>
        /// Copies the user description into the default description only while the record's stored
        /// "ValidateDescription" is empty.
        /// </summary>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            if (MaintenanceElements["ValidateDescription"].Length == 0)
                mibDefaultDescription.InputText = mibUserDescription.InputText;
        }

        /// <summary>
        /// Hands the whole record to the profile-links screen.
        /// </summary>
        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }

        #endregion


        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when called from Dispose(), not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpROIRequestType));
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
            this.mibAuthRequired = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAuthRequired = new System.Windows.Forms.Label();
            this.mibChargeable = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblChargeable = new System.Windows.Forms.Label();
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
            this.splitter1.Size = new System.Drawing.Size(3, 336);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
            //
            // imglStatus
            //
            this.imglStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imglStatus.ImageStream")));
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
            this.imglTrigger.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imglTrigger.ImageStream")));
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
            this.panel2.Size = new System.Drawing.Size(215, 336);
            this.panel2.TabIndex = 1;
            //
            // maintenanceInterchange1
            //
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(215, 336);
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
            this.lblValidationCode.Location = new System.Drawing.Point(13, 74);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            //
            // lblDefaultDescription
            //
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(13, 126);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            //
            // lblUserDescription
            //
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(13, 100);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            //
            // lblLookUpNote
            //
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(13, 152);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            //
            // lblValidFrom
            //
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(13, 178);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            //
            // lblValidTo
            //
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(13, 204);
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
            this.panel1.Controls.Add(this.mibAuthRequired);
            this.panel1.Controls.Add(this.lblAuthRequired);
            this.panel1.Controls.Add(this.mibChargeable);
            this.panel1.Controls.Add(this.lblChargeable);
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
            this.panel1.Size = new System.Drawing.Size(308, 336);
            this.panel1.TabIndex = 0;
            //
            // mibInterfaceOut
            //
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(131, 278);
            this.mibInterfaceOut.MaintenanceInputProperty = null;
            this.mibInterfaceOut.MaxLength = 0;
            this.mibInterfaceOut.Name = "mibInterfaceOut";
            this.mibInterfaceOut.Size = new System.Drawing.Size(159, 20);
            this.mibInterfaceOut.TabIndex = 19;
            this.mibInterfaceOut.TagText = "";
            //
            // lblInterfaceOut
            //
            this.lblInterfaceOut.AutoSize = true;
            this.lblInterfaceOut.Location = new System.Drawing.Point(13, 282);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            this.lblInterfaceOut.TabIndex = 18;
            this.lblInterfaceOut.Text = "Interface Out";
            //
            // wbtnProfileLinks
            //
            this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.wbtnProfileLinks.Image = ((System.Drawing.Image) (resources.GetObject("wbtnProfileLinks.Image")));
            this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnProfileLinks.Location = new System.Drawing.Point(168, 3);
            this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            this.wbtnProfileLinks.Name = "wbtnProfileLinks";
            this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            this.wbtnProfileLinks.TabIndex = 20;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // mibAuthRequired
            //
            this.mibAuthRequired.BackColor = System.Drawing.SystemColors.Window;
            this.mibAuthRequired.InputText = "";
            this.mibAuthRequired.Location = new System.Drawing.Point(131, 252);
            this.mibAuthRequired.MaintenanceInputProperty = null;
            this.mibAuthRequired.MaxLength = 0;
            this.mibAuthRequired.Name = "mibAuthRequired";
            this.mibAuthRequired.Size = new System.Drawing.Size(159, 20);
            this.mibAuthRequired.TabIndex = 17;
            this.mibAuthRequired.TagText = "";
            //
            // lblAuthRequired
            //
            this.lblAuthRequired.AutoSize = true;
            this.lblAuthRequired.Location = new System.Drawing.Point(13, 256);
            this.lblAuthRequired.Name = "lblAuthRequired";
            this.lblAuthRequired.Size = new System.Drawing.Size(114, 13);
            this.lblAuthRequired.TabIndex = 16;
            this.lblAuthRequired.Text = "Authorization Required";
            //
            // mibChargeable
            //
            this.mibChargeable.BackColor = System.Drawing.SystemColors.Window;
            this.mibChargeable.InputText = "";
            this.mibChargeable.Location = new System.Drawing.Point(131, 226);
            this.mibChargeable.MaintenanceInputProperty = null;
            this.mibChargeable.MaxLength = 0;
            this.mibChargeable.Name = "mibChargeable";
            this.mibChargeable.Size = new System.Drawing.Size(159, 20);
            this.mibChargeable.TabIndex = 15;
            this.mibChargeable.TagText = "";
            //
            // lblChargeable
            //
            this.lblChargeable.AutoSize = true;
            this.lblChargeable.Location = new System.Drawing.Point(13, 230);
            this.lblChargeable.Name = "lblChargeable";
            this.lblChargeable.Size = new System.Drawing.Size(61, 13);
            this.lblChargeable.TabIndex = 14;
            this.lblChargeable.Text = "Chargeable";
            //
            // mibValidTo
            //
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(131, 200);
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
            this.mibValidFrom.Location = new System.Drawing.Point(131, 174);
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
            this.mibLookUpNote.Location = new System.Drawing.Point(131, 148);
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
            this.mibDefaultDescription.Location = new System.Drawing.Point(131, 122);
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
            this.mibUserDescription.Location = new System.Drawing.Point(131, 96);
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
            this.mibValidationCode.Location = new System.Drawing.Point(131, 70);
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
            // MaintLookUpROIRequestType
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpROIRequestType";
            this.Size = new System.Drawing.Size(526, 336);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
