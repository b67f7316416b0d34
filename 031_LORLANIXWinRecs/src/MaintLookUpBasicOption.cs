/*
 * A maintenance work area for one look-up record, showing nine input boxes beside an interchange
 * panel and a profile links button. The constructor builds the boxes, sets MaintenanceElements,
 * loads the layout attributes and wires the events. The host drives the control through
 * ExecuteAction, which sends each action to Fill, New, Edit, Keep, Release, Cancel or the print
 * and verify steps. Fill and Keep move values between the boxes and MaintenanceElements, looking
 * up each column name in MaintenanceWorkAreaTypeAttributes. The change handlers set IsUpdated, and
 * Fill clears it once loading is done.
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class MaintLookUpBasicOption : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Constructor
        public MaintLookUpBasicOption(IMaintenanceElements maintenanceElements, eModuleType moduleType)
        {
            // The designer controls must exist before Build, because Build configures them.
            InitializeComponent();

            // This is set before Build because Build reads CoreController from it.
            MaintenanceElements = maintenanceElements;
            Build(moduleType);
            cFetchLookUpLayout.Execute(1, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            // All nine boxes report focus through one handler, so the base class hears about each
            // field focus the same way.
            mibInstitutionNumber.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibUserDisplayCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidationCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibUserDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDefaultDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibLookUpNote.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidFrom.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidTo.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibInterfaceOut.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            // Most boxes only mark the record as changed; the display code, validation code and
            // user description boxes use handlers that also copy or reshape text.
            mibInstitutionNumber.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibUserDisplayCode.MaintenanceInputValueChanged += mibUserDisplayCode_MaintenanceInputValueChanged;
            mibValidationCode.MaintenanceInputValueChanged += mibValidationCode_MaintenanceInputValueChanged;
            mibUserDescription.MaintenanceInputValueChanged += mibUserDescription_MaintenanceInputValueChanged;
            mibDefaultDescription.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibLookUpNote.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibValidFrom.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibValidTo.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibInterfaceOut.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;

            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

            wbtnProfileLinks.Click += wbtnProfileLinks_Click;
        }
        #endregion Constructor

        #region ElementValue
        /// <summary>
        /// Every read and write goes through its indexer, keyed by a column name taken from
        /// MaintenanceWorkAreaTypeAttributes, for example the value stored under "UserCodeColumn".
        /// </summary>
        IMaintenanceElements MaintenanceElements { get; set; }
        #endregion ElementValue


        /// <summary>
        /// Configures each input box's data type and length limit; the control is usable only after
        /// this runs.
        /// </summary>
        private void Build(eModuleType moduleType)
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // The institution box is a system combo whose filter carries the module type as an
            // integer, so a module type of 3 gives the filter " FilterLink = 3".
            mibInstitutionNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 50, "INST_LookUp", "", " FilterLink = " + ((int)moduleType).ToString()));
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDisplayCode.MaxLength = 50;
            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // This limit of 1 applies only until the first Fill or New, which raises it to 50.
            mibValidationCode.MaxLength = 1;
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

        #region InterchangeInterface
        /// <summary>
        /// Rebuilds the interchange panel from the current elements and leaves it disabled, so it
        /// stays read-only until New or Edit enables it.
        /// </summary>
        private void FillInterfaceValue()
        {
            maintenanceInterchange1.Build(MaintenanceElements);
            maintenanceInterchange1.EnableControl(false);
        }

        private void KeepInterfaceValue()
        {
            maintenanceInterchange1.Keep();
        }
        #endregion InterchangeInterface

        #region IMaintenanceWorkAreaType

        /// <summary>
        /// Writes the screen back through Keep and always reports success.
        /// </summary>
        private bool Release()
        {
            Keep();
            return true;
        }

        /// <summary>
        /// Clears the controls, then loads every box from the record, so no value from a previous
        /// record can remain.
        /// </summary>
        private void Fill()
        {
            cClearXceedControls.Execute(Controls);
            // Raised here because the designer limit of 1 would otherwise cut a loaded validation
            // code to its first character.
            mibValidationCode.MaxLength = 50;

            mibInstitutionNumber.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["FilterLinkColumn"]];
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
            FillInterfaceValue();

            // Fields are editable only while the record is in Edit or New state; in any other
            // state they are shown read-only.
            cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
            // Users who are not LORLANIX coders cannot change the validation code or default
            // description of an existing record; a new record leaves both open.
            if (MaintenanceElements.RecordState != eMaintRecordState.New && MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }

            // Reset last, so the form shows no pending change after loading, whatever the
            // assignments above triggered.
            IsUpdated = false;
        }

        /// <summary>
        /// Prepares an empty record: boxes and interchange are cleared and everything is enabled,
        /// with no coder restriction.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(Controls);
            mibValidationCode.MaxLength = 50;
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);
            cSetXceedControlsRecordState.Execute(Controls, true);
        }

        /// <summary>
        /// Unlike Fill, this applies the coder restriction whatever the record state.
        /// </summary>
        private void Edit()
        {
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);
            cSetXceedControlsRecordState.Execute(Controls, true);
            if (MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// Copies every box into its mapped column before handling the interchange, so the default
        /// interface lookup below sees the entered values.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["FilterLinkColumn"]] = mibInstitutionNumber.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;
            // Only for a new record, the display code may produce default interface values; when
            // it does, the panel is rebuilt to show them before they are kept.
            if (MaintenanceElements.RecordState == eMaintRecordState.New)
            {
                if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
                {
                    maintenanceInterchange1.Build(MaintenanceElements);
                }
            }

            // Runs after any rebuild so the kept interface values include the defaults.
            KeepInterfaceValue();

            return true;
        }

        /// <summary>
        /// Reloading from MaintenanceElements drops any unsaved box edits, since Keep has not
        /// copied them back.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Returns the result of Release and Keep, true for Verify, and false for Fill, New, Edit,
        /// Cancel, Print and any action not listed.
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
                    string tableName;
                    // For the shared look-up table the report uses the table name stored under
                    // attribute key "0"; any other table is reported under its own name.
                    if (MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"] == "LU_LookUps")
                    {
                        tableName = MaintenanceElements.MaintenanceWorkAreaTypeAttributes["0"];
                    }
                    else
                    {
                        tableName = MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"];
                    }
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, tableName, "LookUp", null); //PRINT MAINTENANCE
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }
            return false;
        }

        #endregion IMaintenanceWorkAreaType

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x0100 is the Windows key-down message; pressing Enter moves focus to the next
            // control as Tab would, and the key is still passed to the base handler.
            if (m.Msg == 0x0100 && (int)m.WParam == (int)Keys.Enter)
            {
                ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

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
        /// A display code is copied into the validation code and interface out boxes only while the
        /// stored record has no value in those columns, so existing values are not overwritten.
        /// </summary>
        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // This tests the stored column, not the box, so typing in the validation box does not
            // stop the copy until Keep has stored a value.
            if (MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]].Length == 0)
            {
                mibValidationCode.InputText = mibUserDisplayCode.InputText;
            }
            if (MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]].Length == 0)
            {
                mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
            }
        }

        /// <summary>
        /// Upper-cases the box whenever its value changes, so "ab" typed or copied in becomes "AB".
        /// </summary>
        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

        /// <summary>
        /// Fills the default description from the user description only while the stored default
        /// description column is empty.
        /// </summary>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            if (MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]].Length == 0)
            {
                mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }

        /// <summary>
        /// Opens the profile links for the current elements.
        /// </summary>
        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements); //PROFILE LINKS BUTTON
        }
    }
}
