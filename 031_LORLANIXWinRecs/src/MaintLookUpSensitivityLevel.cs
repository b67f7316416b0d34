/*
 * Edits one sensitivity-level lookup record in a WinForms maintenance screen, with eight input
 * boxes on the left and an interchange panel on the right. The host drives the control through
 * ExecuteAction, which dispatches to Fill, New, Edit, Keep, Cancel, Release, Print or Verify. Fill
 * copies record values from MaintenanceElements into the boxes, and Keep writes them back. Both
 * use column names looked up in the work-area attributes. Two flags are shared: isNew, set by New
 * and cleared by Edit and Keep, turns on copying the display code into the validation code;
 * IsUpdated is set by every change handler and cleared by Fill. Users without the coder flag pick
 * the validation code from a combo on new records, and have it and the default description locked
 * on saved ones.
 */
using System;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Maintenance of the Sensitivity Level
    /// </summary>
    public class MaintLookUpSensitivityLevel : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public MaintLookUpSensitivityLevel(IMaintenanceElements maintenanceElements)
        {
            // This must run first so the designer fields exist before Build and the event
            // subscriptions below touch them.
            InitializeComponent();

            // Assigned before Build because Build reads the core controller from these elements.
            MaintenanceElements = maintenanceElements;
            Build();
                        
            // fetch look up layout
            cFetchLookUpLayout.Execute(330L, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);
          
            //Focus
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            // All eight boxes share one focus handler, which forwards the focused box to
            // OnMaintenanceFieldFocus.
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            //Dirty
            mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
            // The display code and user description have their own handlers because they also copy
            // text into a dependent box; the validation code handler only marks the record dirty.
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            // The remaining five boxes use the generic handler, which only sets IsUpdated.
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            // Adding or removing entries in the interchange panel also counts as an unsaved
            // change.
            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

            btnProfileLinks.Click += new EventHandler(btnProfileLinks_Click);

            // Starts false, so typing a display code copies nothing into the validation code until
            // New has run.
            isNew = false;
        }

        #endregion

        #region Members

        /// <summary>
        /// Supplies the record values, the record state, the attributes that map field keys to
        /// column names, and the core controller with the current user.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// True only from New until the next Edit or Keep; it gates the
        /// display-code-to-validation-code copy.
        /// </summary>
        private bool isNew { get; set; }

        #endregion


        #region MaintControl

        /// <summary>
        /// Build method
        /// </summary>
        private void Build()
        {
            // control initialization
            this.VisibleProgressBar = false;
            // Only the status bar is shown on this screen.
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            // Each box is built with the core control detail and a data type. Code fields and
            // Interface Out are capped at 50 characters, while descriptions and the note are
            // capped at 255.
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDisplayCode.MaxLength = 50;
            
            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidationCode.MaxLength = 50;

            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDescription.MaxLength = 255;

            mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDefaultDescription.MaxLength = 255;

            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLookUpNote.MaxLength = 255;

            // The two date boxes get no MaxLength.
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibInterfaceOut.MaxLength = 50;
        }

        /// <summary>
        /// Fill input interface value
        /// </summary>
        private void FillInterfaceValue()
        {
            // Rebuilt from the current elements and then disabled, so the interchange stays
            // read-only until New or Edit enables it.
            maintenanceInterchange1.Build(MaintenanceElements);
            maintenanceInterchange1.EnableControl(false);
        }

        /// <summary>
        /// Save interface value
        /// </summary>
        private void KeepInterfaceValue()
        {
            // Runs after the column values have been written, so the interchange stores its state
            // alongside them.
            maintenanceInterchange1.Keep();
        }

        /// <summary>
        /// Keep the record fields before the record is released.
        /// Always returns true.
        /// </summary>
        private bool Release()
        {
            // keep fields
            Keep();
            // Fields are written back before the record is let go, so edits still in the boxes are
            // not lost; the result goes straight back out of ExecuteAction.
            return true;
        }

        /// <summary>
        /// Fill the current set of field values.
        /// </summary>
        private void Fill()
        {

            // clear controls position
            cClearXceedControls.Execute(this.Controls);

            // For a saved record and a user who is not a LORLANIX coder, the validation code goes
            // back to a plain string box, replacing the combo that New builds for such users. This
            // has to run before the values are loaded below, so the stored code lands in the
            // string box.
            if (MaintenanceElements.RecordState != eMaintRecordState.New && 
                !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
                // The 50-character limit is set again along with the rebuild, matching the one
                // from Build.
                mibValidationCode.MaxLength = 50;
            }

            // fill
            mibUserDisplayCode.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            // Each attribute turns a field key into a column name, which then indexes the record.
            // For example, "UserCodeColumn" yields the column whose value fills the display code
            // box.
            mibValidationCode.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
            // The interchange is rebuilt after the boxes are filled and is left disabled.
            FillInterfaceValue();

            // are the controls for entry
            cSetXceedControlsRecordState.Execute(this.Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));

            // This runs after the record-state call, so for users without the coder flag these two
            // locks on a saved record are applied last.
            if (MaintenanceElements.RecordState != eMaintRecordState.New &&
                !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                this.mibValidationCode.EnableControl(false);
                this.mibDefaultDescription.EnableControl(false);
            }

            // maintenance is not updated.
            this.IsUpdated = false;
        }

        /// <summary>
        /// New method
        /// </summary>
        private void New()
        {
            // clear controls position
            cClearXceedControls.Execute(this.Controls);

            // A new record starts with an empty interchange that can be edited at once.
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);
            
            // are the controls for entry
            cSetXceedControlsRecordState.Execute(this.Controls, true);

            // Users without the coder flag choose the validation code from a combo over
            // "LU_SensitvityLevel", showing user code and description. Coders keep the string box
            // from Build. Fill later switches a saved record back to a string box.
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(
                        eMaintenanceInputDataType.ComboValidation,
                        eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_SensitvityLevel", ""));
            }
           
            // Enables the auto-copy of the display code until Keep or Edit clears it.
            isNew = true;
        }

        /// <summary>
        /// Edit method
        /// </summary>
        private void Edit()
        {
            // Edit does not reload any values; it unlocks what Fill last showed.
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);

            // are the controls for entry
            cSetXceedControlsRecordState.Execute(this.Controls, true);

            // These are the same locks Fill applies, needed here because the record-state call
            // above has just enabled every control.
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                this.mibDefaultDescription.EnableControl(false);
            }

            // An existing record is being edited, so the display code no longer overwrites the
            // validation code.
            isNew = false;
        }

        /// <summary>
		/// Keep
		/// </summary>
		/// <returns>Return true if the process is successful</returns>
		private bool Keep()
        {
            // save
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
            // The same eight field keys as in Fill are used, so each box writes back to the column
            // it was filled from.
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;

            // For new records only, cDefaultInterfaceValue is given the elements and the display
            // code. When it returns true, the interchange is rebuilt from the elements before its
            // values are kept.
            if (MaintenanceElements.RecordState == eMaintRecordState.New && cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
            {
                maintenanceInterchange1.Build(MaintenanceElements);
            }
            // This runs for both new and edited records.
            KeepInterfaceValue();

            // After saving, later edits to the display code are no longer mirrored into the
            // validation code.
            isNew = false;

            // Keep reports no failure path; ExecuteAction returns this value for the Keep action.
            return true;
        }

        /// <summary>
        /// Cancel
        /// </summary>
        private void Cancel()
        {
            // Cancel discards changes by refilling from MaintenanceElements, so anything not yet
            // kept is lost and IsUpdated goes back to false.
            Fill();
        }
        #endregion
        #region IMaintControlFormers Members

        /// <summary>
        /// Execute an action that represent the Maintenance button being clicked.
        /// From the RightSelect
        /// </summary>
        /// <param name="maintenanceAction"></param>
        /// <returns>bool</returns>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release and Keep return their own results, and Verify returns true. Fill, New, Edit,
            // Cancel, Print and any action not listed all end at the final false.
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
                    // "LookUpTableName" attribute and the report type "LookUp".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null,
                        MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);

                    break;

                case eMaintenanceAction.Verify:
                    // Verify performs no checks and always succeeds.
                    return true;
            }
            // return false, not release, not keep
            return false;
        }
        #endregion
        #region Override

        /// <summary>
        /// Process key preview method
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Move to the next control when the enter key is pressed
            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                // 256 is the Windows key-down message and 13 the Enter key code, so Enter moves
                // focus forward like Tab. The message still goes to the base afterwards.
                this.ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        #endregion

        #region Components

        /// <summary>
        /// Multiple list changed event
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            // The interchange list change has no payload; it only marks the record dirty.
            IsUpdated = true;
        }

        /// <summary>
        /// Maintenance input focus event handler
        /// </summary>
        /// <param name="maintenanceInputBox">maintenance input box</param>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // fire pass the focus through the control
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Maintenance input value changed event handler
        /// </summary>
        /// <param name="value">input value</param>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // The new value is ignored; only the dirty flag matters here.
            IsUpdated = true;
        }

        /// <summary>
        /// Region link input control value changed
        /// </summary>
        /// <param name="value">value</param>
        private void mibRegionLink_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Display code text changed
        /// </summary>
        /// <param name="value">value</param>
        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // While the record is new and the validation code holds at most 50 characters, the
            // display code is mirrored into it. For example, typing "HIGH" also sets the
            // validation code to "HIGH".
            if (isNew && this.mibValidationCode.InputText.Length <= 50)
            {
                this.mibValidationCode.InputText = this.mibUserDisplayCode.InputText;
            }
        }

        /// <summary>
        /// Validation code text changed
        /// </summary>
        /// <param name="value">value</param>
        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// User description text changed
        /// </summary>
        /// <param name="value">value</param>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The test reads the stored "ValidateDescription" value from the record, not the box.
            // While that stored value is empty, every change to the user description is copied
            // into the default description.
            if (MaintenanceElements["ValidateDescription"].Length == 0)
            {
                mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }

        private void btnProfileLinks_Click(object sender, EventArgs e)
        {
            // The whole element set is passed, so the profile links apply to the record currently
            // loaded.
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }
        #endregion

        #region Designer

        /// <summary>
        /// Owns the two image lists, which are created with it and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Panel panel1;
        private MaintenanceInputBox mibInterfaceOut;
        private Label lblInterfaceOut;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidationCode;
        private MaintenanceInputBox mibUserDisplayCode;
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
        /// Fills the right-hand panel. Fill builds it, New clears it and Keep stores its values.
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;
        private System.Windows.Forms.Button btnProfileLinks;

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; other controls are left to the base
            // class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base dispose runs on both the disposing and finalizing paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize component method
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpSensitivityLevel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnProfileLinks = new System.Windows.Forms.Button();
            this.mibInterfaceOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibLookUpNote = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDefaultDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidationCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDisplayCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.lblLookUpNote = new System.Windows.Forms.Label();
            this.lblUserDescription = new System.Windows.Forms.Label();
            this.lblDefaultDescription = new System.Windows.Forms.Label();
            this.lblValidationCode = new System.Windows.Forms.Label();
            this.lblUserDisplayCode = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.maintenanceInterchange1 = new LORLANIX.WinRecs.MaintenanceInterchange();
            this.imglStatus = new System.Windows.Forms.ImageList(this.components);
            this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.btnProfileLinks);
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
            this.panel1.Size = new System.Drawing.Size(387, 437);
            this.panel1.TabIndex = 0;
            // 
            // btnProfileLinks
            // 
            this.btnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("btnProfileLinks.Image")));
            this.btnProfileLinks.Location = new System.Drawing.Point(222, 3);
            this.btnProfileLinks.Name = "btnProfileLinks";
            this.btnProfileLinks.Size = new System.Drawing.Size(130, 47);
            this.btnProfileLinks.TabIndex = 25;
            this.btnProfileLinks.Text = "Profile Links";
            this.btnProfileLinks.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProfileLinks.UseVisualStyleBackColor = true;
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(180, 272);
            this.mibInterfaceOut.MaintenanceInputProperty = null;
            this.mibInterfaceOut.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibInterfaceOut.MaxLength = 0;
            this.mibInterfaceOut.Name = "mibInterfaceOut";
            this.mibInterfaceOut.Size = new System.Drawing.Size(172, 20);
            this.mibInterfaceOut.TabIndex = 19;
            this.mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            this.lblInterfaceOut.AutoSize = true;
            this.lblInterfaceOut.Location = new System.Drawing.Point(18, 279);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            this.lblInterfaceOut.TabIndex = 18;
            this.lblInterfaceOut.Text = "Interface Out";
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(180, 241);
            this.mibValidTo.MaintenanceInputProperty = null;
            this.mibValidTo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
            this.mibValidFrom.Location = new System.Drawing.Point(180, 211);
            this.mibValidFrom.MaintenanceInputProperty = null;
            this.mibValidFrom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
            this.mibLookUpNote.Location = new System.Drawing.Point(180, 180);
            this.mibLookUpNote.MaintenanceInputProperty = null;
            this.mibLookUpNote.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
            this.mibDefaultDescription.Location = new System.Drawing.Point(180, 150);
            this.mibDefaultDescription.MaintenanceInputProperty = null;
            this.mibDefaultDescription.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
            this.mibUserDescription.Location = new System.Drawing.Point(180, 119);
            this.mibUserDescription.MaintenanceInputProperty = null;
            this.mibUserDescription.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
            this.mibValidationCode.Location = new System.Drawing.Point(180, 89);
            this.mibValidationCode.MaintenanceInputProperty = null;
            this.mibValidationCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
            this.mibUserDisplayCode.Location = new System.Drawing.Point(180, 58);
            this.mibUserDisplayCode.MaintenanceInputProperty = null;
            this.mibUserDisplayCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibUserDisplayCode.MaxLength = 0;
            this.mibUserDisplayCode.Name = "mibUserDisplayCode";
            this.mibUserDisplayCode.Size = new System.Drawing.Size(172, 20);
            this.mibUserDisplayCode.TabIndex = 1;
            this.mibUserDisplayCode.TagText = "";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(18, 247);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 12;
            this.lblValidTo.Text = "Valid To";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(18, 217);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(18, 186);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(18, 125);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(18, 156);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(18, 95);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(19, 64);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 0;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(387, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 437);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.maintenanceInterchange1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(390, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(390, 437);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(390, 437);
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
            // MaintLookUpSensitivityLevel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpSensitivityLevel";
            this.Size = new System.Drawing.Size(780, 437);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
