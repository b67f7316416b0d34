/*
 * Binds the Domain Authentication entries on a maintenance record to a user control of five text
 * inputs and one check input. The host drives it through ExecuteAction. Fill copies the NTAuth1 to
 * NTAuth5 and SkipLoginScreen elements into the inputs. Keep writes them back and rebuilds the
 * NTAuthPass1 to NTAuthPass5 elements. Each input raises focus and value-changed events: the first
 * is passed to the host, and the second marks the record as updated. A button can put the current
 * Windows account name into the first input.
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.Encryption.Legacy;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class UserNTAuth : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {

        /// <summary>
        /// MaintenanceElements must be assigned before Build, because Build reads CoreController
        /// from it. Handlers are attached only after the inputs are built.
        /// </summary>
        public UserNTAuth(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            Build();

            mibUserName1.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibUserName2.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibUserName3.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibUserName4.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibUserName5.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibSkipLoginScreen.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            mibUserName1.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibUserName2.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibUserName3.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibUserName4.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibUserName5.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibSkipLoginScreen.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        }

        IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// The five name inputs are built as String inputs and the skip-login input as a Check
        /// input, all sharing the controller's CoreControlDetail.
        /// </summary>
        void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar   = true;

            mibUserName1.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserName2.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserName3.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserName4.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserName5.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibSkipLoginScreen.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

        void SetControlsRecordState(bool enable)
        {
            cSetXceedControlsRecordState.Execute(Controls, enable);
        }

        /// <summary>
        /// Saves the inputs through Keep, but reports false whatever Keep returns.
        /// </summary>
        bool Release()
        {
            Keep();
            return false;
        }

        /// <summary>
        /// Clears the controls first, so the inputs show only what the current element values
        /// supply.
        /// </summary>
        void Fill()
        {
            cClearXceedControls.Execute(Controls);

            mibUserName1.InputText = MaintenanceElements["NTAuth1"];
            mibUserName2.InputText = MaintenanceElements["NTAuth2"];
            mibUserName3.InputText = MaintenanceElements["NTAuth3"];
            mibUserName4.InputText = MaintenanceElements["NTAuth4"];
            mibUserName5.InputText = MaintenanceElements["NTAuth5"];
            mibSkipLoginScreen.InputText = MaintenanceElements["SkipLoginScreen"];

            // The inputs are editable only when the record is in Edit or New state; any other
            // state leaves them locked.
            SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // Reset after loading, so the values just loaded count as unchanged.
            IsUpdated = false;
        }

        /// <summary>
        /// New blanks the inputs and unlocks them without touching MaintenanceElements; values
        /// reach the record only through Keep.
        /// </summary>
        void New()
        {
            cClearXceedControls.Execute(Controls);

            SetControlsRecordState(true);
        }

        void Edit()
        {
            SetControlsRecordState(true);
        }

        /// <summary>
        /// All ten pass elements are blanked first, so a slot whose input is empty ends up "",
        /// never keeping an earlier value.
        /// </summary>
        bool Keep()
        {
            MaintenanceElements["NTAuth1"] = mibUserName1.InputText;
            MaintenanceElements["NTAuth2"] = mibUserName2.InputText;
            MaintenanceElements["NTAuth3"] = mibUserName3.InputText;
            MaintenanceElements["NTAuth4"] = mibUserName4.InputText;
            MaintenanceElements["NTAuth5"] = mibUserName5.InputText;
            MaintenanceElements["SkipLoginScreen"] = mibSkipLoginScreen.InputText;
            MaintenanceElements["NTAuthPass1"] = "";
            MaintenanceElements["NTAuthPass2"] = "";
            MaintenanceElements["NTAuthPass3"] = "";
            MaintenanceElements["NTAuthPass4"] = "";
            MaintenanceElements["NTAuthPass5"] = "";
            MaintenanceElements["NTAuthPass1New"] = "";
            MaintenanceElements["NTAuthPass2New"] = "";
            MaintenanceElements["NTAuthPass3New"] = "";
            MaintenanceElements["NTAuthPass4New"] = "";
            MaintenanceElements["NTAuthPass5New"] = "";

            // Each non-empty input's text is run through cEncryptionNew.Encrypt and stored under
            // the pass key with the same number. For example, if only input 2 has text, only
            // NTAuthPass2 gets a value, and the NTAuthPassNNew keys stay "".
            if (mibUserName1.InputText.Length > 0) MaintenanceElements["NTAuthPass1"] = cEncryptionNew.Encrypt(mibUserName1.InputText);
            if (mibUserName2.InputText.Length > 0) MaintenanceElements["NTAuthPass2"] = cEncryptionNew.Encrypt(mibUserName2.InputText);
            if (mibUserName3.InputText.Length > 0) MaintenanceElements["NTAuthPass3"] = cEncryptionNew.Encrypt(mibUserName3.InputText);
            if (mibUserName4.InputText.Length > 0) MaintenanceElements["NTAuthPass4"] = cEncryptionNew.Encrypt(mibUserName4.InputText);
            if (mibUserName5.InputText.Length > 0) MaintenanceElements["NTAuthPass5"] = cEncryptionNew.Encrypt(mibUserName5.InputText);


            return true;
        }

        /// <summary>
        /// Reloads from the stored elements, dropping any edits not yet written by Keep.
        /// </summary>
        void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Keep and Verify return true. Release, Fill, New, Edit, Cancel, Print and any action not
        /// listed return false.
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
                    // Opens report selection for this record, using the work area's
                    // LookUpTableName attribute and the "User" label.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    break;

                case eMaintenanceAction.Verify:
                    return true;
            }

            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Win32 WM_KEYDOWN message and 13 the Enter key. Pressing Enter moves
            // focus forward as Tab would, and the message is still passed to the base class.
            if (m.Msg == 0x100 && (int)m.WParam == 13)
            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Any edit in any input marks the record as updated, whatever the new value is.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }
        private void cmdDomain_Click(object sender, EventArgs e)
        {
            try
            {
                // Fills only the first input, with the account name in the form WindowsIdentity
                // returns. Any exception is swallowed, which leaves the input unchanged.
                mibUserName1.InputText = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
            }
            catch { }
        }
    }
}
