/*
 * Presents one lookup record as a WinForms maintenance screen, with field inputs on a left panel
 * and a MaintenanceInterchange list on a right panel, both fed from the shared MaintenanceElements
 * record. The host drives it through ExecuteAction: Fill and Cancel copy the record's columns into
 * the inputs, New and Edit unlock them, and Keep (also run by Release) writes them back. Column
 * names are read from MaintenanceWorkAreaTypeAttributes under keys such as "UserCodeColumn", so
 * those keys must be present before Fill or Keep run. Any value change in an input or the
 * interchange sets IsUpdated, which Fill clears. Users who are not LORLANIX coders cannot change
 * the validation code or default description once a record is no longer new.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Editors;
using LORLANIX.BatchInterchange;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.Tools;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Implements the maintenance work area for one lookup table; all state lives in the controls
    /// and in the MaintenanceElements record passed to the constructor.
    /// </summary>
    public class MaintLookUpMBTransferFacilities : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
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
        private ImageList imglStatus;
        private ImageList imglTrigger;
        /// <summary>
        /// Right-hand list control; Fill builds it from MaintenanceElements and disables it, New
        /// clears it, and Keep tells it to save its own values.
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidationCode;
        private MaintenanceInputBox mibUserDisplayCode;
        private WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private Label lblInterfaceOut;

        public MaintLookUpMBTransferFacilities(IMaintenanceElements maintenanceElements)
        {
            // InitializeComponent must run first because Build calls methods on the controls it
            // creates, and MaintenanceElements must be set before Build because Build reads its
            // CoreController.
            InitializeComponent();
            this.MaintenanceElements = maintenanceElements;
            Build();

            // Runs against the same attribute collection that Fill, Keep and Print later index by
            // key, before any event handler is attached.
            cFetchLookUpLayout.Execute(151, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            // All eight inputs share one focus handler that forwards the box to
            // OnMaintenanceFieldFocus.
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            // Only the user description handler does more than mark the record changed; the other
            // dedicated handlers behave exactly like the shared one.
            mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibInterfaceOut.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;

            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);
            wbtnProfileLinks.Click += new EventHandler(wbtnProfileLinks_Click);
        }

        IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Configures every input with its data type: text fields get lengths of 50 for the display
        /// code and interface out, 4 for the validation code and 255 for the descriptions and note,
        /// while the two date fields get no MaxLength.
        /// </summary>
        void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDisplayCode.MaxLength = 50;
            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidationCode.MaxLength = 4;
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
        /// Leaves the interchange read-only after a load; New and Edit re-enable it.
        /// </summary>
        void FillInterfaceValue() //Used in Fill
        {
            maintenanceInterchange1.Build(MaintenanceElements);
            maintenanceInterchange1.EnableControl(false);
        }

        void KeepInterfaceValue() //Used in Keep
        {
           
            maintenanceInterchange1.Keep();
           
        }

        /// <summary>
        /// Saves through Keep and always reports success, whatever Keep returns.
        /// </summary>
        bool Release()
        {
            Keep();
            return true;
        }

        void Fill()
        {
            // Clears the Xceed controls first so no values from the previously shown record
            // remain.
            cClearXceedControls.Execute(this.Controls);

                // For an existing record viewed by a non-coder, rebuilds the validation code as a
                // plain four-character text box, replacing the combo that New may have installed.
                if (MaintenanceElements.RecordState != eMaintRecordState.New && MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
                {
                    mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
                    mibValidationCode.MaxLength = 4;
                }


            // Each attribute lookup yields a column name, and MaintenanceElements is then indexed
            // by that name; the same pairs are written back in Keep.
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

            FillInterfaceValue();
            // Inputs are editable only in the Edit or New state; any other state leaves them
            // read-only.
            cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
            // Applied after the general enable above so these two fields stay locked for
            // non-coders on existing records.
            if ((MaintenanceElements.RecordState != eMaintRecordState.New) && MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder != true)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }

            // Reset after all values and the interchange are loaded, so the record starts out
            // marked unchanged whatever change events loading may raise.
            this.IsUpdated = false;

        }

        void New()
        {
            cClearXceedControls.Execute(this.Controls);
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);
           
            cSetXceedControlsRecordState.Execute(this.Controls, true);
            if (MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder != true)
            {
                // Non-coders must pick the validation code from a combo bound to
                // "LU_MBTransferFacilities"; coders keep the free-text box from Build.
                mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                    eMaintenanceComboDisplay.ValidateCode, 40, "LU_MBTransferFacilities", ""));
            }
        }

        void Edit()
        {
            // Does not reload values; it only unlocks what the preceding Fill displayed.
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);
            cSetXceedControlsRecordState.Execute(this.Controls, true);
            if (MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder != true)
            {                
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }
        
        /// <summary>
        /// Copies every input back to its column unconditionally, changed or not, and always
        /// returns true.
        /// </summary>
        bool Keep()
        {
           
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;

            // Runs only for new records and after the fields above are written, so
            // cDefaultInterfaceValue sees the current record; when it returns true the interchange
            // is rebuilt from MaintenanceElements before KeepInterfaceValue saves it.
            if (MaintenanceElements.RecordState == eMaintRecordState.New)
                if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
                    maintenanceInterchange1.Build(MaintenanceElements);

            KeepInterfaceValue();
    
            return true;
        }

        /// <summary>
        /// Throws away unsaved edits by reloading from MaintenanceElements, which Keep has not yet
        /// updated.
        /// </summary>
        void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Release and Keep return their own result and Verify returns true; Fill, New, Edit,
        /// Cancel, Print and any unlisted action fall through and return false.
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
                    // Opens report selection for the current record ID under the table named by
                    // the LookUpTableName attribute, with the category "LookUp".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }
            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {

            // A WM_KEYDOWN message (256) carrying VK_RETURN (13) moves focus to the next control
            // as Tab would, and the base handler still receives the message afterwards.
            if ((m.Msg == 256) && ((int)m.WParam == 13))
            {
                ProcessTabKey(true);                                    
            }
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Changes in the interchange list count as edits just like changes in the inputs.
        /// </summary>
        void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            IsUpdated = true;
        }

        void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }
        void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }
        void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Mirrors the user description into the default description while the record's
            // ValidateDescription value is empty; for example, typing "North" into User
            // Description on such a record also puts "North" in Default Description.
            if (MaintenanceElements["ValidateDescription"].Length == 0)
                mibDefaultDescription.InputText = mibUserDescription.InputText;
        }

        void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            // Opens the profile links view for the current MaintenanceElements record.
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposing components also releases the two image lists, which were created with it as
        /// their container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        /// panel1 docks left with the labels and inputs, the splitter follows it, and panel2 fills
        /// the rest; panel1 is added last so it docks first, and panel2 then takes the remaining
        /// width.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MaintLookUpMBTransferFacilities));
            panel1 = new Panel();
            mibInterfaceOut = new MaintenanceInputBox();
            lblInterfaceOut = new Label();
            wbtnProfileLinks = new WinButton();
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
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(308, 245);
            panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            mibInterfaceOut.BackColor = SystemColors.Window;
            mibInterfaceOut.InputText = "";
            mibInterfaceOut.Location = new Point(119, 214);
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
            lblInterfaceOut.Location = new Point(14, 218);
            lblInterfaceOut.Name = "lblInterfaceOut";
            lblInterfaceOut.Size = new Size(69, 13);
            lblInterfaceOut.TabIndex = 14;
            lblInterfaceOut.Text = "Interface Out";
            // 
            // wbtnProfileLinks
            // 
            wbtnProfileLinks.FlatStyle = FlatStyle.Flat;
            wbtnProfileLinks.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            wbtnProfileLinks.Image = (Image)resources.GetObject("wbtnProfileLinks.Image");
            wbtnProfileLinks.ImageAlign = ContentAlignment.MiddleLeft;
            wbtnProfileLinks.Location = new Point(169, 3);
            wbtnProfileLinks.Margins = new Margins(5, 12, 0, 5);
            wbtnProfileLinks.Name = "wbtnProfileLinks";
            wbtnProfileLinks.Size = new Size(122, 35);
            wbtnProfileLinks.TabIndex = 16;
            wbtnProfileLinks.Text = "Profile Links";
            wbtnProfileLinks.TextAlign = ContentAlignment.MiddleRight;
            // 
            // mibValidTo
            // 
            mibValidTo.BackColor = SystemColors.Window;
            mibValidTo.InputText = "";
            mibValidTo.Location = new Point(119, 188);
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
            mibValidFrom.Location = new Point(119, 164);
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
            mibLookUpNote.Location = new Point(119, 140);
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
            mibDefaultDescription.Location = new Point(119, 116);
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
            mibUserDescription.Location = new Point(119, 92);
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
            mibValidationCode.Location = new Point(119, 68);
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
            mibUserDisplayCode.Location = new Point(119, 44);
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
            lblValidTo.Location = new Point(14, 192);
            lblValidTo.Name = "lblValidTo";
            lblValidTo.Size = new Size(46, 13);
            lblValidTo.TabIndex = 12;
            lblValidTo.Text = "Valid To";
            // 
            // lblValidFrom
            // 
            lblValidFrom.AutoSize = true;
            lblValidFrom.Location = new Point(14, 168);
            lblValidFrom.Name = "lblValidFrom";
            lblValidFrom.Size = new Size(56, 13);
            lblValidFrom.TabIndex = 10;
            lblValidFrom.Text = "Valid From";
            // 
            // lblLookUpNote
            // 
            lblLookUpNote.AutoSize = true;
            lblLookUpNote.Location = new Point(14, 144);
            lblLookUpNote.Name = "lblLookUpNote";
            lblLookUpNote.Size = new Size(74, 13);
            lblLookUpNote.TabIndex = 8;
            lblLookUpNote.Text = "Look Up Note";
            // 
            // lblUserDescription
            // 
            lblUserDescription.AutoSize = true;
            lblUserDescription.Location = new Point(14, 96);
            lblUserDescription.Name = "lblUserDescription";
            lblUserDescription.Size = new Size(85, 13);
            lblUserDescription.TabIndex = 4;
            lblUserDescription.Text = "User Description";
            // 
            // lblDefaultDescription
            // 
            lblDefaultDescription.AutoSize = true;
            lblDefaultDescription.Location = new Point(14, 120);
            lblDefaultDescription.Name = "lblDefaultDescription";
            lblDefaultDescription.Size = new Size(97, 13);
            lblDefaultDescription.TabIndex = 6;
            lblDefaultDescription.Text = "Default Description";
            // 
            // lblValidationCode
            // 
            lblValidationCode.AutoSize = true;
            lblValidationCode.Location = new Point(14, 72);
            lblValidationCode.Name = "lblValidationCode";
            lblValidationCode.Size = new Size(81, 13);
            lblValidationCode.TabIndex = 2;
            lblValidationCode.Text = "Validation Code";
            // 
            // lblUserDisplayCode
            // 
            lblUserDisplayCode.AutoSize = true;
            lblUserDisplayCode.Location = new Point(14, 48);
            lblUserDisplayCode.Name = "lblUserDisplayCode";
            lblUserDisplayCode.Size = new Size(94, 13);
            lblUserDisplayCode.TabIndex = 0;
            lblUserDisplayCode.Text = "User Display Code";
            // 
            // splitter1
            // 
            splitter1.Location = new Point(308, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(3, 245);
            splitter1.TabIndex = 23;
            splitter1.TabStop = false;
            // 
            // panel2
            // 
            panel2.Controls.Add(maintenanceInterchange1);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(311, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(202, 245);
            panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            maintenanceInterchange1.Dock = DockStyle.Fill;
            maintenanceInterchange1.Location = new Point(0, 0);
            maintenanceInterchange1.Name = "maintenanceInterchange1";
            maintenanceInterchange1.Size = new Size(202, 245);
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
            // MaintLookUpMBTransferFacilities
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel2);
            Controls.Add(splitter1);
            Controls.Add(panel1);
            Name = "MaintLookUpMBTransferFacilities";
            Size = new Size(513, 245);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

    }
}
