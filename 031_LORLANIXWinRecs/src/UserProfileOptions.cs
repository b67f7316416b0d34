/*
 * Shows one user's profile settings as fourteen MaintenanceInputBox controls, each tied to a named
 * key in a shared IMaintenanceElements store, inside a host maintenance work area. The constructor
 * lays out the controls, builds each box as a check box or a lookup combo, then wires focus and
 * value-change events. The host then drives the page through ExecuteAction: Fill copies stored
 * values into the boxes and sets which boxes are editable from the record state, Keep copies them
 * back, Cancel refills, and Release keeps before returning false. IsUpdated marks the page as
 * edited between a Fill and the next change.
 */
#region Using statements
using System;
using System.Windows.Forms;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using LORLANIX.WinRecs.EditEngineControls;
#endregion

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Allow user to set their own profile options
    /// </summary>
    public class UserProfileOptions : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region private property

        /// <summary>
        /// Key/value store for the record being shown. Fill and the RoleID check read it, Keep
        /// writes to it, and Build reaches CoreController through it, so it must be set before
        /// Build runs.
        /// </summary>
        private IMaintenanceElements MaintenanceElements {get; set;}

        #endregion private property

        #region constructor

        /// <summary>
        /// The order here matters: InitializeComponent creates the boxes, MaintenanceElements is
        /// assigned next, Build then reads from it, and events are wired last.
        /// </summary>
        public UserProfileOptions(IMaintenanceElements maintenanceElements)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // set the private Maintenance elements 
            MaintenanceElements = maintenanceElements;
            // Build dereferences MaintenanceElements.CoreController, so calling it before the
            // assignment above would throw a NullReferenceException.
            Build();

            // Every box forwards its focus event to the shared handler, which tells the base class
            // which field is active. A new box must be added here, to the value-changed list
            // below, and to Build, Fill and Keep.
            mibShowQuickSearch.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibShowEditMessageWindow.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibShowOccStatus.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibShowMultipleUserAccessList.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibShowOtherLoggedIn.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibViewDeleteFlagRecord.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibFontSize.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibBoldGrid.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibShowRegionData.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibLanguageCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibGrouper.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibAbstractQueue.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibClearRecordLock.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibShowReportScreen.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            // Any value change in any of the fourteen boxes sets IsUpdated through the same
            // handler. The changed value itself is not used.
            mibShowQuickSearch.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibShowEditMessageWindow.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibShowOccStatus.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibShowMultipleUserAccessList.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibShowOtherLoggedIn.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibViewDeleteFlagRecord.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibFontSize.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibBoldGrid.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibShowRegionData.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibLanguageCode.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibGrouper.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibAbstractQueue.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibClearRecordLock.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibShowReportScreen.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        }

        #endregion constructor

        #region build method

        /// <summary>
        /// build the user control layout and apply any formatting
        /// </summary>
        private void Build()
        {
            // size MessageView and Progress Bar
            VisibleProgressBar = false;
            // The message view and progress bar are hidden and only the status bar stays visible
            // for this page.
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Yes/no options are built with the Check input type. Eleven of the fourteen boxes use
            // it.
            mibShowQuickSearch.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibShowEditMessageWindow.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibShowOccStatus.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibShowMultipleUserAccessList.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibShowOtherLoggedIn.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibViewDeleteFlagRecord.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibBoldGrid.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

            // The three combo boxes use ComboValidation, with entries taken from the
            // "LU_Maintenance" lookup under the category in the last argument and shown by user
            // description.
            mibFontSize.Build(MaintenanceElements.CoreController.CoreControlDetail,
                  new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0,
                  "LU_Maintenance", "FontSize"));
            mibShowRegionData.Build(MaintenanceElements.CoreController.CoreControlDetail,
                  new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0,
                  "LU_Maintenance", "AccessLevel"));
            // The language code combo is built, filled and kept like the others, even though
            // InitializeComponent sets both it and its label to not visible.
            mibLanguageCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                  new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0,
                  "LU_Maintenance", "LanguageCode"));

            mibGrouper.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibAbstractQueue.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibClearRecordLock.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibShowReportScreen.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

        #endregion build method

        #region control methods

        /// <summary>
        /// set the record state for the controls
        /// </summary>
        /// <param name="enable"></param>
        private void SetControlsRecordState(Boolean enable)
        {
            // If RoleID parses to a value above 0, every control is disabled and only BoldGrid and
            // FontSize follow enable. For example, RoleID "5" with enable true leaves just those
            // two boxes editable. Otherwise every control follows enable.
            if( cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
            {
                // Disabling everything first and then re-enabling the two boxes is what leaves
                // them editable. Reversing these calls would leave them disabled as well.
                cSetXceedControlsRecordState.Execute(Controls, false);
                mibBoldGrid.EnableControl(enable);
                mibFontSize.EnableControl(enable);
            }
            else
                cSetXceedControlsRecordState.Execute(Controls, enable);
        }

        #endregion control methods

        #region public method to handle maintenance actions

        /// <summary>
        /// keeps the changes and reports that no changes would be lost
        /// </summary>
        /// <returns></returns>
        private bool Release()
        {
            // It was previously decided that it was just too difficult for staff to put changes to profile into effect.
            //  Also the user could rapidly reverse the decision. Don't want that.
            Keep();
            // The result is false even though Keep returns true, and ExecuteAction passes it to
            // the caller unchanged.
            return false;
        }

        /// <summary>
        /// 	Main fill routine - the only Fill routine that should fill data elements.
        ///		Calls whichever other method may be required.
        /// </summary>
        private void Fill()
        {
            // clear all input boxes
            cClearXceedControls.Execute(Controls);

            // Each key read here must match the key Keep writes for the same box. Several keys
            // differ from the box names, for example mibShowOtherLoggedIn uses "ViewLogInUsers"
            // and mibAbstractQueue uses "SelectQueue".
            mibShowQuickSearch.InputText = MaintenanceElements["ShowQuickSearch"];
            mibShowEditMessageWindow.InputText = MaintenanceElements["ShowEditsMessage"];
            mibShowOccStatus.InputText = MaintenanceElements["ShowOccStatus"];
            mibShowMultipleUserAccessList.InputText = MaintenanceElements["ShowMultipleUserAccessList"];
            mibShowOtherLoggedIn.InputText = MaintenanceElements["ViewLogInUsers"];
            mibViewDeleteFlagRecord.InputText = MaintenanceElements["ViewDeleteFlagRecord"];
            mibBoldGrid.InputText = MaintenanceElements["BoldGrid"];
            mibFontSize.InputText = MaintenanceElements["FontSize"];
            mibShowRegionData.InputText = MaintenanceElements["ShowRegionData"];
            mibLanguageCode.InputText = MaintenanceElements["LanguageCode"];
            mibGrouper.InputText = MaintenanceElements["GrouperDataOnServer"];
            mibAbstractQueue.InputText = MaintenanceElements["SelectQueue"];
            mibClearRecordLock.InputText = MaintenanceElements["ClearRecordLock"];
            mibShowReportScreen.InputText = MaintenanceElements["ShowReportScreen"];

            // Boxes are editable only when the record state is Edit or New. Every other state
            // passes false, which disables them, subject to the RoleID rule in
            // SetControlsRecordState.
            SetControlsRecordState((MaintenanceElements.RecordState == eMaintRecordState.Edit) ||
                (MaintenanceElements.RecordState == eMaintRecordState.New));

            // This reset comes after all the assignments, so any value-changed events raised while
            // the boxes were filled do not leave the page marked as edited.
            IsUpdated = false;
        }

        /// <summary>
        /// call the control utilities to clear the controls and set them enabled
        /// </summary>
        private void New()
        {
            // clear all input boxes
            cClearXceedControls.Execute(this.Controls);
            // The boxes are cleared and nothing is written to MaintenanceElements until Keep runs.
            SetControlsRecordState(true);
        }

        /// <summary>
        /// call the control utilities to set the controls enabled
        /// </summary>
        private void Edit()
        {
            // No values are reloaded, so whatever Fill last displayed stays in place and only the
            // enablement changes.
            SetControlsRecordState(true);
        }

        /// <summary>
        /// 	Copy the input values back into the maintenance elements
        /// </summary>
        /// <returns></returns>
        private bool Keep()
        {
            // All fourteen values are written back whether or not they changed, and the method
            // always returns true.
            MaintenanceElements["ShowQuickSearch"] = mibShowQuickSearch.InputText;
            MaintenanceElements["ShowEditsMessage"] = mibShowEditMessageWindow.InputText;
            MaintenanceElements["ShowOccStatus"] = mibShowOccStatus.InputText;
            MaintenanceElements["ShowMultipleUserAccessList"] = mibShowMultipleUserAccessList.InputText;
            MaintenanceElements["ViewLogInUsers"] = mibShowOtherLoggedIn.InputText;
            MaintenanceElements["ViewDeleteFlagRecord"] = mibViewDeleteFlagRecord.InputText;
            MaintenanceElements["BoldGrid"] = mibBoldGrid.InputText;
            MaintenanceElements["FontSize"] = mibFontSize.InputText;
            MaintenanceElements["ShowRegionData"] = mibShowRegionData.InputText;
            MaintenanceElements["LanguageCode"] = mibLanguageCode.InputText;
            MaintenanceElements["GrouperDataOnServer"] = mibGrouper.InputText;
            MaintenanceElements["SelectQueue"] = mibAbstractQueue.InputText;
            MaintenanceElements["ClearRecordLock"] = mibClearRecordLock.InputText;
            MaintenanceElements["ShowReportScreen"] = mibShowReportScreen.InputText;
            return true;
        }

        /// <summary>
        /// Forget changes - simply Fill the page again
        /// </summary>
        private void Cancel()
        {
            // Rereads from MaintenanceElements, dropping edits made since the last Keep. Because
            // Keep writes into that same store, a Cancel after a Keep shows the kept values.
            Fill();
        }

        /// <summary>
        /// Performs each instructed action.
        /// </summary>
        /// <param name="maintenanceAction"></param>
        /// <returns>if false the action was aborted</returns>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release, Keep and Verify return their own results. Fill, New, Edit, Cancel and Print
            // break out of the switch and end at the final return false, as does any action not
            // listed.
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

                // Opens report selection for the current RecordID, using the work area's
                // "LookUpTableName" attribute and the "User" argument.
                case eMaintenanceAction.Print:
                    // Call the report viewer
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    // Print then returns false, like the other actions that break out of the
                    // switch.
                    break;

                case eMaintenanceAction.Verify:
                    // No fields are checked here, so Verify succeeds for any input.
                    return true;
            }

            // Every action that breaks out of the switch reaches this line, so the host receives
            // false even after a completed Fill or Cancel.
            return false;
        }

        #endregion public methods

        #region event handlers

        /// <summary>
        /// this method preprocesses the windows messages to determine
        /// which key was hit as well as if the key combination
        /// was overridden to be used in another fashion as defined
        /// by Windows.
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x0100 is the Win32 WM_KEYDOWN message, and a WParam of 13 is the Enter key.
            if (m.Msg == 0x0100)
            {
                // Check that the keydown event was Enter or Return.
                String keyValue = ((int)m.WParam).ToString();
                // Enter moves focus forward as Tab would. ProcessTabKey skips labels, which cannot
                // take focus, so Enter in mibFontSize (TabIndex 15) goes to mibShowRegionData
                // (17).
                if (keyValue == "13")
                    ProcessTabKey(true);
            }

            // The base class still receives the message, so the key is handled as usual after
            // focus moves.
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// event handler that is called when a maintenance input box receives system focus
        /// </summary>
        /// <param name="maintenanceInputBox">maintenance input box on which the event occured</param>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Lets the base work area react to the field that now has focus, for all fourteen
            // boxes.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Event handler called when any maintenance field's value has changed.
        /// </summary>
        /// <param name="value"></param>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // The value argument is ignored. Only the edited flag is set, and Fill clears it
            // again.
            IsUpdated = true;
        }

        #endregion event handlers

        #region region Windows Form generated code

        /// <summary>
        /// Dispose all items that need disposed
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Components held by the designer container are released only on an explicit dispose,
            // before the base class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer variable - Initialize components on form
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 	Required method - Do not modify the contents of this method with the code editor
        ///		It is recommended to use the Forms designer
        /// </summary>
        private void InitializeComponent()
        {
            this.lblShowQuickSearch = new System.Windows.Forms.Label();
            this.lblShowPopUpMessage = new System.Windows.Forms.Label();
            this.lblShowMultipleUserMessage = new System.Windows.Forms.Label();
            this.lblLanguageCode = new System.Windows.Forms.Label();
            this.lblFont = new System.Windows.Forms.Label();
            this.mibFontSize = new MaintenanceInputBox();
            this.mibLanguageCode = new MaintenanceInputBox();
            this.mibShowMultipleUserAccessList = new MaintenanceInputBox();
            this.mibShowEditMessageWindow = new MaintenanceInputBox();
            this.mibShowQuickSearch = new MaintenanceInputBox();
            this.mibViewDeleteFlagRecord = new MaintenanceInputBox();
            this.lblViewDeleteFlagRecord = new System.Windows.Forms.Label();
            this.mibShowOtherLoggedIn = new MaintenanceInputBox();
            this.lblShowOtherLoggedIn = new System.Windows.Forms.Label();
            this.mibShowRegionData = new MaintenanceInputBox();
            this.lblShowRegionData = new System.Windows.Forms.Label();
            this.mibGrouper = new MaintenanceInputBox();
            this.lblGrouper = new System.Windows.Forms.Label();
            this.mibAbstractQueue = new MaintenanceInputBox();
            this.lblAbstractQueue = new System.Windows.Forms.Label();
            this.mibClearRecordLock = new MaintenanceInputBox();
            this.lblCanClearRecordLock = new System.Windows.Forms.Label();
            this.mibShowReportScreen = new MaintenanceInputBox();
            this.lblShowReportScreen = new System.Windows.Forms.Label();
            this.mibShowOccStatus = new MaintenanceInputBox();
            this.lblShowOccStatus = new System.Windows.Forms.Label();
            this.mibBoldGrid = new MaintenanceInputBox();
            this.lblBoldGrid = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblShowQuickSearch
            // 
            this.lblShowQuickSearch.AutoSize = true;
            this.lblShowQuickSearch.Location = new System.Drawing.Point(14, 16);
            this.lblShowQuickSearch.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShowQuickSearch.Name = "lblShowQuickSearch";
            this.lblShowQuickSearch.Size = new System.Drawing.Size(108, 15);
            this.lblShowQuickSearch.TabIndex = 0;
            this.lblShowQuickSearch.Text = "Show Quick Search";
            // 
            // lblShowPopUpMessage
            // 
            this.lblShowPopUpMessage.AutoSize = true;
            this.lblShowPopUpMessage.Location = new System.Drawing.Point(14, 46);
            this.lblShowPopUpMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShowPopUpMessage.Name = "lblShowPopUpMessage";
            this.lblShowPopUpMessage.Size = new System.Drawing.Size(160, 15);
            this.lblShowPopUpMessage.TabIndex = 2;
            this.lblShowPopUpMessage.Text = "Show Edit Messages Window";
            // 
            // lblShowMultipleUserMessage
            // 
            this.lblShowMultipleUserMessage.AutoSize = true;
            this.lblShowMultipleUserMessage.Location = new System.Drawing.Point(14, 97);
            this.lblShowMultipleUserMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShowMultipleUserMessage.Name = "lblShowMultipleUserMessage";
            this.lblShowMultipleUserMessage.Size = new System.Drawing.Size(169, 15);
            this.lblShowMultipleUserMessage.TabIndex = 6;
            this.lblShowMultipleUserMessage.Text = "Show Multiple User Access List";
            // 
            // lblLanguageCode
            // 
            this.lblLanguageCode.AutoSize = true;
            this.lblLanguageCode.Location = new System.Drawing.Point(14, 385);
            this.lblLanguageCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLanguageCode.Name = "lblLanguageCode";
            this.lblLanguageCode.Size = new System.Drawing.Size(90, 15);
            this.lblLanguageCode.TabIndex = 26;
            this.lblLanguageCode.Text = "Language Code";
            this.lblLanguageCode.Visible = false;
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new System.Drawing.Point(14, 209);
            this.lblFont.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(54, 15);
            this.lblFont.TabIndex = 14;
            this.lblFont.Text = "Font Size";
            // 
            // mibFontSize
            // 
            this.mibFontSize.BackColor = System.Drawing.SystemColors.Window;
            this.mibFontSize.InputText = "";
            this.mibFontSize.Location = new System.Drawing.Point(272, 209);
            this.mibFontSize.MaintenanceInputProperty = null;
            this.mibFontSize.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibFontSize.MaxLength = 0;
            this.mibFontSize.Name = "mibFontSize";
            this.mibFontSize.Size = new System.Drawing.Size(82, 23);
            this.mibFontSize.TabIndex = 15;
            this.mibFontSize.TagText = "";
            // 
            // mibLanguageCode
            // 
            this.mibLanguageCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibLanguageCode.InputText = "";
            this.mibLanguageCode.Location = new System.Drawing.Point(272, 385);
            this.mibLanguageCode.MaintenanceInputProperty = null;
            this.mibLanguageCode.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibLanguageCode.MaxLength = 0;
            this.mibLanguageCode.Name = "mibLanguageCode";
            this.mibLanguageCode.Size = new System.Drawing.Size(200, 23);
            this.mibLanguageCode.TabIndex = 27;
            this.mibLanguageCode.TagText = "";
            this.mibLanguageCode.Visible = false;
            // 
            // mibShowMultipleUserAccessList
            // 
            this.mibShowMultipleUserAccessList.BackColor = System.Drawing.SystemColors.Window;
            this.mibShowMultipleUserAccessList.InputText = "";
            this.mibShowMultipleUserAccessList.Location = new System.Drawing.Point(272, 97);
            this.mibShowMultipleUserAccessList.MaintenanceInputProperty = null;
            this.mibShowMultipleUserAccessList.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibShowMultipleUserAccessList.MaxLength = 0;
            this.mibShowMultipleUserAccessList.Name = "mibShowMultipleUserAccessList";
            this.mibShowMultipleUserAccessList.Size = new System.Drawing.Size(18, 14);
            this.mibShowMultipleUserAccessList.TabIndex = 7;
            this.mibShowMultipleUserAccessList.TagText = "";
            // 
            // mibShowEditMessageWindow
            // 
            this.mibShowEditMessageWindow.BackColor = System.Drawing.SystemColors.Window;
            this.mibShowEditMessageWindow.InputText = "";
            this.mibShowEditMessageWindow.Location = new System.Drawing.Point(272, 46);
            this.mibShowEditMessageWindow.MaintenanceInputProperty = null;
            this.mibShowEditMessageWindow.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibShowEditMessageWindow.MaxLength = 0;
            this.mibShowEditMessageWindow.Name = "mibShowEditMessageWindow";
            this.mibShowEditMessageWindow.Size = new System.Drawing.Size(18, 14);
            this.mibShowEditMessageWindow.TabIndex = 3;
            this.mibShowEditMessageWindow.TagText = "";
            // 
            // mibShowQuickSearch
            // 
            this.mibShowQuickSearch.BackColor = System.Drawing.SystemColors.Window;
            this.mibShowQuickSearch.InputText = "";
            this.mibShowQuickSearch.Location = new System.Drawing.Point(272, 16);
            this.mibShowQuickSearch.MaintenanceInputProperty = null;
            this.mibShowQuickSearch.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibShowQuickSearch.MaxLength = 0;
            this.mibShowQuickSearch.Name = "mibShowQuickSearch";
            this.mibShowQuickSearch.Size = new System.Drawing.Size(18, 14);
            this.mibShowQuickSearch.TabIndex = 1;
            this.mibShowQuickSearch.TagText = "";
            // 
            // mibViewDeleteFlagRecord
            // 
            this.mibViewDeleteFlagRecord.BackColor = System.Drawing.SystemColors.Window;
            this.mibViewDeleteFlagRecord.InputText = "";
            this.mibViewDeleteFlagRecord.Location = new System.Drawing.Point(272, 157);
            this.mibViewDeleteFlagRecord.MaintenanceInputProperty = null;
            this.mibViewDeleteFlagRecord.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibViewDeleteFlagRecord.MaxLength = 0;
            this.mibViewDeleteFlagRecord.Name = "mibViewDeleteFlagRecord";
            this.mibViewDeleteFlagRecord.Size = new System.Drawing.Size(18, 14);
            this.mibViewDeleteFlagRecord.TabIndex = 11;
            this.mibViewDeleteFlagRecord.TagText = "";
            // 
            // lblViewDeleteFlagRecord
            // 
            this.lblViewDeleteFlagRecord.AutoSize = true;
            this.lblViewDeleteFlagRecord.Location = new System.Drawing.Point(14, 157);
            this.lblViewDeleteFlagRecord.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblViewDeleteFlagRecord.Name = "lblViewDeleteFlagRecord";
            this.lblViewDeleteFlagRecord.Size = new System.Drawing.Size(158, 15);
            this.lblViewDeleteFlagRecord.TabIndex = 10;
            this.lblViewDeleteFlagRecord.Text = "View Deleted Records Search";
            // 
            // mibShowOtherLoggedIn
            // 
            this.mibShowOtherLoggedIn.BackColor = System.Drawing.SystemColors.Window;
            this.mibShowOtherLoggedIn.InputText = "";
            this.mibShowOtherLoggedIn.Location = new System.Drawing.Point(272, 127);
            this.mibShowOtherLoggedIn.MaintenanceInputProperty = null;
            this.mibShowOtherLoggedIn.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibShowOtherLoggedIn.MaxLength = 0;
            this.mibShowOtherLoggedIn.Name = "mibShowOtherLoggedIn";
            this.mibShowOtherLoggedIn.Size = new System.Drawing.Size(18, 14);
            this.mibShowOtherLoggedIn.TabIndex = 9;
            this.mibShowOtherLoggedIn.TagText = "";
            // 
            // lblShowOtherLoggedIn
            // 
            this.lblShowOtherLoggedIn.AutoSize = true;
            this.lblShowOtherLoggedIn.Location = new System.Drawing.Point(14, 127);
            this.lblShowOtherLoggedIn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShowOtherLoggedIn.Name = "lblShowOtherLoggedIn";
            this.lblShowOtherLoggedIn.Size = new System.Drawing.Size(192, 15);
            this.lblShowOtherLoggedIn.TabIndex = 8;
            this.lblShowOtherLoggedIn.Text = "Show Other Logged In Users (Who)";
            // 
            // mibShowRegionData
            // 
            this.mibShowRegionData.BackColor = System.Drawing.SystemColors.Window;
            this.mibShowRegionData.InputText = "";
            this.mibShowRegionData.Location = new System.Drawing.Point(272, 239);
            this.mibShowRegionData.MaintenanceInputProperty = null;
            this.mibShowRegionData.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibShowRegionData.MaxLength = 0;
            this.mibShowRegionData.Name = "mibShowRegionData";
            this.mibShowRegionData.Size = new System.Drawing.Size(200, 23);
            this.mibShowRegionData.TabIndex = 17;
            this.mibShowRegionData.TagText = "";
            // 
            // lblShowRegionData
            // 
            this.lblShowRegionData.AutoSize = true;
            this.lblShowRegionData.Location = new System.Drawing.Point(14, 239);
            this.lblShowRegionData.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShowRegionData.Name = "lblShowRegionData";
            this.lblShowRegionData.Size = new System.Drawing.Size(129, 15);
            this.lblShowRegionData.TabIndex = 16;
            this.lblShowRegionData.Text = "Show All Regional Data";
            // 
            // mibGrouper
            // 
            this.mibGrouper.BackColor = System.Drawing.SystemColors.Window;
            this.mibGrouper.InputText = "";
            this.mibGrouper.Location = new System.Drawing.Point(272, 269);
            this.mibGrouper.MaintenanceInputProperty = null;
            this.mibGrouper.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibGrouper.MaxLength = 0;
            this.mibGrouper.Name = "mibGrouper";
            this.mibGrouper.Size = new System.Drawing.Size(18, 14);
            this.mibGrouper.TabIndex = 19;
            this.mibGrouper.TagText = "";
            // 
            // lblGrouper
            // 
            this.lblGrouper.AutoSize = true;
            this.lblGrouper.Location = new System.Drawing.Point(14, 269);
            this.lblGrouper.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGrouper.Name = "lblGrouper";
            this.lblGrouper.Size = new System.Drawing.Size(151, 15);
            this.lblGrouper.TabIndex = 18;
            this.lblGrouper.Text = "Use Grouper Data on Server";
            // 
            // mibAbstractQueue
            // 
            this.mibAbstractQueue.BackColor = System.Drawing.SystemColors.Window;
            this.mibAbstractQueue.InputText = "";
            this.mibAbstractQueue.Location = new System.Drawing.Point(272, 299);
            this.mibAbstractQueue.MaintenanceInputProperty = null;
            this.mibAbstractQueue.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibAbstractQueue.MaxLength = 0;
            this.mibAbstractQueue.Name = "mibAbstractQueue";
            this.mibAbstractQueue.Size = new System.Drawing.Size(18, 14);
            this.mibAbstractQueue.TabIndex = 21;
            this.mibAbstractQueue.TagText = "";
            // 
            // lblAbstractQueue
            // 
            this.lblAbstractQueue.AutoSize = true;
            this.lblAbstractQueue.Location = new System.Drawing.Point(14, 299);
            this.lblAbstractQueue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAbstractQueue.Name = "lblAbstractQueue";
            this.lblAbstractQueue.Size = new System.Drawing.Size(186, 15);
            this.lblAbstractQueue.TabIndex = 20;
            this.lblAbstractQueue.Text = "Select abstracts in Abstract Queue";
            // 
            // mibClearRecordLock
            // 
            this.mibClearRecordLock.BackColor = System.Drawing.SystemColors.Window;
            this.mibClearRecordLock.InputText = "";
            this.mibClearRecordLock.Location = new System.Drawing.Point(272, 329);
            this.mibClearRecordLock.MaintenanceInputProperty = null;
            this.mibClearRecordLock.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibClearRecordLock.MaxLength = 0;
            this.mibClearRecordLock.Name = "mibClearRecordLock";
            this.mibClearRecordLock.Size = new System.Drawing.Size(18, 14);
            this.mibClearRecordLock.TabIndex = 23;
            this.mibClearRecordLock.TagText = "";
            // 
            // lblCanClearRecordLock
            // 
            this.lblCanClearRecordLock.AutoSize = true;
            this.lblCanClearRecordLock.Location = new System.Drawing.Point(14, 329);
            this.lblCanClearRecordLock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCanClearRecordLock.Name = "lblCanClearRecordLock";
            this.lblCanClearRecordLock.Size = new System.Drawing.Size(102, 15);
            this.lblCanClearRecordLock.TabIndex = 22;
            this.lblCanClearRecordLock.Text = "Clear Record Lock";
            // 
            // mibShowReportScreen
            // 
            this.mibShowReportScreen.BackColor = System.Drawing.SystemColors.Window;
            this.mibShowReportScreen.InputText = "";
            this.mibShowReportScreen.Location = new System.Drawing.Point(272, 360);
            this.mibShowReportScreen.MaintenanceInputProperty = null;
            this.mibShowReportScreen.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibShowReportScreen.MaxLength = 0;
            this.mibShowReportScreen.Name = "mibShowReportScreen";
            this.mibShowReportScreen.Size = new System.Drawing.Size(18, 14);
            this.mibShowReportScreen.TabIndex = 25;
            this.mibShowReportScreen.TagText = "";
            // 
            // lblShowReportScreen
            // 
            this.lblShowReportScreen.AutoSize = true;
            this.lblShowReportScreen.Location = new System.Drawing.Point(14, 360);
            this.lblShowReportScreen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShowReportScreen.Name = "lblShowReportScreen";
            this.lblShowReportScreen.Size = new System.Drawing.Size(240, 15);
            this.lblShowReportScreen.TabIndex = 24;
            this.lblShowReportScreen.Text = "Show Report Same Monitor as Management";
            // 
            // mibShowOccStatus
            // 
            this.mibShowOccStatus.BackColor = System.Drawing.SystemColors.Window;
            this.mibShowOccStatus.InputText = "";
            this.mibShowOccStatus.Location = new System.Drawing.Point(272, 72);
            this.mibShowOccStatus.MaintenanceInputProperty = null;
            this.mibShowOccStatus.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibShowOccStatus.MaxLength = 0;
            this.mibShowOccStatus.Name = "mibShowOccStatus";
            this.mibShowOccStatus.Size = new System.Drawing.Size(18, 14);
            this.mibShowOccStatus.TabIndex = 5;
            this.mibShowOccStatus.TagText = "";
            // 
            // lblShowOccStatus
            // 
            this.lblShowOccStatus.AutoSize = true;
            this.lblShowOccStatus.Location = new System.Drawing.Point(14, 72);
            this.lblShowOccStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShowOccStatus.Name = "lblShowOccStatus";
            this.lblShowOccStatus.Size = new System.Drawing.Size(208, 15);
            this.lblShowOccStatus.TabIndex = 4;
            this.lblShowOccStatus.Text = "Show Multiple Occurrence Status Row";
            // 
            // mibBoldGrid
            // 
            this.mibBoldGrid.BackColor = System.Drawing.SystemColors.Window;
            this.mibBoldGrid.InputText = "";
            this.mibBoldGrid.Location = new System.Drawing.Point(272, 183);
            this.mibBoldGrid.MaintenanceInputProperty = null;
            this.mibBoldGrid.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibBoldGrid.MaxLength = 0;
            this.mibBoldGrid.Name = "mibBoldGrid";
            this.mibBoldGrid.Size = new System.Drawing.Size(18, 14);
            this.mibBoldGrid.TabIndex = 13;
            this.mibBoldGrid.TagText = "";
            // 
            // lblBoldGrid
            // 
            this.lblBoldGrid.AutoSize = true;
            this.lblBoldGrid.Location = new System.Drawing.Point(14, 183);
            this.lblBoldGrid.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBoldGrid.Name = "lblBoldGrid";
            this.lblBoldGrid.Size = new System.Drawing.Size(119, 15);
            this.lblBoldGrid.TabIndex = 12;
            this.lblBoldGrid.Text = "Use Bold Text on Grid";
            // 
            // UserProfileOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibBoldGrid);
            this.Controls.Add(this.lblBoldGrid);
            this.Controls.Add(this.mibShowOccStatus);
            this.Controls.Add(this.lblShowOccStatus);
            this.Controls.Add(this.mibShowReportScreen);
            this.Controls.Add(this.lblShowReportScreen);
            this.Controls.Add(this.mibClearRecordLock);
            this.Controls.Add(this.lblCanClearRecordLock);
            this.Controls.Add(this.mibAbstractQueue);
            this.Controls.Add(this.lblAbstractQueue);
            this.Controls.Add(this.mibGrouper);
            this.Controls.Add(this.lblGrouper);
            this.Controls.Add(this.mibShowRegionData);
            this.Controls.Add(this.lblShowRegionData);
            this.Controls.Add(this.mibShowOtherLoggedIn);
            this.Controls.Add(this.lblShowOtherLoggedIn);
            this.Controls.Add(this.mibViewDeleteFlagRecord);
            this.Controls.Add(this.lblViewDeleteFlagRecord);
            this.Controls.Add(this.mibFontSize);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.mibLanguageCode);
            this.Controls.Add(this.mibShowMultipleUserAccessList);
            this.Controls.Add(this.mibShowEditMessageWindow);
            this.Controls.Add(this.mibShowQuickSearch);
            this.Controls.Add(this.lblLanguageCode);
            this.Controls.Add(this.lblShowMultipleUserMessage);
            this.Controls.Add(this.lblShowPopUpMessage);
            this.Controls.Add(this.lblShowQuickSearch);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "UserProfileOptions";
            this.Size = new System.Drawing.Size(522, 460);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region input controls declarations

        /// <summary>
        /// Each label sits at x 14 on the same row (y) as its box at x 272. lblLanguageCode and
        /// mibLanguageCode are hidden at y 385.
        /// </summary>
        private System.Windows.Forms.Label lblShowQuickSearch;
        private System.Windows.Forms.Label lblShowPopUpMessage;
        private System.Windows.Forms.Label lblShowMultipleUserMessage;
        private System.Windows.Forms.Label lblLanguageCode;
        private MaintenanceInputBox mibShowQuickSearch;
        private MaintenanceInputBox mibShowEditMessageWindow;
        private MaintenanceInputBox mibShowMultipleUserAccessList;
        private MaintenanceInputBox mibLanguageCode;
        private MaintenanceInputBox mibFontSize;
        private System.Windows.Forms.Label lblFont;
        private MaintenanceInputBox mibViewDeleteFlagRecord;
        private System.Windows.Forms.Label lblViewDeleteFlagRecord;
        private MaintenanceInputBox mibShowOtherLoggedIn;
        private System.Windows.Forms.Label lblShowOtherLoggedIn;
        private MaintenanceInputBox mibShowRegionData;
        private System.Windows.Forms.Label lblShowRegionData;
        private MaintenanceInputBox mibGrouper;
        private System.Windows.Forms.Label lblGrouper;
        private MaintenanceInputBox mibAbstractQueue;
        private System.Windows.Forms.Label lblAbstractQueue;
        private MaintenanceInputBox mibClearRecordLock;
        private System.Windows.Forms.Label lblCanClearRecordLock;
        private MaintenanceInputBox mibShowReportScreen;
        private System.Windows.Forms.Label lblShowReportScreen;
        private MaintenanceInputBox mibShowOccStatus;
        private System.Windows.Forms.Label lblShowOccStatus;
        private System.Windows.Forms.Label lblBoldGrid;
        private MaintenanceInputBox mibBoldGrid;

        #endregion

        #endregion

    }
}
