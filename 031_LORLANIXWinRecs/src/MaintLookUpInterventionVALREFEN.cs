using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI;
using LORLANIX.WinRecs;
using LORLANIX.ClientInterfaces;
using LORLANIX.Utility;
using LORLANIX.DataAccess;
using Xceed.Editors;
using LORLANIX.EditsRules;
using Xceed.Grid;
using LORLANIX.Tools;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// UserControl for Look Up table of InterventionVALREFEN records.
    /// </summary>
    public class MaintLookUpInterventionVALREFEN : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Class Members

        /// <summary>
        /// This holds instances of Component objects that are implements
        /// the System.ComponentModel.IContainer interface.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// A Panel control used for holding the LookUp Name, Code, Interface controls.
        /// </summary>
        private Panel panel1;

        /// <summary>
        /// A Label control that displays 'Valid To'.
        /// </summary>
        private Label lblValidTo;

        /// <summary>
        /// A Label control that displays 'Valid From'.
        /// </summary>
        private Label lblValidFrom;

        /// <summary>
        /// A Label control that displays 'Look Up Note'.
        /// </summary>
        private Label lblLookUpNote;

        /// <summary>
        /// A Label control that displays 'User Description'.
        /// </summary>
        private Label lblUserDescription;

        /// <summary>
        /// A Label control that displays 'Default Description'.
        /// </summary>
        private Label lblDefaultDescription;

        /// <summary>
        /// A Label control that displays 'Validation Code'.
        /// </summary>
        private Label lblValidationCode;

        /// <summary>
        /// A Label control that displays 'User Display Code'.
        /// </summary>
        private Label lblUserDisplayCode;

        /// <summary>
        /// A Splitter control used to give control the ability to resize the panel1.
        /// </summary>
        private Splitter splitter1;

        /// <summary>
        /// A panel control used to hold the interchange profile information.
        /// </summary>
        private Panel panel2;

        /// <summary>
        /// An ImageList used to hold the status check mark images.
        /// </summary>
        private ImageList imglStatus;

        /// <summary>
        /// An ImageList to store all the Intervention Profile images.
        /// </summary>
        private ImageList imglTrigger;

        /// <summary>
        /// A Maintenance Interchange Control
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;

        /// <summary>
        /// A MaintenanceInputBox Xceed control used to hold the Valid To value
        /// </summary>
        private MaintenanceInputBox mibValidTo;

        /// <summary>
        /// A MaintenanceInputBox Xceed control used to hold the Valid From value
        /// </summary>
        private MaintenanceInputBox mibValidFrom;

        /// <summary>
        /// A MaintenanceInputBox Xceed control used to hold the Lookup Note value
        /// </summary>
        private MaintenanceInputBox mibLookUpNote;

        /// <summary>
        /// A MaintenanceInputBox Xceed control used to hold the Default Description value
        /// </summary>
        private MaintenanceInputBox mibDefaultDescription;

        /// <summary>
        /// A MaintenanceInputBox Xceed control used to hold the User Description value
        /// </summary>
        private MaintenanceInputBox mibUserDescription;

        /// <summary>
        /// A MaintenanceInputBox Xceed control used to hold the Validation Code value
        /// </summary>
        private MaintenanceInputBox mibValidationCode;

        /// <summary>
        /// A MaintenanceInputBox Xceed control used to hold the User Display Code value
        /// </summary>
        private MaintenanceInputBox mibUserDisplayCode;

        /// <summary>
        /// Button that opens the profile links for the current record.
        /// </summary>
        private WinButton wbtnProfileLinks;

        /// <summary>
        /// A MaintenanceInputBox Xceed control used to hold the Interface Out value
        /// </summary>
        private MaintenanceInputBox mibInterfaceOut;

        /// <summary>
        /// A Label control that displays 'Interface Out'.
        /// </summary>
        private Label lblInterfaceOut;

        #endregion Class Members

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the MaintLookUpInterventionVALREFEN class.
        /// </summary>
        /// <param name="maintenanceElements"> the maintenance object. </param>
        public MaintLookUpInterventionVALREFEN(IMaintenanceElements maintenanceElements)
        {
            /// Required designer variable.
            InitializeComponent();

            /// Assign the maintenance object
            this.MaintenanceElements = maintenanceElements;

            /// Build row information
            this.Build();
            // Runs after Build() so the layout fetch applies to controls that are already
            // configured.
            cFetchLookUpLayout.Execute(213, this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            /// Subscribe to the MaintenanceInputControlFocus events
            this.mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            // Every input box routes focus to the same handler, so the base class is told which
            // field is active.
            this.mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            this.mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);

            /// Subscribe to the MaintenanceInputValueChanged events for this user control.
            /// this below line is required because this user control is associated
            /// with a single record from one resultset.  If a user control
            /// has multiple records of data from multiple resultsets, then this
            /// event need not be subscribed.
            this.mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibUserDisplayCode_MaintenanceInputValueChanged);
            // Each value-changed handler only marks the record as updated. The User Description
            // handler also copies text into the default description.
            this.mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibValidationCode_MaintenanceInputValueChanged);
            this.mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibUserDescription_MaintenanceInputValueChanged);
            this.mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            this.mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);

            // Adding or removing interchange list items counts as a change to the record.
            this.maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(this.maintenanceInterchange1_MaintenanceMultipleListChanged);

            // Opens the profile links for the current maintenance elements.
            this.wbtnProfileLinks.Click += new EventHandler(this.wbtnProfileLinks_Click);
        }

        #endregion Constructors and Destructors

        #region Public Properties

        #endregion Public Properties

        // ===========================================================================================
        // Main Functions
        // ===========================================================================================

        #region Private Properties

        /// <summary>
        /// Gets the maintenance object.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion Private Properties

        #region Class Functions

        /// <summary>
        /// Builds all input controls that pertain to the CodeLookUp
        /// record.  This is required because certain data elements
        /// are associated with the record being viewed.
        /// </summary>
        private void Build()
        {
            /// Set default values for visible controls
            this.VisibleProgressBar = false;
            // Only the status bar is shown for this screen.
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            // User Display Code
            this.mibUserDisplayCode.Build(
                this.MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.String));

            // Length limits are set here once. Only the validation code box is rebuilt elsewhere,
            // and it must receive the same limit again.
            this.mibUserDisplayCode.MaxLength = 50;

            // Validation Code
            this.mibValidationCode.Build(
                this.MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.String));

            // Fill() reapplies this limit when it rebuilds the box; change both together.
            this.mibValidationCode.MaxLength = 10;

            // User Description
            this.mibUserDescription.Build(
                this.MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.String));

            this.mibUserDescription.MaxLength = 255;

            // Default Description
            this.mibDefaultDescription.Build(
                this.MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.String));

            this.mibDefaultDescription.MaxLength = 255;

            // Look Up Note
            this.mibLookUpNote.Build(
                this.MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.String));

            this.mibLookUpNote.MaxLength = 255;

            // Valid From
            this.mibValidFrom.Build(
                this.MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            // Valid To
            this.mibValidTo.Build(
                this.MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            // Interface Out
            this.mibInterfaceOut.Build(
                this.MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(
                    eMaintenanceInputDataType.String));

            this.mibInterfaceOut.MaxLength = 50;
        }

        private void FillInterfaceValue()
        {
            this.maintenanceInterchange1.Build(this.MaintenanceElements);
            // A freshly filled record shows its profile values without allowing changes.
            this.maintenanceInterchange1.EnableControl(false);
        }

        private void KeepInterfaceValue()
        {
            // Commits the interchange list's values for the current record.
            this.maintenanceInterchange1.Keep();
        }

        /// <summary>
        /// Release commits exactly as Keep does and returns its result.
        /// </summary>
        private bool Release()
        {
            return this.Keep();
        }

        /// <summary>
        /// Fills the controls with the record contents.
        /// </summary>
        private void Fill()
        {
            /// The <c> cClearXceedControls </c> is used to clear any data
            /// associated with the Xceed User Controls.  This function
            /// is written because the <c> MaintenanceWorkArea </c> does not
            /// call the Clear() function
            cClearXceedControls.Execute(this.Controls);

            /// Check the validation code mibs
            /// There may be a better way to solve this issue, but allowing
            /// a user to edit the Load Reason Value during a keep add when validation code editing is not
            /// permitted would not allow the program to edit with Voyager.

            /// This is because Voyager will allow me to edit on load but it does not
            /// save the edited Validation Code again so the record is not saved and
            /// causes other issues.
            if (this.MaintenanceElements.RecordState != eMaintRecordState.New && !this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                // For existing records and non-coder users, the validation code box is rebuilt as
                // a plain string input. This undoes the validation combo that New() builds for
                // non-coders, so an existing code is shown as text rather than picked from the
                // list.
                this.mibValidationCode.Build(
                    this.MaintenanceElements.CoreController.CoreControlDetail,
                    new cMaintenanceInputProperty(
                        eMaintenanceInputDataType.String));

                // Keep this equal to the limit set in Build(); rebuilding the box here would
                // otherwise leave it without the 10-character cap.
                this.mibValidationCode.MaxLength = 10;
            }

            /// Fill control with data elements and subscribe to the
            /// MaintenanceInputValueChanged events for this user control.
            this.mibUserDisplayCode.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            // Each control is loaded from the column named by the work-area attributes. Keep()
            // writes back through the same attribute keys.
            this.mibValidationCode.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            this.mibUserDescription.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            this.mibDefaultDescription.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            this.mibLookUpNote.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            this.mibValidFrom.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            this.mibValidTo.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            this.mibInterfaceOut.InputText = this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

            // The interchange list is rebuilt and disabled here, so it stays read-only until New
            // or Edit enables it.
            this.FillInterfaceValue();

            /// set the modified value for the cleared controls
            cSetXceedControlsRecordState.Execute(
                this.Controls,
                this.MaintenanceElements.RecordState == eMaintRecordState.Edit
            || this.MaintenanceElements.RecordState == eMaintRecordState.New);

            /// if this is not a new lookup then set the controls to read only
            if (this.MaintenanceElements.RecordState != eMaintRecordState.New && !this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                // This runs after the clear, fill and record-state calls, so the disabled state is
                // the last one applied. Non-coders can then view but not change an existing
                // entry's validation code or default description.
                this.mibValidationCode.EnableControl(false);
                this.mibDefaultDescription.EnableControl(false);
            }

            /// set the IsUpdated flag to false
            this.IsUpdated = false;
        }

        /// <summary>
        /// Sets the controls to accept values for a new record.
        /// </summary>
        private void New()
        {
            // The interchange list is cleared and enabled separately below.
            cClearXceedControls.Execute(this.Controls);

            /// Delete all items from the listview interchange controls
            this.maintenanceInterchange1.Clear();
            // Profile values can be added for the new entry straight away.
            this.maintenanceInterchange1.EnableControl(true);

            /// set the modified value for the cleared controls
            cSetXceedControlsRecordState.Execute(this.Controls, true);

            // Coders keep the plain text validation code box built in Build().
            if (!this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                // A non-coder adding an entry picks the validation code from the
                // ICD_InterventionsVALREFEN validation list instead of typing it. Fill() switches the
                // box back to plain text once the record is no longer new.
                this.mibValidationCode.Build(
                    this.MaintenanceElements.CoreController.CoreControlDetail,
                    new cMaintenanceInputProperty(
                        eMaintenanceInputDataType.ComboValidation,
                        eMaintenanceComboDisplay.ValidateCode,
                        40,
                        "ICD_InterventionsVALREFEN",
                        ""));
            }
        }

        /// <summary>
        /// Sets the controls to accept values for a edited record.
        /// </summary>
        private void Edit()
        {
            // Both the list and its values are opened for editing; Fill() left them disabled.
            this.maintenanceInterchange1.EnableControl(true);
            this.maintenanceInterchange1.EnableValue(true);

            /// Set the modified value for all the controls
            cSetXceedControlsRecordState.Execute(this.Controls, true);

            if (!this.MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                // Edit repeats the Fill() restriction after the record-state call above, so
                // starting an edit does not reopen these two fields to non-coders.
                this.mibValidationCode.EnableControl(false);
                this.mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Commits the record.
        /// </summary>
        /// <returns> True, if successful; False, otherwise </returns>
        private bool Keep()
        {
            /// on a keep during an edit session, all we need to do is replace
            /// all the maintenance elements with the new values.  the ICD Controller
            /// will take care of the rest.
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = this.mibUserDisplayCode.InputText;
            // The validation code is written back even when the box is disabled. It then still
            // holds the value loaded by Fill(), so the stored code is unchanged.
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = this.mibValidationCode.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = this.mibUserDescription.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = this.mibDefaultDescription.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = this.mibLookUpNote.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = this.mibValidFrom.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = this.mibValidTo.InputText;
            this.MaintenanceElements[this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = this.mibInterfaceOut.InputText;
            // For a new record, all fields are first written to the elements so
            // cDefaultInterfaceValue sees the entered values. When it reports true, the
            // interchange list is rebuilt from those elements before being kept below.
            if (this.MaintenanceElements.RecordState == eMaintRecordState.New && cDefaultInterfaceValue.Execute(this.MaintenanceElements, this.mibUserDisplayCode.InputText))
            {
                this.maintenanceInterchange1.Build(this.MaintenanceElements);
            }

            // The interchange values are kept after the field values and any rebuild, so they are
            // saved together with the record.
            this.KeepInterfaceValue();

            // Keep never reports failure; any rejection of the values has to come from whatever
            // processes the elements afterwards.
            return true;
        }

        /// <summary>
        /// Cancels the current maintenance session.
        /// </summary>
        private void Cancel()
        {
            // Cancel discards unsaved screen changes by reloading every control, and the
            // interchange list, from the current maintenance elements. It also reapplies the
            // non-coder restrictions.
            this.Fill();
        }

        // ===========================================================================================
        // Function : ExecuteAction
        // Parms    : eMaintAction enumeration
        // Returns  : bool
        // Notes    : Execute the desired maintenance request
        // ===========================================================================================
        /// <summary>
        /// This function is the operational center of the user control.
        /// All maintenance requests go through this function to decide
        /// what should be done.  This function receives one of several
        /// permitted enumerated maintenance elements and it determines
        /// what function is to be performed.
        /// </summary>
        /// <param name="maintenanceAction"> the type of maintenance. </param>
        /// <returns> True, if successful; False, otherwise </returns>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Only Release, Keep and Verify return a real result. Fill, New, Edit, Cancel and
            // Print fall through to the final false even when they ran. Actions not listed here
            // also return false.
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
                    // Prints the current record using the lookup table name from the work-area
                    // attributes and the "LookUp" report group.
                    cLaunchReportSelect.Execute(
                        this.MaintenanceElements.CoreController,
                        null,
                        this.MaintenanceElements.RecordID,
                        this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
                        "LookUp",
                        null);
                    break;

                case eMaintenanceAction.Verify:
                    // Verify always passes; no field checks are made on this screen.
                    return true;

                default:
                    return false;
            }

            // Reached only by the actions that break out of the switch above.
            return false;
        }
        #endregion Class Functions

        #region Base Class Overrides

        /// <summary>
        /// Traps the enter key in the field entry process and moves to the next field.
        /// </summary>
        /// <param name="m"> the message. </param>
        /// <returns> a value indicating whether the action has occurred. </returns>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 256 is WM_KEYDOWN and 13 is the Enter key. Enter moves focus to the next field like
            // Tab.
            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                this.ProcessTabKey(true);
            }

            // The message is still passed on, so Enter is not swallowed by this override.
            return base.ProcessKeyPreview(ref m);
        }

        #endregion Base Class Overrides

        #region Event Handlers

        // ===========================================================================================
        // Function : maintenanceInterchange1_MaintenanceMultipleListChanged
        // Parms    :
        // Returns  :
        // Notes    : Label changed, make the changes and prompt the "save?" message in the close form method.
        // =====================I======================================================================
        /// <summary>
        /// Event handler method for the maintenanceInterchange1 control.
        /// This handler will set the inputPanelModification flag to True if
        /// the items are added or deleted from the listview.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            /// when the item is added or deleted from the listview,
            /// just set the isUpdated to True
            this.IsUpdated = true;
        }

        /// <summary>
        /// Handles the focus events generated by this User Control.
        /// </summary>
        /// <param name="maintenanceInputBox"> Input Box that received event. </param>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Passes focus to the base class so it can track the active field.
            this.OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Event handler method for the MaintenanceInputValueChanged routed event.
        /// This method will a set the IsUpdated flag to true if the value of a
        /// MaintenanceInputBox is changed.
        /// </summary>
        /// <param name="value"> the input text. </param>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            /// this sets the IsUpdated flag to true
            this.IsUpdated = true;
        }

        /// <summary>
        /// Event handler method for the MaintenanceInputValueChanged routed event.
        /// This method will a set the IsUpdated flag to true if the value of a
        /// MaintenanceInputBox is changed.
        /// </summary>
        /// <param name="value"> the input text. </param>
        private void mibRegionLink_MaintenanceInputValueChanged(string value)
        {
            /// this sets the IsUpdated flag to true
            this.IsUpdated = true;
        }

        /// <summary>
        /// Event handler method for the MaintenanceInputValueChanged routed event.
        /// This method will a set the IsUpdated flag to true if the value of a
        /// MaintenanceInputBox is changed.
        /// </summary>
        /// <param name="value"> the input text. </param>
        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            /// this sets the IsUpdated flag to true
            this.IsUpdated = true;
        }

        /// <summary>
        /// Event handler method for the MaintenanceInputValueChanged routed event.
        /// This method will a set the IsUpdated flag to true if the value of a
        /// MaintenanceInputBox is changed.
        /// </summary>
        /// <param name="value"> the input text. </param>
        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            /// this sets the IsUpdated flag to true
            this.IsUpdated = true;
        }

        /// <summary>
        /// Event handler method for the MaintenanceInputValueChanged routed event.
        /// This method will a set the IsUpdated flag to true if the value of a
        /// MaintenanceInputBox is changed.  It also duplicates the user description
        /// if the replica description is empty.
        /// </summary>
        /// <param name="value"> the input text. </param>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            /// this sets the IsUpdated flag to true
            this.IsUpdated = true;
            // The test reads the stored record value, not the Default Description box. While the
            // stored value is empty, every change to User Description overwrites the box. This
            // includes text typed into the box by hand, until a stored value exists.
            if (this.MaintenanceElements["ValidateDescription"].Length == 0)
            {
                // The copy happens only while the stored default description is empty, so a new
                // entry gets a default description matching its user description.
                this.mibDefaultDescription.InputText = this.mibUserDescription.InputText;
            }
        }

        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            // The profile links are shown for the current maintenance elements; this handler does
            // not set IsUpdated.
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }
        #endregion Event Handlers

        #region Dispose, InitializeComponent

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> A value indicating whether the method was called directly. </param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed, and only when called directly.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method loads all the resources for this form from the resx file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpSCUCodes));
            this.panel1 = new System.Windows.Forms.Panel();
            this.mibInterfaceOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.wbtnProfileLinks = new Xceed.Editors.WinButton();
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

        #endregion Dispose, InitializeComponent
    }
}
