/*
 * Provides a WinForms work area for editing one lookup record, with eight input boxes on the left
 * and an interchange list on the right. The constructor builds the boxes, loads layout attributes
 * into MaintenanceElements and wires focus and change events. The host then drives it through
 * ExecuteAction. Fill copies record values into the boxes, New clears them, Edit unlocks them,
 * Keep writes them back and Cancel reloads. Every record column is looked up by name through
 * MaintenanceWorkAreaTypeAttributes, and IsUpdated tracks unsaved edits. Users who are not
 * LORLANIX coders cannot change the validation code or default description of an existing record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    public class MaintLookUpRehabClientGroup : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Constructors
        public MaintLookUpRehabClientGroup(IMaintenanceElements maintenanceElements)
        {
            // InitializeComponent must run first because it creates the boxes that Build and the
            // event wiring use. MaintenanceElements must be set before Build, because Build reads
            // its CoreController.
            InitializeComponent();
            
            MaintenanceElements = maintenanceElements;
            Build();
            
            //attributes
            cFetchLookUpLayout.Execute(115, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);


            //Allow highlighted control to see which control has the focus
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            // Every input box shares one focus handler, which passes the focused box on to
            // OnMaintenanceFieldFocus.
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            
            //Allow data edits to cause a log (update, Save) to occur
            mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
            // The display-code and validation-code handlers only mark the record as updated. The
            // user-description handler also prefills the default description.
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            // Adding or removing entries in the interchange list also counts as an edit.
            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);
            //events
            wbtnProfileLinks.Click += new System.EventHandler(wbtnProfileLinks_Click);

        }
        #endregion Constructors

        /// <summary>
        /// Holds the record's values, indexed by column name, along with its record state, layout
        /// attributes and core controller. Every action reads or writes through it.
        /// </summary>
        private IMaintenanceElements MaintenanceElements
        {
            get;
            set;
        }

        /// <summary>
        /// Each box is built with its data type and length limit before any data is loaded. The two
        /// date boxes get no MaxLength here.
        /// </summary>
        private void Build()
        {
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDisplayCode.MaxLength = 50;
            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidationCode.MaxLength = 12;
            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDescription.MaxLength = 255;
            mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDefaultDescription.MaxLength = 255;
            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLookUpNote.MaxLength = 255;
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            this.mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            this.mibInterfaceOut.MaxLength = 50;
        }

        /// <summary>
        /// The interchange is rebuilt from the current record and left read-only. It only becomes
        /// editable when New or Edit enables it.
        /// </summary>
        private void FillInterfaceValue()
        {
            //list interface fill
            maintenanceInterchange1.Build(MaintenanceElements);
            maintenanceInterchange1.EnableControl(false);
        }

        private void KeepInterfaceValue()
        {
            maintenanceInterchange1.Keep();
        }
        #region Maintenance Actions

        /// <summary>
        /// Saves the box values into MaintenanceElements before the work area is released, so
        /// leaving keeps unsaved input. It always returns true.
        /// </summary>
        private bool Release()
        {
            Keep();
            return true;
        }

        /// <summary>
        /// Clears every control, then loads the record in the current state.
        /// </summary>
        private void Fill()
        {
            cClearXceedControls.Execute(Controls);


            // For an existing record and a non-coder user, the validation code box is rebuilt as a
            // plain string box. This replaces the combo box that New builds for the same user.
            if (MaintenanceElements.RecordState != eMaintRecordState.New)
            {
                if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
                {
                    mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
                    mibValidationCode.MaxLength = 12;
                }
            }

            // Each attribute, such as "UserCodeColumn", names the record column to read. That name
            // is then used as the index into MaintenanceElements.
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

            FillInterfaceValue();
            // Controls are editable only when the record state is Edit or New. In any other state
            // they are shown read-only.
            cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // These two locks come after the record-state pass over all controls, so that pass
            // does not leave the fields open for non-coders.
            if (MaintenanceElements.RecordState != eMaintRecordState.New)
            {
                if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
                {
                    mibValidationCode.EnableControl(false);
                    mibDefaultDescription.EnableControl(false);
                }
            }

            // Resets the flag at the end, so a freshly loaded record starts out as unchanged.
            IsUpdated = false;
        }

        /// <summary>
        /// Starts a blank record. It empties the boxes and the interchange list and makes
        /// everything editable.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(Controls);
            // CIHI Interchange
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true); // in Create/ Edit
            cSetXceedControlsRecordState.Execute(Controls, true);

            // For non-coders only, the validation code becomes a combo validated against the
            // "LU_Rehab_Client_Group" lookup instead of free text.
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
                mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                                    eMaintenanceComboDisplay.ValidateCode, 40, "LU_Rehab_Client_Group", ""));
        }

        /// <summary>
        /// Opens the current record for change, including the interchange list and its values.
        /// Unlike Fill, it re-locks the two protected fields for non-coders without checking the
        /// record state.
        /// </summary>
        private void Edit()
        {
            //allow list change
            maintenanceInterchange1.EnableControl(true); // in Create/ Edit
            maintenanceInterchange1.EnableValue(true);

            cSetXceedControlsRecordState.Execute(Controls, true);
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Writes each box back into MaintenanceElements under its attribute-named column,
        /// mirroring Fill.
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

            // The && means cDefaultInterfaceValue runs only for new records. When it returns true
            // for the display code, the interchange is rebuilt from the updated record before its
            // values are kept.
            if (MaintenanceElements.RecordState == eMaintRecordState.New && cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
            {
                maintenanceInterchange1.Build(MaintenanceElements);
            }

            // Saves the interchange list's own values after the field values have been written.
            KeepInterfaceValue();

            // Keep always reports success; nothing here rejects input.
            return true;
        }

        /// <summary>
        /// Discards edits by reloading the record through Fill, which also clears IsUpdated.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Release, Keep and Verify report their result, and Verify always passes. Every other action returns false.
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
                    // Opens report selection for this record ID, using the table named by the
                    // "LookUpTableName" attribute.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }
            // Fill, New, Edit, Cancel and Print fall through to here. So does any action not
            // listed in the switch, which does nothing.
            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Windows WM_KEYDOWN message, and 13 is the virtual-key code for Enter.
            if (m.Msg == 0x100)
            {
                int wParam = (int)(m.WParam);
                if (wParam == 13)  //Return key
                {
                    // Enter moves focus to the next control in tab order, like Tab. The message is
                    // still passed on to the base class afterwards.
                    this.ProcessTabKey(true);
                }
            }
            return base.ProcessKeyPreview(ref m);
        }



        /// <summary>
        /// Any change to the interchange list marks the record as needing a save.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {

            this.IsUpdated = true;

        }



        #endregion Maintenance Actions

        #region Control Events
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {

            OnMaintenanceFieldFocus(maintenanceInputBox);
        }
        /// <summary>
        /// Handles the default-description, note, date and interface-out boxes. A change to any of
        /// them only sets IsUpdated.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            this.IsUpdated = true;
        }
        private void mibRegionLink_MaintenanceInputValueChanged(string value)
        {
            this.IsUpdated = true;
        }
        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            this.IsUpdated = true;

        }
        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            this.IsUpdated = true;

        }

        /// <summary>
        /// Besides marking the record as updated, this keeps the default description in step with
        /// the user description.
        /// </summary>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            this.IsUpdated = true;
            // The check reads the record's "ValidateDescription" element directly, not a column
            // named through the attributes. For example, if that stored value is empty and the
            // user types "Adult", the default description box also shows "Adult".
            if (MaintenanceElements["ValidateDescription"].Length == 0)
                mibDefaultDescription.InputText = mibUserDescription.InputText;
        }

        /// <summary>
        /// Shows the profile links for the record currently held in MaintenanceElements.
        /// </summary>
        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(this.MaintenanceElements);
        }
        #endregion Control Events

        #region Windows Designer Code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources are released, and only when disposing is true. The base class
            // then cleans up the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpSCUCodes));
            this.panel1 = new System.Windows.Forms.Panel();
            this.mibInterfaceOut = new MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.wbtnProfileLinks = new Xceed.Editors.WinButton();
            this.mibValidTo = new MaintenanceInputBox();
            this.mibValidFrom = new MaintenanceInputBox();
            this.mibLookUpNote = new MaintenanceInputBox();
            this.mibDefaultDescription = new MaintenanceInputBox();
            this.mibUserDescription = new MaintenanceInputBox();
            this.mibValidationCode = new MaintenanceInputBox();
            this.mibUserDisplayCode = new MaintenanceInputBox();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.lblLookUpNote = new System.Windows.Forms.Label();
            this.lblUserDescription = new System.Windows.Forms.Label();
            this.lblDefaultDescription = new System.Windows.Forms.Label();
            this.lblValidationCode = new System.Windows.Forms.Label();
            this.lblUserDisplayCode = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.maintenanceInterchange1 = new MaintenanceInterchange();
            this.imglStatus = new System.Windows.Forms.ImageList(this.components);
            this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.mibInterfaceOut);
            this.panel1.Controls.Add(this.lblInterfaceOut);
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
            this.panel1.Size = new System.Drawing.Size(308, 275);
            this.panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(120, 226);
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
            this.lblInterfaceOut.Location = new System.Drawing.Point(17, 230);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            this.lblInterfaceOut.TabIndex = 14;
            this.lblInterfaceOut.Text = "Interface Out";
            // 
            // wbtnProfileLinks
            // 
            this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
            this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnProfileLinks.Location = new System.Drawing.Point(170, 3);
            this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            this.wbtnProfileLinks.Name = "wbtnProfileLinks";
            this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            this.wbtnProfileLinks.TabIndex = 16;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(120, 200);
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
            this.mibValidFrom.Location = new System.Drawing.Point(120, 174);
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
            this.mibLookUpNote.Location = new System.Drawing.Point(120, 148);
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
            this.mibDefaultDescription.Location = new System.Drawing.Point(120, 122);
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
            this.mibUserDescription.Location = new System.Drawing.Point(120, 96);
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
            this.mibValidationCode.Location = new System.Drawing.Point(120, 70);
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
            this.mibUserDisplayCode.Location = new System.Drawing.Point(120, 44);
            this.mibUserDisplayCode.MaintenanceInputProperty = null;
            this.mibUserDisplayCode.MaxLength = 0;
            this.mibUserDisplayCode.Name = "mibUserDisplayCode";
            this.mibUserDisplayCode.Size = new System.Drawing.Size(172, 20);
            this.mibUserDisplayCode.TabIndex = 1;
            this.mibUserDisplayCode.TagText = "";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(17, 204);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 12;
            this.lblValidTo.Text = "Valid To";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(17, 178);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(17, 152);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(17, 100);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(17, 126);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(17, 74);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(17, 48);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 0;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(308, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 275);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.maintenanceInterchange1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(311, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(200, 275);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(200, 275);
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
            // MaintLookUpSCUCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpSCUCodes";
            this.Size = new System.Drawing.Size(511, 275);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
        #endregion Windows Designer Code

        #region Windows Designer Variables
        /// <summary>
        /// panel1 docks left and holds the labels, input boxes and profile-links button. splitter1
        /// sits beside it, and panel2 fills the rest with the interchange list.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblValidTo;
        private System.Windows.Forms.Label lblValidFrom;
        private System.Windows.Forms.Label lblLookUpNote;
        private System.Windows.Forms.Label lblUserDescription;
        private System.Windows.Forms.Label lblDefaultDescription;
        private System.Windows.Forms.Label lblValidationCode;
        private System.Windows.Forms.Label lblUserDisplayCode;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ImageList imglStatus;
        private System.Windows.Forms.ImageList imglTrigger;
        private MaintenanceInterchange maintenanceInterchange1;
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
        #endregion Windows Designer Variables
    }
}
