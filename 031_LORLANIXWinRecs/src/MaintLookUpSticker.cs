/*
 * A user control for editing one look-up record held in an IMaintenanceElements. It copies the
 * record's columns into input boxes and writes them back, and the work-area attribute table
 * supplies each column's name. The constructor lays out the controls, sets each box's data type
 * and length in Build, and then wires the events. The host drives the control through
 * ExecuteAction. Fill loads the record and locks controls by record state, New and Edit unlock
 * them, Keep stores values, and Cancel reloads. The value-change handlers set IsUpdated. Some also
 * copy user entries into fields whose stored column is still empty.
 */
using System;
using System.Windows.Forms;
using Xceed.SmartUI;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class MaintLookUpSticker : MaintenanceWorkAreaUserControl,
                                            IMaintenanceWorkAreaType
    {
        /// <summary>
        /// The order matters. InitializeComponent must create the boxes before Build configures
        /// them, and MaintenanceElements must be assigned before Build, because Build reads
        /// CoreController from it. Event handlers are attached only after Build has finished.
        /// </summary>
        public MaintLookUpSticker(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            Build();

            // Every box sends its focus event to one shared handler, which passes the focused box
            // on to OnMaintenanceFieldFocus.
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibManufacturer.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibManufacturerOther.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCatalogueNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibLotNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Display code, validation code and user description each get their own handler, which
            // also defaults or reformats another field. The other boxes only mark the record as
            // updated.
            mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibManufacturer.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibManufacturerOther.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCatalogueNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibLotNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            // Adding or removing entries in the interchange list also counts as an edit of the
            // record.
            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

            wbtnProfileLinks.Click += new EventHandler(wbtnProfileLinks_Click);
        }


        /// <summary>
        /// This is the record being edited. It is indexed by column name, and those names come from
        /// MaintenanceWorkAreaTypeAttributes rather than being fixed in this class.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Builds the controls.
        /// </summary>
        private void Build()
        {
            // Only the status bar is shown; the progress bar and message view are hidden.
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Every box is built against the same CoreControlDetail, and each gets its own input
            // property with its data type.
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDisplayCode.MaxLength = 50;

            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // The validation code holds one character. Its change handler upper-cases it, so
            // typing "a" leaves "A" in the box.
            mibValidationCode.MaxLength = 1;

            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDescription.MaxLength = 255;

            mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDefaultDescription.MaxLength = 255;

            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLookUpNote.MaxLength = 255;

            // The two validity dates are date-typed boxes, and no MaxLength is set for them.
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibInterfaceOut.MaxLength = 50;

            // Manufacturer is the only combo-type box and shows the user code with its
            // description. The remaining arguments are passed through unchanged.
            mibManufacturer.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                  new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem,
                                                                eMaintenanceComboDisplay.UserCodeDescription, 40,
                                                                "LU_Maintenance", "Manufacturer"));
        }

        /// <summary>
        /// Fills the interface.
        /// </summary>
        private void FillInterfaceValue()
        {
            // The interchange is rebuilt from the record and then disabled, so after Fill it stays
            // read-only until New or Edit enables it again.
            maintenanceInterchange1.Build(MaintenanceElements);
            maintenanceInterchange1.EnableControl(false);
        }

        /// <summary>
        /// Keeps the interface.
        /// </summary>
        private void KeepInterfaceValue()
        {
            // Hands the interchange its turn to store its own values; the text boxes are stored
            // separately in Keep.
            maintenanceInterchange1.Keep();
        }

        /// <summary>
        /// Release stores the current entries through Keep and always reports success.
        /// </summary>
        private bool Release()
        {
            Keep();
            return true;
        }

        /// <summary>
        /// Fill clears every control first so nothing from the previously shown record remains. It
        /// then loads each box from the column that its attribute names. It ends by resetting
        /// IsUpdated, so a freshly loaded record starts out unmodified.
        /// </summary>
        private void Fill()
        {
            // Clear
            cClearXceedControls.Execute(Controls);

            // Fill form
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

            // The interchange is filled after the boxes and left disabled. The record-state call
            // that follows then sets whether the controls are editable: only in Edit or New state.
            FillInterfaceValue();

            // Set record state
            cSetXceedControlsRecordState.Execute(Controls,
                                                 MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                                                 MaintenanceElements.RecordState == eMaintRecordState.New);

            // Protect validation col for editing for non-coders
            if (MaintenanceElements.RecordState != eMaintRecordState.New && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                // For records that already exist, users who are not coders cannot change the
                // validation code or the default description. This lock runs after the state call,
                // which applies to all controls, so the lock is the last setting applied.
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }

            // Reset IsUpdated flag
            IsUpdated = false;
        }

        /// <summary>
        /// Clears the boxes and the interchange and makes everything editable for a blank record.
        /// No record values are read here.
        /// </summary>
        private void New()
        {
            // Clear
            cClearXceedControls.Execute(Controls);
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);

            // Set record state
            cSetXceedControlsRecordState.Execute(Controls, true);
        }

        /// <summary>
        /// Re-enables the interchange and its values, then unlocks the controls. The coder check
        /// here does not depend on record state.
        /// </summary>
        private void Edit()
        {
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);
            // Set record state
            cSetXceedControlsRecordState.Execute(Controls, true);

            // Protect validation col for editing for non-coders
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Writes each box's text back to its column, then stores the interchange. For a New
        /// record, cDefaultInterfaceValue then runs with the display code, and if it returns true
        /// the interchange is rebuilt so it shows the new values. Keep always returns true.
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

            KeepInterfaceValue();

            if (MaintenanceElements.RecordState == eMaintRecordState.New)
            {
                if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
                    maintenanceInterchange1.Build(MaintenanceElements);
            }

            return true;
        }

        /// <summary>
        /// Box values reach the record only through Keep, so reloading with Fill discards any
        /// unsaved edits.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Only Release, Keep and Verify return true. Fill, New, Edit, Cancel, Print and any
        /// unlisted action run their step (if any) and then fall through to false. For example,
        /// Edit unlocks the controls and still returns false.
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
                // Opens report selection for this record, passing its RecordID and the table named
                // by the LookUpTableName attribute.
                case eMaintenanceAction.Print:
                    // Display report for queue
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,
                        MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }

            return false;
        }

        #region Misc Focus/ValueChanged Event Handlers

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Windows key-down message. Pressing Enter moves focus to the next
            // control as Tab would. The message is still passed to the base class, so it is not
            // swallowed here.
            if (m.Msg == 0x100 && (int)m.WParam == (int)Keys.Enter)
            {
                // Move from control to control
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// A change to the interchange list marks the record as modified.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            IsUpdated = true;
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// The shared change handler ignores the value it receives and only sets the flag.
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
        /// The test reads the stored record column, not the box, so on each change the display code
        /// is copied into validation code and interface out while those columns stay empty. For a
        /// new record, typing "ABC" copies "ABC" to interface out. Once Keep stores a value, later
        /// changes no longer overwrite it.
        /// </summary>
        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;

            // Default Validation Code if empty
            if (MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]].Length == 0)
                mibValidationCode.InputText = mibUserDisplayCode.InputText;

            // Default Interface Out Value if empty
            if (MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]].Length == 0)
                mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
        }

        /// <summary>
        /// The box is set to the upper-case form of its own text, so any lower-case letter is
        /// replaced as soon as it is entered.
        /// </summary>
        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;

            // Uppercase validation code
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

        /// <summary>
        /// This works like the display-code case: while the stored default description column is
        /// empty, each change copies the user description into the default description box.
        /// </summary>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;

            // Default Validation Description if empty
            if (MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]].Length == 0)
                mibDefaultDescription.InputText = mibUserDescription.InputText;
        }

        /// <summary>
        /// Opens the profile links for the current record, using the same MaintenanceElements.
        /// </summary>
        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }

        #endregion
    }
}
