/*
 * Shows one user profile record as a form of input boxes and keeps it in step with a shared
 * IMaintenanceElements store. The host drives it through ExecuteAction: Fill copies element keys
 * into the boxes, Keep copies them back, and New, Edit, Cancel, Verify and Release are built from
 * those two plus Validation. Change handlers on each box set IsUpdated and run field checks whose
 * results are shown or hidden as maintenance messages. Changing the role ID prompts the user and
 * may reload the whole profile from the chosen role. IsLoading is the state that lets Fill write
 * into the boxes without setting off the role handler.
 */
using System;
using System.Windows.Forms;

using Xceed.Editors;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DynamicLoad;
using LORLANIX.Encryption.Legacy;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class UserProfileLookUp : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Class Attributes

        /// <summary>
        /// Shared record store read by Fill and written by Keep; other code that holds the same
        /// object sees these keys.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// Field validator from the elements, used by every vCheck method to build the message for
        /// a field.
        /// </summary>
        private cUserProfileValidate MaintenanceValidate { get; set; }
        /// <summary>
        /// True while Fill or a role ID rollback is writing into the boxes; only the role ID
        /// handler checks it and returns at once while it is set.
        /// </summary>
        private bool IsLoading { get; set; }

        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// Wires the control to its record: the elements passed in supply the data, the validator
        /// and the core controller the input boxes are built with.
        /// </summary>
        public UserProfileLookUp(IMaintenanceElements maintenanceElements)
        {
            // Must run first so the designer-created boxes exist before Build and the handler
            // wiring touch them.
            InitializeComponent();

            MaintenanceElements = maintenanceElements;
            // A direct cast, so elements whose validator is not a cUserProfileValidate throw
            // InvalidCastException here.
            MaintenanceValidate = (cUserProfileValidate)maintenanceElements.MaintenanceValidate;

            IsLoading = false;
            
            // Handlers are attached only after Build, so any value events raised while the boxes
            // are configured do not reach them.
            Build();

            // All sixteen boxes share one focus handler that passes the focused box on to the
            // host.
            mibRoleID.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibIsAdmin.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSensitivityLevel.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSearchChartPrefix.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDateFormat.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCoderNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCIHICodeValue.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLastName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibMiddleName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFirstName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserPassword.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Most boxes only mark the record changed; the role ID, coder number, CIHI code,
            // validity dates, user name and password get handlers that also validate or update
            // other fields.
            mibRoleID.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibRoleID_MaintenanceInputValueChanged);
            mibIsAdmin.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSensitivityLevel.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSearchChartPrefix.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibDateFormat.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCoderNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibCoderNumber_MaintenanceInputValueChanged);
            mibCIHICodeValue.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibCIHICodeValue_MaintenanceInputValueChanged);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLastName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibMiddleName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFirstName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidFrom_MaintenanceInputValueChanged);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidTo_MaintenanceInputValueChanged);
            mibUserName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserName_MaintenanceInputValueChanged);
            mibUserPassword.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserPassword_MaintenanceInputValueChanged);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

            wbtnProfileLinks.Click += new EventHandler(wbtnProfileLinks_Click);
        }
        #endregion

        #region Control Routines

        /// <summary>
        /// Hides the progress bar, shows the message view and status bar, and gives each box its
        /// input type; only the combo and lookup boxes get a source table and display mode.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = true;
            VisibleStatusBar = true;

            // The role ID lookup lists rows whose own RoleID is null or 0; Fill later narrows this
            // clause to leave out the current record.
            mibRoleID.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.LookSystem, eMaintenanceComboDisplay.UserCodeDescription, 30, "USER_Profile", "", " (RoleID is null or RoleID = 0) "));
            mibIsAdmin.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibSensitivityLevel.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_SensitvityLevel", ""));
            mibSearchChartPrefix.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // Date format choices come from the maintenance lookup table filtered on the
            // DateFormat group, shown by description only.
            mibDateFormat.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "DateFormat"));
            mibCoderNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibCIHICodeValue.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLastName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibMiddleName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibFirstName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibUserName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserPassword.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Password));
            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        }

        /// <summary>
        /// Rebuilds the list panel on the right from the current elements; called after each Fill
        /// and by Keep when default interface values are set.
        /// </summary>
        private void FillInterfaceValue()
        {
            maintenanceInterchange1.Build(MaintenanceElements);
        }

        /// <summary>
        /// When the stored RoleID parses above zero, every control is first disabled and then only
        /// the listed fields follow enable, so IsAdmin, SensitivityLevel and DateFormat stay
        /// disabled; with no role all controls follow enable.
        /// </summary>
        private void SetControlsRecordState(bool enable)
        {
            // Reads the stored key, not the box, so a role typed but not yet kept does not change
            // which fields are locked.
            if (cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
            {
                cSetXceedControlsRecordState.Execute(Controls, false);

                mibRoleID.EnableControl(enable);
                mibCoderNumber.EnableControl(enable);
                mibCIHICodeValue.EnableControl(enable);
                mibUserDescription.EnableControl(enable);
                mibLastName.EnableControl(enable);
                mibMiddleName.EnableControl(enable);
                mibFirstName.EnableControl(enable);
                mibValidFrom.EnableControl(enable);
                mibValidTo.EnableControl(enable);
                mibUserName.EnableControl(enable);
                mibUserPassword.EnableControl(enable);
                mibInterfaceOut.EnableControl(enable);
                maintenanceInterchange1.EnableControl(enable);
                mibSearchChartPrefix.EnableControl(enable);
            }
            else
            {
                cSetXceedControlsRecordState.Execute(Controls, enable);
            }
        }
        #endregion

        #region MaintenanceWorkAreaType Members

        /// <summary>
        /// Copies the boxes into the elements and reports false no matter what Keep returns.
        /// </summary>
        private bool Release()
        {
            Keep();

            return false;
        }

        /// <summary>
        /// Loads the boxes from the elements, then restores record state, runs Validate and clears
        /// IsUpdated so the writes made here do not count as user edits.
        /// </summary>
        private void Fill()
        {
            IsLoading = true;

            // Captured before any box is written; if setting the password text raises its change
            // event, SetFirstPasswordAccess would rewrite this key, and the saved value is put
            // back below.
            bool firstPasswordAccess = cCommonMethods.ParseBoolean(MaintenanceElements["FirstPasswordAccess"]);

            // Empties every box first, so keys absent from the elements leave their box blank
            // rather than showing the last record.
            cClearXceedControls.Execute(Controls);

            // Adds the current record to the lookup filter, so a record with RecordID 42 gets the
            // clause ending "and RecordID <> 42" and cannot choose itself as its role.
            mibRoleID.MaintenanceInputProperty.LookUpClause = " (RoleID is null or RoleID = 0) and RecordID <> " + MaintenanceElements.RecordID.ToString();

            mibRoleID.InputText = MaintenanceElements["RoleID"];
            mibIsAdmin.InputText = MaintenanceElements["IsAdmin"];
            mibSensitivityLevel.InputText = MaintenanceElements["SensitvityLevel"];
            mibSearchChartPrefix.InputText = MaintenanceElements["ChartPrefix"];
            mibDateFormat.InputText = MaintenanceElements["DateFormat"];
            // The key names cross over: the coder number box holds UserCode and the CIHI code box
            // holds CoderNumber; Keep uses the same pairing and the two must stay matched.
            mibCoderNumber.InputText = MaintenanceElements["UserCode"];
            mibCIHICodeValue.InputText = MaintenanceElements["CoderNumber"];
            mibUserDescription.InputText = MaintenanceElements["UserDescription"];
            mibLastName.InputText = MaintenanceElements["LastName"];
            mibMiddleName.InputText = MaintenanceElements["MiddleName"];
            mibFirstName.InputText = MaintenanceElements["FirstName"];
            mibValidFrom.InputText = MaintenanceElements["ValidFrom"];
            mibValidTo.InputText = MaintenanceElements["ValidTo"];
            mibUserName.InputText = MaintenanceElements["UserName"];

            // A value in UserPasswordNew takes priority and is decrypted with the new scheme; only
            // when it is null or empty is UserPassword read with the old scheme.
            if(string.IsNullOrEmpty(MaintenanceElements["UserPasswordNew"]))
            {
                mibUserPassword.InputText = cEncryptionOld.Decrypt(MaintenanceElements["UserPassword"]);
            }
            else
            {
                mibUserPassword.InputText = cEncryptionNew.Decrypt(MaintenanceElements["UserPasswordNew"]);
            }

            mibInterfaceOut.InputText = MaintenanceElements["InterfaceOut"];

            // Writes back the value captured before loading, undoing any change the password
            // handler made while the boxes were filled.
            MaintenanceElements["FirstPasswordAccess"] = firstPasswordAccess.ToString();

            FillInterfaceValue();

            // Controls are editable only in Edit or New state; in any other state they are
            // disabled, with the role rule above still applied.
            SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // This is the inherited Validate, not the Validation routine below, so the field
            // checks are not run here.
            Validate();

            // Cleared after all writes and the interchange rebuild, so a freshly loaded record
            // starts as unchanged.
            IsUpdated = false;

            IsLoading = false;
        }

        /// <summary>
        /// Clears the boxes and enables them without running checks, so a new record shows no
        /// messages until fields change.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(Controls);
            SetControlsRecordState(true);
        }

        /// <summary>
        /// Enables the fields and runs every check at once, so problems already in the loaded
        /// record show as soon as editing starts.
        /// </summary>
        private void Edit()
        {
            SetControlsRecordState(true);
            Validation();
        }

        /// <summary>
        /// Copies every box back under the same keys Fill reads; for New records it may also set
        /// default interface values.
        /// </summary>
        private bool Keep()
        {
            // Stores the parsed number, not the raw text, so later ParseLong comparisons of the
            // stored RoleID see the same value the box parsed to.
            MaintenanceElements["RoleID"] = cCommonMethods.ParseLong(mibRoleID.InputText).ToString();
            MaintenanceElements["IsAdmin"] = mibIsAdmin.InputText;
            MaintenanceElements["SensitvityLevel"] = mibSensitivityLevel.InputText;
            MaintenanceElements["ChartPrefix"] = mibSearchChartPrefix.InputText;
            MaintenanceElements["DateFormat"] = mibDateFormat.InputText;
            MaintenanceElements["UserCode"] = mibCoderNumber.InputText;
            MaintenanceElements["CoderNumber"] = mibCIHICodeValue.InputText;
            MaintenanceElements["UserDescription"] = mibUserDescription.InputText;
            MaintenanceElements["LastName"] = mibLastName.InputText;
            MaintenanceElements["MiddleName"] = mibMiddleName.InputText;
            MaintenanceElements["FirstName"] = mibFirstName.InputText;
            MaintenanceElements["ValidFrom"] = mibValidFrom.InputText;
            MaintenanceElements["ValidTo"] = mibValidTo.InputText;
            MaintenanceElements["UserName"] = mibUserName.InputText;
            // The password is saved under both schemes on every Keep, so Fill will take the
            // UserPasswordNew copy from then on.
            MaintenanceElements["UserPassword"] = cEncryptionOld.Encrypt(mibUserPassword.InputText);
            MaintenanceElements["UserPasswordNew"] = cEncryptionNew.Encrypt(mibUserPassword.InputText);
            MaintenanceElements["InterfaceOut"] = mibInterfaceOut.InputText;

            if (MaintenanceElements.RecordState == eMaintRecordState.New)
            {
                // Only for new records: when the defaulting call reports it changed something for
                // this coder number, the interchange is rebuilt to show it.
                if(cDefaultInterfaceValue.Execute(MaintenanceElements, mibCoderNumber.InputText) == true)
                {
                    maintenanceInterchange1.Build(MaintenanceElements);
                }
            }

            return true;
        }

        /// <summary>
        /// Reloads from the elements, which still hold the last kept values, so edits in the boxes
        /// are dropped.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        private bool Verify()
        {
            return Validation();
        }

        /// <summary>
        /// Single entry point for the host; Release, Keep and Verify return their own result, and
        /// every other action returns false after it runs.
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
                    // Opens report selection for this record, using the LookUpTableName attribute
                    // of the work area type and the "User" report group.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    break;
                case eMaintenanceAction.Verify:
                    return Verify();
            }

            return false;
        }

        /// <summary>
        /// Key message 256 is WM_KEYDOWN and wParam 13 is the Enter key, so Enter moves focus to
        /// the next control as Tab would; the base call still gets the message.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Runs the full check set; outside Edit state Validation shows nothing and returns true.
        /// </summary>
        private void WorkAreaType_Load(object sender, EventArgs e)
        {
            Validation();
        }

        private void UserProfileLookUp_Load(object sender, EventArgs e)
        {
            Validation();
        }
        #endregion

        #region Event Handlers

        #region Base Input Changes

        private void MaintenanceValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Any change in the interchange list marks the record changed.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Forwards the focused box to the base class so the host can react to field focus.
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

        #endregion

        #region UserProfile Events

        /// <summary>
        /// Confirms a role ID change with the user, then either rolls the box back, does nothing,
        /// or reloads the profile with the new role.
        /// </summary>
        private void mibRoleID_MaintenanceInputValueChanged(string value)
        {
            // Writes made by Fill and by the rollback below re-enter here; returning keeps them
            // from prompting again.
            if(IsLoading == true)
            {
                return;
            }

            // Starts as the typed role ID; the branches below replace it with -2 when the user
            // declines or -1 when there is nothing to confirm.
            long parseResult = cCommonMethods.ParseLong(mibRoleID.InputText);

            // Cleared role: the box parses to 0 while a role is stored; if the user answers yes,
            // parseResult stays 0.
            if (cCommonMethods.ParseLong(mibRoleID.InputText) == 0 && cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
            {
                // this is when the user wants to null the roleid which means that nothing is linked
                if(cShowMessageWindow.Execute(eMessageType.Question, "You have removed the role ID. This will delete the link between the current user and the user that was in the Role ID field. Do you wish to continue?") == eMessageResponse.NO)
                {
                    parseResult = -2;
                }
            }
            else if (cCommonMethods.ParseLong(mibRoleID.InputText) > 0 && cCommonMethods.ParseLong(mibRoleID.InputText) != cCommonMethods.ParseLong(MaintenanceElements["RoleID"]))
            {
                // For an existing record that other users use as their role, a stronger warning is
                // shown, since those users follow the change.
                if(MaintenanceElements.RecordState != eMaintRecordState.New && cCheckUserIsRole.Execute(MaintenanceElements.RecordID) == true)
                {
                    
                    if (cShowMessageWindow.Execute(eMessageType.Question, "You have entered a role ID and this user has other users linked to it. This action will cause the linked users to also change to this role. Do you wish to continue?") == eMessageResponse.NO)
                    {
                        parseResult = -2;
                    }
                }
                else
                {
                    if (cShowMessageWindow.Execute(eMessageType.Question, "You have entered a role ID. This will link the current user to the user in the role ID field. Do you wish to continue?") == eMessageResponse.NO)
                    {
                        parseResult = -2;
                    }
                }
            }
            else
            {
                // Reached when the typed ID equals the stored one, or both are 0, so no prompt is
                // shown.
                parseResult = -1;
            }

            // Shifting by 2 turns the marker values into small cases: -2 gives 0, -1 gives 1, 0
            // gives 2, and a confirmed role ID such as 15 gives 17 and goes to default.
            long ret = parseResult - -2;  // 0 = declined, 1 = unchanged, 2 = role removed

            switch(ret)
            {
                case 0:
                    // IsLoading is set around the rollback so writing the stored ID back does not
                    // start this handler's prompts again.
                    IsLoading = true;
                    mibRoleID.InputText = MaintenanceElements["RoleID"];
                    IsLoading = false;
                    break;
                case 1:
                    break;
                case 2:
                    // Stores the cleared ID before Fill, so the reload sees no role and
                    // SetControlsRecordState applies enable to every control.
                    MaintenanceElements["RoleID"] = mibRoleID.InputText;
                    Fill();
                    break;
                default:
                    // Confirmed new role: a helper is filled for that role ID and its default
                    // methods are applied to the regional links, hospital links and the elements
                    // before the new ID is stored.
                    cUserProfileElements helper = new cUserProfileElements(
                        MaintenanceElements.CoreController
                        );

                    helper.Fill(parseResult);

                    helper.DefaultRegionProfile(MaintenanceElements.RegionalLinks);
                    helper.DefaultHospitalProfile(MaintenanceElements.HospitalLinks);
                    helper.DefaultElements(MaintenanceElements);

                    MaintenanceElements["RoleID"] = mibRoleID.InputText;

                    // Refills the boxes from the defaulted elements; Fill sets and clears
                    // IsLoading itself.
                    Fill();

                    break;
            }

            // Runs in every branch, including a declined prompt and an unchanged ID.
            IsUpdated = true;
        }

        /// <summary>
        /// Mirrors the coder number into Interface Out while the stored InterfaceOut is empty; once
        /// a value has been kept there, typing in the coder number no longer changes it.
        /// </summary>
        private void mibCoderNumber_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;

            if(MaintenanceElements["InterfaceOut"].Length == 0)
            {
                mibInterfaceOut.InputText = mibCoderNumber.InputText;
            }
        }

        /// <summary>
        /// The CIHI code box is what vCheckValidateCoderNumber checks.
        /// </summary>
        private void mibCIHICodeValue_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vCheckValidateCoderNumber();
        }

        /// <summary>
        /// Each date change checks its own field and then the From/To pair, so the pair message
        /// updates whichever date moves.
        /// </summary>
        private void mibValidFrom_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vCheckValidFromDate();
            vCheckBeforeValidToDate();
        }

        private void mibValidTo_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vCheckValidToDate();
            vCheckBeforeValidToDate();
        }

        private void mibUserName_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vCheckValidateUserName();
        }

        /// <summary>
        /// After checking the password, records whether the change was made by someone other than
        /// the user being edited.
        /// </summary>
        private void mibUserPassword_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vCheckValidateUserPassword();

            SetFirstPasswordAccess();
        }
        #endregion

        #region Instance Events

        /// <summary>
        /// Opens the profile links window on the same elements object, so links changed there are
        /// seen by this control.
        /// </summary>
        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(this.MaintenanceElements);
        }

        #endregion

        #endregion

        #region Validation

        /// <summary>
        /// Checks run only in Edit state; in New or any other state it returns true without showing
        /// or hiding messages.
        /// </summary>
        private bool Validation()
        {
            bool vFailed = false;

            if (MaintenanceElements.RecordState == eMaintRecordState.Edit)
            {
                // Each check runs even after one fails, so every message is shown or hidden in one
                // pass; the result is false if any failed.
                if (vCheckValidateCoderNumber() == false) vFailed = true;
                if (vCheckValidFromDate() == false) vFailed = true;
                if (vCheckValidToDate() == false) vFailed = true;
                if (vCheckBeforeValidToDate() == false) vFailed = true;
                if (vCheckValidateUserName() == false) vFailed = true;
                if (vCheckValidateUserPassword() == false) vFailed = true;
                if (vCheckPasswordMinimum() == false) vFailed = true;
                if (vCheckPasswordStartAlpha() == false) vFailed = true;
                if (vCheckPasswordSpecialChar() == false) vFailed = true;
                if (vCheckPasswordNumericChar() == false) vFailed = true;
                if (vCheckPasswordAlphaChar() == false) vFailed = true;
                if (vCheckPasswordLowerCase() == false) vFailed = true;
                if (vCheckPasswordUpperCase() == false) vFailed = true;
                if (vCheckPasswordPrevious() == false) vFailed = true;
                if (vCheckPasswordUserName() == false) vFailed = true;
                if (vCheckPasswordFirstName() == false) vFailed = true;
                if (vCheckPasswordLastName() == false) vFailed = true;
            }

            return !vFailed;
        }

		/// <summary>
		/// Pattern shared by every vCheck method: ask the validator, show its message and return
		/// false when ShowMessage is set, otherwise hide that message number and return true.
		/// </summary>
		private bool vCheckValidateCoderNumber()
		{
			cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckValidateCoderNumber("mibCIHICodeValue", mibCIHICodeValue.InputText);
	
			if(validateMessage.ShowMessage)
			{
				OnMaintenanceMessageShow(validateMessage);
				return false;
			}
			else
			{
				OnMaintenanceMessageHide(validateMessage.MessageNumber);
				return true;
			}
		}

		private bool vCheckValidFromDate()
		{
			cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckValidFromDate("mibValidFrom", mibValidFrom.InputText);
	
			if(validateMessage.ShowMessage)
			{
				OnMaintenanceMessageShow(validateMessage);
				return false;
			}
			else
			{
				OnMaintenanceMessageHide(validateMessage.MessageNumber);
				return true;
			}
		}

		private bool vCheckValidToDate()
		{
			cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckValidToDate("mibValidTo", mibValidTo.InputText);
	
			if(validateMessage.ShowMessage)
			{
				OnMaintenanceMessageShow(validateMessage);
				return false;
			}
			else
			{
				OnMaintenanceMessageHide(validateMessage.MessageNumber);
				return true;
			}
		}

		/// <summary>
		/// Compares both dates but reports under the mibValidTo field name, so the message is tied
		/// to the Valid To box.
		/// </summary>
		private bool vCheckBeforeValidToDate()
		{
			cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckBeforeValidToDate("mibValidTo",mibValidFrom.InputText,mibValidTo.InputText);
	
			if(validateMessage.ShowMessage)
			{
				OnMaintenanceMessageShow(validateMessage);
				return false;
			}
			else
			{
				OnMaintenanceMessageHide(validateMessage.MessageNumber);
				return true;
			}
		}

		private bool vCheckValidateUserPassword()
		{
			cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckValidateUserPassword("mibUserPassword", mibUserPassword.InputText);
	
			if(validateMessage.ShowMessage)
			{
				OnMaintenanceMessageShow(validateMessage);
				return false;
			}
			else
			{
				OnMaintenanceMessageHide(validateMessage.MessageNumber);
				return true;
			}
		}

		private bool vCheckValidateUserName()
		{
			cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckValidateUserName("mibUserName", mibUserName.InputText);
	
			if(validateMessage.ShowMessage)
			{
				OnMaintenanceMessageShow(validateMessage);
				return false;
			}
			else
			{
				OnMaintenanceMessageHide(validateMessage.MessageNumber);
				return true;
			}
		}

        /// <summary>
        /// Stores "True" when the signed-in user differs from the record, for example user 7
        /// editing record 42, and "False" when users edit their own record.
        /// </summary>
        private void SetFirstPasswordAccess()
        {
            MaintenanceElements["FirstPasswordAccess"] = (MaintenanceElements.CoreController.CoreControlDetail.User.UserID != MaintenanceElements.RecordID).ToString();
        }

        /// <summary>
        /// Password rule checks from here on take only the password text, except the name checks
        /// below, which also pass the field being compared.
        /// </summary>
        private bool vCheckPasswordMinimum()
        {
            cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckPasswordMinimum(mibUserPassword.InputText);

            if (validateMessage.ShowMessage)
            {
                OnMaintenanceMessageShow(validateMessage);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(validateMessage.MessageNumber);
                return true;
            }
        }

        private bool vCheckPasswordStartAlpha()
        {
            cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckPasswordStartAlpha(mibUserPassword.InputText);

            if (validateMessage.ShowMessage)
            {
                OnMaintenanceMessageShow(validateMessage);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(validateMessage.MessageNumber);
                return true;
            }
        }

        private bool vCheckPasswordSpecialChar()
        {
            cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckPasswordSpecialChar(mibUserPassword.InputText);

            if (validateMessage.ShowMessage)
            {
                OnMaintenanceMessageShow(validateMessage);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(validateMessage.MessageNumber);
                return true;
            }
        }

        private bool vCheckPasswordNumericChar()
        {
            cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckPasswordNumericChar(mibUserPassword.InputText);

            if (validateMessage.ShowMessage)
            {
                OnMaintenanceMessageShow(validateMessage);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(validateMessage.MessageNumber);
                return true;
            }
        }

        private bool vCheckPasswordAlphaChar()
        {
            cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckPasswordAlphaChar(mibUserPassword.InputText);

            if (validateMessage.ShowMessage)
            {
                OnMaintenanceMessageShow(validateMessage);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(validateMessage.MessageNumber);
                return true;
            }
        }

        private bool vCheckPasswordLowerCase()
        {
            cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckPasswordLowerCase(mibUserPassword.InputText);

            if (validateMessage.ShowMessage)
            {
                OnMaintenanceMessageShow(validateMessage);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(validateMessage.MessageNumber);
                return true;
            }
        }

        private bool vCheckPasswordUpperCase()
        {
            cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckPasswordUpperCase(mibUserPassword.InputText);

            if (validateMessage.ShowMessage)
            {
                OnMaintenanceMessageShow(validateMessage);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(validateMessage.MessageNumber);
                return true;
            }
        }

        private bool vCheckPasswordPrevious()
        {
            return true;
        }

        /// <summary>
        /// Compares the password with the user name box; the two name checks below do the same with
        /// first and last name.
        /// </summary>
        private bool vCheckPasswordUserName()
        {
            cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckPasswordUserName(mibUserPassword.InputText, mibUserName.InputText);

            if (validateMessage.ShowMessage)
            {
                OnMaintenanceMessageShow(validateMessage);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(validateMessage.MessageNumber);
                return true;
            }
        }

        private bool vCheckPasswordFirstName()
        {
            cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckPasswordFirstName(mibUserPassword.InputText, mibFirstName.InputText);

            if (validateMessage.ShowMessage)
            {
                OnMaintenanceMessageShow(validateMessage);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(validateMessage.MessageNumber);
                return true;
            }
        }

        private bool vCheckPasswordLastName()
        {
            cMaintenanceMessage validateMessage = MaintenanceValidate.vCheckPasswordLastName(mibUserPassword.InputText, mibLastName.InputText);

            if (validateMessage.ShowMessage)
            {
                OnMaintenanceMessageShow(validateMessage);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(validateMessage.MessageNumber);
                return true;
            }
        }


        #endregion
    }
}
