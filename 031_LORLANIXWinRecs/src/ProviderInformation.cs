/*
 * Shows and edits one provider record: input boxes on the left hold values read from and written
 * back to keys of the IMaintenanceElements collection, and a MaintenanceInterchange list on the
 * right holds interface values. The host drives the panel through ExecuteAction. Fill loads the
 * boxes and sets what is editable from the record state, Keep writes the boxes back, and Cancel
 * reloads. Value-change handlers mark the panel updated, copy defaults between related fields and
 * rerun field checks. Each check asks cProviderMaintenanceValidate for a message and shows or
 * hides it. The constructor order matters: controls are created first, then the elements
 * collection is stored, and only then does Build read from it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid;

using LORLANIX.Utility;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// IsUpdated, the panel's unsaved-change flag set by the handlers below and cleared by Fill, is
    /// inherited from the base class.
    /// </summary>
    public class ProviderInformation : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Data Elements

        private System.ComponentModel.IContainer components;
        private Panel panel2;
        private Panel panel1;
        /// <summary>
        /// Each input box is paired with a label and mapped to one MaintenanceElements key in Fill
        /// and Keep.
        /// </summary>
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
        private Panel panel3;
        /// <summary>
        /// Rebuilt from MaintenanceElements by Fill and, for a new record, by Keep. It saves
        /// through its own Keep when the panel keeps.
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;
        private MaintenanceInputBox mibCJRRSurgonID;
        private Label lblCJRRSurgonID;
        /// <summary>
        /// The click handler hands the elements collection to cShowMaintenanceProfileLinks.
        /// </summary>
        private WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private Label lblInterfaceOut;
        private MaintenanceInputBox mibROIRequestID;
        private Label lblROIRequestID;

        #endregion

        #region Controller Methods

        /// <summary>Constructor</summary>
        public ProviderInformation(IMaintenanceElements maintenanceElements)
        {
            // Must run first, because Build and the event wiring below dereference the boxes it
            // creates.
            InitializeComponent();

            MaintenanceElements = maintenanceElements;
            // This cast throws InvalidCastException if the collection's validator is any other
            // type. The provider-specific vUserDisplayCode and date checks need this type.
            MaintenanceValidate = (cProviderMaintenanceValidate)maintenanceElements.MaintenanceValidate;

            // Build reads CoreController from MaintenanceElements, so the property must be
            // assigned before this call.
            this.Build();

            // All ten boxes report focus through one shared handler, which forwards the box to
            // OnMaintenanceFieldFocus.
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCJRRSurgonID.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibROIRequestID.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Five boxes get their own handlers for defaulting, uppercasing or date checks, and
            // five share the generic one. Every handler sets IsUpdated.
            mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChange);
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChange);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChange);
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidFrom_MaintenanceInputValueChange);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidTo_MaintenanceInputValueChange);
            mibCJRRSurgonID.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibROIRequestID.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            // Adding or removing interchange entries counts as an unsaved change, the same as
            // editing a box.
            this.maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);
            this.wbtnProfileLinks.Click += new System.EventHandler(this.wbtnProfileLinks_Click);
        }

        /// <summary>
        /// Set once in the constructor. Fill, Keep and the handlers read and write record values
        /// through its string indexer.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        private cProviderMaintenanceValidate MaintenanceValidate { get; set; }

        /// <summary>Build controls and setup to be the initial state</summary>
        private void Build()
        {
            // The message view is shown because every validation result is reported through it.
            this.VisibleProgressBar = false;
            this.VisibleMessageView = true;
            this.VisibleStatusBar = true;
            // Codes, the interface-out value and the surgeon ID are limited to 50 characters;
            // descriptions and the note to 255. The two date boxes get no MaxLength.
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDisplayCode.MaxLength = 50;
            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidationCode.MaxLength = 50;
            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDescription.MaxLength = 255;
            mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDefaultDescription.MaxLength = 255;
            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLookUpNote.MaxLength = 255;
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibInterfaceOut.MaxLength = 50;
            mibCJRRSurgonID.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibCJRRSurgonID.MaxLength = 50;
            // Unlike the other boxes, this is a lookup built from "LU_ROI_Requesters" that shows
            // user code with description. It gets 40 and an empty string as further property
            // arguments, and no MaxLength.
            mibROIRequestID.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.LookSystem, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_ROI_Requesters", ""));
        }

        /// <summary>Fill interface values into maintenanceInterchange</summary>
        private void FillInterfaceValue()
        {
            // Fill always leaves the list disabled. Only New and Edit enable it.
            maintenanceInterchange1.Build(MaintenanceElements);
            maintenanceInterchange1.EnableControl(false);
        }

        /// <summary>Keep interface values from maintenanceInterchange</summary>
        private void KeepInterfaceValue()
        {
            maintenanceInterchange1.Keep();
        }

        /// <summary>Release</summary>
        private bool Release()
        {
            // Writes the boxes into the collection but returns false whatever Keep returns.
            this.Keep();
            return false; //no need to for IsKept flag, no communication with core program
        }

        /// <summary>Fill all controls with the information from this panel's core maintenance element collection</summary>
        private void Fill()
        {
            cClearXceedControls.Execute(this.Controls);
            // Setting UserCode first matters. If this raises its value-changed handler, that
            // handler may copy the display code into the validation-code and interface-out boxes.
            // The later assignments from ValidateCode and InterfaceOut then overwrite those copies
            // with the stored values.
            mibUserDisplayCode.InputText = MaintenanceElements["UserCode"];
            mibValidationCode.InputText = MaintenanceElements["ValidateCode"];
            mibUserDescription.InputText = MaintenanceElements["UserDescription"];
            mibDefaultDescription.InputText = MaintenanceElements["ValidateDescription"];
            mibLookUpNote.InputText = MaintenanceElements["LookUpNote"];
            mibValidFrom.InputText = MaintenanceElements["ValidFrom"];
            mibValidTo.InputText = MaintenanceElements["ValidTo"];
            mibInterfaceOut.InputText = MaintenanceElements["InterfaceOut"];
            mibCJRRSurgonID.InputText = MaintenanceElements["CJRRSurgeonID"];
            mibROIRequestID.InputText = MaintenanceElements["Requestor"];
            FillInterfaceValue();
            // Boxes are editable only when the record state is Edit or New; in any other state the
            // panel is read-only.
            cSetXceedControlsRecordState.Execute(this.Controls,
                MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                MaintenanceElements.RecordState == eMaintRecordState.New);
            // Editing restricted to LORLANIX coders when editing existing record
            if (MaintenanceElements.RecordState != eMaintRecordState.New && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
            // Refreshes the messages for the loaded values. IsUpdated is cleared last so that
            // loading and any handlers it triggered do not count as user changes.
            this.Validation();
            base.IsUpdated = false;
        }

        /// <summary>Enable controls for New</summary>
        private void New()
        {
            // Clears the boxes and the interchange without reading the collection, then enables
            // everything. No validation runs here.
            cClearXceedControls.Execute(Controls);
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);

            cSetXceedControlsRecordState.Execute(this.Controls, true);
        }

        /// <summary>Enable controls for Edit</summary>
        private void Edit()
        {
            // Does not reload values; it only enables controls. Unlike Fill, the non-coder
            // restriction here does not test RecordState.
            maintenanceInterchange1.EnableControl(true);

            cSetXceedControlsRecordState.Execute(Controls, true);
            // Editing restricted to LORLANIX coders when editing existing record
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
            this.Validation();
        }

        /// <summary>Keep information from controls in maintenance elements collection for this panel</summary>
        private bool Keep()
        {
            // Only ValidateCode is trimmed; for example " AB " is stored as "AB". All other text
            // is stored exactly as typed.
            MaintenanceElements["UserCode"] = mibUserDisplayCode.InputText;
            MaintenanceElements["ValidateCode"] = mibValidationCode.InputText.Trim();
            MaintenanceElements["UserDescription"] = mibUserDescription.InputText;
            MaintenanceElements["ValidateDescription"] = mibDefaultDescription.InputText;
            MaintenanceElements["LookUpNote"] = mibLookUpNote.InputText;
            MaintenanceElements["ValidFrom"] = mibValidFrom.InputText;
            MaintenanceElements["ValidTo"] = mibValidTo.InputText;
            MaintenanceElements["InterfaceOut"] = mibInterfaceOut.InputText;
            MaintenanceElements["CJRRSurgeonID"] = mibCJRRSurgonID.InputText;
            MaintenanceElements["Requestor"] = mibROIRequestID.InputText;
            // For a new record, cDefaultInterfaceValue receives the display code. When it returns
            // true, the interchange is rebuilt from the updated collection, so the list that
            // KeepInterfaceValue then saves reflects those defaults.
            if (MaintenanceElements.RecordState == eMaintRecordState.New)
            {
                if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
                {
                    this.maintenanceInterchange1.Build(MaintenanceElements);
                }
            }
            KeepInterfaceValue();
            // Always reports success. No validation happens here; Verify is the separate action
            // for that.
            return true;
        }

        /// <summary>Cancel, fill everything back to this panel and its user controls</summary>
        private void Cancel()
        {
            // Discards edits by reloading from the collection. This works only because Keep is the
            // one place that writes the boxes back.
            this.Fill();
        }

        /// <summary>Verify</summary>
        private bool Verify()
        {
            return this.Validation();
        }

        #endregion

        #region User Defined Methods

        /// <summary>Execute all maintenance actions</summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release, Keep and Verify return their own results. Fill, New, Edit, Cancel, Print
            // and any unlisted action return false.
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
                    // Launches report selection for this record, passing its ID, the work area's
                    // "LookUpTableName" attribute and "Provider".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,
                        MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Provider", null);
                    break;

                case eMaintenanceAction.Verify:
                    return Verify();
            }
            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x0100 is the Windows WM_KEYDOWN message. Enter moves focus forward like Tab, and
            // the message is still passed on to the base class.
            if ((m.Msg == 0x0100) && ((int)m.WParam == (int)Keys.Enter))
                this.ProcessTabKey(true);

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>Work area load event handler</summary>
        private void WorkAreaType_Load(object sender, System.EventArgs e)
        {
            this.Validation();
        }

        /// <summary>Maintenance list changed event handler</summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            base.IsUpdated = true;
        }

        /// <summary>Maintenance input box's focus event handler</summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            this.OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>Maintenance input box's value change event handler</summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            base.IsUpdated = true;
        }

        /// <summary>Maintenance input box's value change event handler</summary>
        private void mibRegionLink_MaintenanceInputValueChanged(string value)
        {
            base.IsUpdated = true;
        }

        /// <summary>Maintenance input box's value change event handler</summary>
        private void mibUserDisplayCode_MaintenanceInputValueChange(string value)
        {
            base.IsUpdated = true;
            // Tests the stored ValidateCode, not the box, so the copy repeats on every keystroke
            // until Keep has stored a code. For example, typing "ab" on a new record puts "ab" in
            // the validation-code box, whose own handler uppercases it to "AB". InterfaceOut
            // follows the same rule.
            if (MaintenanceElements["ValidateCode"].Length == 0)         //mibValidationCode
                mibValidationCode.InputText = mibUserDisplayCode.InputText;
            if (MaintenanceElements["InterfaceOut"].Length == 0)
                mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
            this.vUserDisplayCode();
        }

        private void mibValidationCode_MaintenanceInputValueChange(string value)
        {
            base.IsUpdated = true;
            // Uppercases in place, so "ab1" becomes "AB1". If this assignment raises the event
            // again, that pass finds the text already uppercase.
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

        private void mibUserDescription_MaintenanceInputValueChange(string value)
        {
            base.IsUpdated = true;
            // Same pattern as the display code: the default description follows the user
            // description while the stored ValidateDescription is empty.
            if (MaintenanceElements["ValidateDescription"].Length == 0)       //mibDefaultDescription
                mibDefaultDescription.InputText = mibUserDescription.InputText;
        }

        private void mibValidFrom_MaintenanceInputValueChange(string value)
        {
            base.IsUpdated = true;
            // Both the single-date check and the from/to range check rerun on either date, so a
            // range message clears as soon as either end is corrected.
            this.vCheckValidFromDate();
            this.vCheckBeforeValidToDate();
        }

        private void mibValidTo_MaintenanceInputValueChange(string value)
        {
            base.IsUpdated = true;
            this.vCheckValidToDate();
            this.vCheckBeforeValidToDate();
        }

        private void wbtnProfileLinks_Click(object sender, System.EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }

        #region Local Validation

        /// <summary>Validate by local properties</summary>
        /// <returns>
        /// True
        /// if this no invalid element
        /// </returns>
        private bool Validation()
        {
            // Every check runs, with no early exit, so each one shows or hides its own message. In
            // any state other than Edit or New nothing is checked.
            bool isInvalid = false;

            // Verify fields in Edit and New mode.
            if (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New)
            {
                if (!this.vUserDisplayCode()) isInvalid = true;
                if (!this.vCheckValidFromDate()) isInvalid = true;
                if (!this.vCheckValidToDate()) isInvalid = true;
                if (!this.vCheckBeforeValidToDate()) isInvalid = true;
            }
            // Verify therefore succeeds for any record whose state is neither Edit nor New.
            return !isInvalid;
        }

        private bool vUserDisplayCode()
        {
            // Each check sends the control name and current text to the validator. If the returned
            // message is to be shown, it is displayed and the check fails. Otherwise the message
            // with that number is hidden, so an earlier warning clears once the field is fixed.
            cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vUserDisplayCode("mibUserDisplayCode", mibUserDisplayCode.InputText);
            if (maintenanceMessage.ShowMessage)
            {
                this.OnMaintenanceMessageShow(maintenanceMessage);
                return false;
            }
            this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
            return true;
        }

        private bool vCheckValidFromDate()
        {
            cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vCheckValidFromDate("mibValidFrom", mibValidFrom.InputText);
            if (maintenanceMessage.ShowMessage)
            {
                this.OnMaintenanceMessageShow(maintenanceMessage);
                return false;
            }
            this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
            return true;
        }

        private bool vCheckValidToDate()
        {
            cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vCheckValidToDate("mibValidTo", mibValidTo.InputText);
            if (maintenanceMessage.ShowMessage)
            {
                this.OnMaintenanceMessageShow(maintenanceMessage);
                return false;
            }
            this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
            return true;
        }

        private bool vCheckBeforeValidToDate()
        {
            // The range check sends both date texts and reports its message under the Valid From
            // box's name.
            cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vCheckBeforeValidToDate("mibValidFrom", mibValidFrom.InputText, mibValidTo.InputText);
            if (maintenanceMessage.ShowMessage)
            {
                this.OnMaintenanceMessageShow(maintenanceMessage);
                return false;
            }
            this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
            return true;
        }

        #endregion Local Validation

        #endregion

        #region Component Designer generated code

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true and the container
            // is non-null; the base class then disposes the rest.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel2 fills the control. Inside it, panel1 docks left at 308 pixels wide with the
        /// inputs, a 3-pixel splitter follows, and panel3 fills the rest with the interchange. Tab
        /// order runs through the label and box pairs from top to bottom, from 0 to 19, and ends
        /// with the Profile Links button at 20, even though the button sits at the top right.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProviderInformation));
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.maintenanceInterchange1 = new MaintenanceInterchange();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mibInterfaceOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.wbtnProfileLinks = new Xceed.Editors.WinButton();
            this.mibCJRRSurgonID = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblCJRRSurgonID = new System.Windows.Forms.Label();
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
            this.mibROIRequestID = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblROIRequestID = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.splitter1);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(574, 319);
            this.panel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.maintenanceInterchange1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(311, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(263, 319);
            this.panel3.TabIndex = 2;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(263, 319);
            this.maintenanceInterchange1.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(308, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 319);
            this.splitter1.TabIndex = 27;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.mibROIRequestID);
            this.panel1.Controls.Add(this.lblROIRequestID);
            this.panel1.Controls.Add(this.mibInterfaceOut);
            this.panel1.Controls.Add(this.lblInterfaceOut);
            this.panel1.Controls.Add(this.wbtnProfileLinks);
            this.panel1.Controls.Add(this.mibCJRRSurgonID);
            this.panel1.Controls.Add(this.lblCJRRSurgonID);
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
            this.panel1.Size = new System.Drawing.Size(308, 319);
            this.panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(119, 278);
            this.mibInterfaceOut.MaintenanceInputProperty = null;
            this.mibInterfaceOut.MaxLength = 0;
            this.mibInterfaceOut.Name = "mibInterfaceOut";
            this.mibInterfaceOut.Size = new System.Drawing.Size(172, 20);
            this.mibInterfaceOut.TabIndex = 19;
            this.mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            this.lblInterfaceOut.AutoSize = true;
            this.lblInterfaceOut.Location = new System.Drawing.Point(14, 282);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            this.lblInterfaceOut.TabIndex = 18;
            this.lblInterfaceOut.Text = "Interface Out";
            // 
            // wbtnProfileLinks
            // 
            this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
            this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnProfileLinks.Location = new System.Drawing.Point(169, 3);
            this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            this.wbtnProfileLinks.Name = "wbtnProfileLinks";
            this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            this.wbtnProfileLinks.TabIndex = 20;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibCJRRSurgonID
            // 
            this.mibCJRRSurgonID.BackColor = System.Drawing.SystemColors.Window;
            this.mibCJRRSurgonID.InputText = "";
            this.mibCJRRSurgonID.Location = new System.Drawing.Point(119, 226);
            this.mibCJRRSurgonID.MaintenanceInputProperty = null;
            this.mibCJRRSurgonID.MaxLength = 0;
            this.mibCJRRSurgonID.Name = "mibCJRRSurgonID";
            this.mibCJRRSurgonID.Size = new System.Drawing.Size(172, 20);
            this.mibCJRRSurgonID.TabIndex = 15;
            this.mibCJRRSurgonID.TagText = "";
            // 
            // lblCJRRSurgonID
            // 
            this.lblCJRRSurgonID.AutoSize = true;
            this.lblCJRRSurgonID.Location = new System.Drawing.Point(14, 230);
            this.lblCJRRSurgonID.Name = "lblCJRRSurgonID";
            this.lblCJRRSurgonID.Size = new System.Drawing.Size(92, 13);
            this.lblCJRRSurgonID.TabIndex = 14;
            this.lblCJRRSurgonID.Text = "CJRR Surgeon ID";
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(119, 200);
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
            this.mibValidFrom.Location = new System.Drawing.Point(119, 174);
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
            this.mibLookUpNote.Location = new System.Drawing.Point(119, 148);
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
            this.mibDefaultDescription.Location = new System.Drawing.Point(119, 122);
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
            this.mibUserDescription.Location = new System.Drawing.Point(119, 96);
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
            this.mibValidationCode.Location = new System.Drawing.Point(119, 70);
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
            this.mibUserDisplayCode.Location = new System.Drawing.Point(119, 44);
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
            this.lblValidTo.Location = new System.Drawing.Point(14, 204);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 12;
            this.lblValidTo.Text = "Valid To";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(14, 178);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(14, 152);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(14, 100);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(14, 126);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(14, 74);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(14, 48);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 0;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // mibROIRequestID
            // 
            this.mibROIRequestID.BackColor = System.Drawing.SystemColors.Window;
            this.mibROIRequestID.InputText = "";
            this.mibROIRequestID.Location = new System.Drawing.Point(119, 252);
            this.mibROIRequestID.MaintenanceInputProperty = null;
            this.mibROIRequestID.MaxLength = 0;
            this.mibROIRequestID.Name = "mibROIRequestID";
            this.mibROIRequestID.Size = new System.Drawing.Size(172, 20);
            this.mibROIRequestID.TabIndex = 17;
            this.mibROIRequestID.TagText = "";
            // 
            // lblROIRequestID
            // 
            this.lblROIRequestID.AutoSize = true;
            this.lblROIRequestID.Location = new System.Drawing.Point(14, 256);
            this.lblROIRequestID.Name = "lblROIRequestID";
            this.lblROIRequestID.Size = new System.Drawing.Size(92, 13);
            this.lblROIRequestID.TabIndex = 16;
            this.lblROIRequestID.Text = "ROI Requester ID";
            // 
            // ProviderInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Name = "ProviderInformation";
            this.Size = new System.Drawing.Size(574, 319);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion        
    }
}
