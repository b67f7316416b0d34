/*
 * A maintenance work-area control for editing one lookup record of cancel reasons, driven by the
 * host through ExecuteAction. The constructor builds the input boxes and wires their events. Fill
 * then copies values from the shared MaintenanceElements into the boxes and the interchange list,
 * and Keep writes them back under the same keys. Most keys are column names read indirectly from
 * MaintenanceWorkAreaTypeAttributes; the type field uses the fixed key "CancelType". Value-changed
 * handlers set IsUpdated, and Fill clears it again after loading.
 */
using LORLANIX.ClientInterfaces;
using System.Windows.Forms;

using LORLANIX.Tools;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class MaintLookUpFHAORCancelReason : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// InitializeComponent must run first so the boxes exist, and MaintenanceElements must be
        /// assigned before Build, which reads its CoreController for every box.
        /// </summary>
        public MaintLookUpFHAORCancelReason(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            Build();
            cFetchLookUpLayout.Execute(1014, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            // All eight boxes share one focus handler, which only forwards the box to
            // OnMaintenanceFieldFocus.
            mibUserDisplayCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidationCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibUserDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDefaultDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibLookUpNote.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidFrom.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidTo.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibType.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            // The display code, validation code and user description boxes get dedicated handlers
            // that also copy or upper-case text. The remaining boxes only mark the control as
            // updated.
            mibUserDisplayCode.MaintenanceInputValueChanged += mibUserDisplayCode_MaintenanceInputValueChanged;
            mibValidationCode.MaintenanceInputValueChanged += mibValidationCode_MaintenanceInputValueChanged;
            mibUserDescription.MaintenanceInputValueChanged += mibUserDescription_MaintenanceInputValueChanged;
            mibDefaultDescription.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibLookUpNote.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibValidFrom.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibValidTo.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibType.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;

            maintenanceInterchange1.MaintenanceMultipleListChanged += maintenanceInterchange1_MaintenanceMultipleListChanged;
            wbtnProfileLinks.Click += wbtnProfileLinks_Click;
        }

        #region Private Properties

        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each box is built against the core control detail with a data type. The two code boxes
        /// are limited to 50 characters and the description and note boxes to 255. The two date
        /// boxes and the type box get no MaxLength here.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;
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
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            mibType.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        }

        /// <summary>
        /// For <b>interchange</b>: <c>FillInterfaceValue</c> is called by <c>To_ExecuteAction</c> when <c>Fill</c> action was selected.
        /// </summary>
        private void FillInterfaceValue()
        {
            maintenanceInterchange1.Build(MaintenanceElements);
        }

        /// <summary>
        /// For <b>interchange</b>: <c>KeepInterfaceValue</c> is called by <c>To_ExecuteAction</c> when <c>Keep</c> action was selected.
        /// </summary>
        private void KeepInterfaceValue()
        {
            // After its values are kept, the interchange list is disabled so it reads as not
            // editable until Edit or New enables it again.
            maintenanceInterchange1.Keep();
            maintenanceInterchange1.EnableControl(false);
        }

        /// <summary>
        /// Release stores the current box values through Keep. Keep's result is not checked, so
        /// Release always returns true.
        /// </summary>
        private bool Release()
        {
            Keep();
            return true;
        }

        private void Fill()
        {
            // Boxes are cleared first so that no text from a previously shown record remains if an
            // element comes back empty.
            cClearXceedControls.Execute(this.Controls);

            // The element key is looked up in two steps. For example, the attribute
            // "UserCodeColumn" gives the column name, and that name indexes MaintenanceElements.
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            // Unlike the other fields, the cancel type uses the literal element key "CancelType"
            // rather than a column name taken from the attributes.
            mibType.InputText = MaintenanceElements["CancelType"];
            FillInterfaceValue();
            // Boxes are editable only when the record is in Edit or New state. Otherwise they are
            // shown in their read-only state.
            cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
            // For an existing record, a user who is not a LORLANIX coder cannot change the
            // validation code or the default description. Only a new record leaves them open to
            // such a user.
            if (MaintenanceElements.RecordState != eMaintRecordState.New && MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
            // Reset last, so that any value-changed events raised by the assignments above don't
            // leave a freshly loaded record marked as updated.
            IsUpdated = false;
        }

        /// <summary>
        /// Starts a blank record: boxes and the interchange list are cleared and everything is made
        /// editable. No values are read from MaintenanceElements.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(this.Controls);
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);
            cSetXceedControlsRecordState.Execute(this.Controls, true);
        }

        /// <summary>
        /// Unlike Fill, this locks the validation code and default description for every non-coder,
        /// whatever the record state.
        /// </summary>
        private void Edit()
        {
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);
            cSetXceedControlsRecordState.Execute(this.Controls, true);
            if (MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Writes each box back under the same keys Fill reads, so a Fill after a Keep shows the
        /// same values.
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
            MaintenanceElements["CancelType"] = mibType.InputText;
            KeepInterfaceValue();
            // The && short-circuits, so cDefaultInterfaceValue.Execute is called only for new
            // records. When it returns true, the interchange list is rebuilt from
            // MaintenanceElements to show what that call set.
            if (MaintenanceElements.RecordState == eMaintRecordState.New && cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
            {
                maintenanceInterchange1.Build(MaintenanceElements);
            }
            return true;
        }

        /// <summary>
        /// Discards unsaved edits by reloading every box from MaintenanceElements, which Keep has
        /// not yet overwritten.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        #endregion

        #region IMaintenanceWorkAreaType Members

        /// <summary>
        /// Returns the result of Release or Keep, and true for Verify. Fill, New, Edit, Cancel,
        /// Print and any action not listed fall through and return false.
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
                    // The report selector receives the core controller, the current record ID, the
                    // table name from the "LookUpTableName" attribute and the category "LookUp".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,
                      MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;

                case eMaintenanceAction.Verify:  // Ex: text box validation error or check before save
                    return true;
            }
            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Win32 WM_KEYDOWN message. Pressing Enter moves focus to the next
            // control as Tab would. The message is still passed to the base method afterwards
            // rather than swallowed.
            if (m.Msg == 0x100 && (int)m.WParam == (int)System.Windows.Forms.Keys.Return)
            {
                this.ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);

        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Adding or removing entries in the interchange list counts as an edit of the record.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            IsUpdated = true;
        }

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

        /// <summary>
        /// The check reads the stored "ValidateCode" element, not the validation box. The display
        /// code is mirrored into the validation box only while no validation code has been kept.
        /// For example, typing "abc" on a new record also puts "abc" in the validation box. If that
        /// assignment raises the box's own value-changed event, its handler upper-cases it to
        /// "ABC".
        /// </summary>
        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;

            if (MaintenanceElements["ValidateCode"].Length == 0)
            {
                mibValidationCode.InputText = mibUserDisplayCode.InputText;
            }

        }

        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Reassigns the text in upper case, so validation codes are kept in upper case
            // whatever the user types.
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;

            // Like the code mirroring above, the user description is copied into the default
            // description only while the stored "ValidateDescription" element is empty.
            if (MaintenanceElements["ValidateDescription"].Length == 0)
            {
                mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }
        /// <summary>
        /// Opens the profile links view for the record held in MaintenanceElements.
        /// </summary>
        private void wbtnProfileLinks_Click(object sender, System.EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }

        #endregion
    }
}
