/*
 * Edits one lookup-table record in a maintenance work area: twenty-one input boxes cover the
 * standard lookup columns plus protocol fields (group, sub group, modality, intent, dose and
 * fraction ranges), and an interchange panel on the right holds further values. The host drives
 * the control through ExecuteAction. Fill copies values from MaintenanceElements into the boxes,
 * New and Edit unlock controls, Keep writes the boxes back, Release calls Keep, and Cancel
 * refills. MaintenanceElements is the shared state that every step reads or writes. Value-changed
 * handlers set IsUpdated, and three of them also copy or reshape text in sibling boxes.
 */
using System;
using System.Windows.Forms;

using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class MaintLookUpCCRTProtocol : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// Order matters: InitializeComponent creates the controls, MaintenanceElements must be
        /// assigned before Build because Build reads CoreController from it, and the event handlers
        /// are attached only after Build and the layout fetch, so those steps cannot reach these
        /// handlers or set IsUpdated through them.
        /// </summary>
        public MaintLookUpCCRTProtocol(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            Build();
            // Passes the constant 325L with the work-area attribute dictionary; the same
            // dictionary later supplies the column names that Fill and Keep use and the table name
            // used for printing.
            cFetchLookUpLayout.Execute(325L, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);
            // Every input box routes focus to one handler, which only forwards the box to
            // OnMaintenanceFieldFocus.
            mibUserDisplayCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidationCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibUserDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDefaultDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibLookUpNote.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidFrom.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidTo.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibRT_CLINICAL_PRTC_GRP.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibRT_CLINICAL_PRTC_SUB_GRP.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibModality.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibINTENT.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDOSE_Gy.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDOSE_MIN.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDOSE_MAX.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibFRACTIONATION.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibNUMBER_OF_FRACTIONS_MIN.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibNUMBER_OF_FRACTIONS_MAX.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDOSE_Gy_PER_FRACTION.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDOSE_PER_FRACTION_MIN.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibInterfaceOut.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDOSE_PER_FRACTION_MAX.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            // Only the user display code, validation code and user description boxes get their own
            // value-changed handlers, because they also change other boxes; the eighteen remaining
            // boxes share a handler that only sets IsUpdated.
            mibUserDisplayCode.MaintenanceInputValueChanged += mibUserDisplayCode_MaintenanceInputValueChanged;
            mibValidationCode.MaintenanceInputValueChanged += mibValidationCode_MaintenanceInputValueChanged;
            mibUserDescription.MaintenanceInputValueChanged += mibUserDescription_MaintenanceInputValueChanged;
            mibDefaultDescription.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibLookUpNote.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibValidFrom.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibValidTo.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibRT_CLINICAL_PRTC_GRP.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibRT_CLINICAL_PRTC_SUB_GRP.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibModality.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibINTENT.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibDOSE_Gy.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibDOSE_MIN.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibDOSE_MAX.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibFRACTIONATION.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibNUMBER_OF_FRACTIONS_MIN.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibNUMBER_OF_FRACTIONS_MAX.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibDOSE_Gy_PER_FRACTION.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibDOSE_PER_FRACTION_MIN.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibDOSE_PER_FRACTION_MAX.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibInterfaceOut.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            // A change in the interchange panel's list counts as an edit of the record, just like
            // a change in an input box.
            maintenanceInterchange1.MaintenanceMultipleListChanged += maintenanceInterchange1_MaintenanceMultipleListChanged;
            wbtnProfileLinks.Click += wbtnProfileLinks_Click;
        }

        #region Properties

        /// <summary>
        /// Holds the record's values, indexed by column name, together with its record state,
        /// record ID, work-area attributes and core controller; it is assigned once in the
        /// constructor and read by every action.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion 

        #region Methods

        /// <summary>
        /// Hides the progress bar and message view and shows the status bar, then builds each box
        /// against the shared CoreControlDetail with a data type, and caps its length: 50 for the
        /// display code, 40 for the validation code, 255 for the descriptions and note, and 50 for
        /// most protocol fields.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDisplayCode.MaxLength = 50;
            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidationCode.MaxLength = 40;
            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDescription.MaxLength = 255;
            mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDefaultDescription.MaxLength = 255;
            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLookUpNote.MaxLength = 255;
            // The two date boxes get no MaxLength assignment here, so they keep the designer value
            // of 0.
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibInterfaceOut.MaxLength = 50;
			// The protocol fields use the longer property constructor, passing UserDescription as
			// the combo display, a length and two empty strings.
			mibRT_CLINICAL_PRTC_GRP.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibRT_CLINICAL_PRTC_GRP.MaxLength = 50;
            // Unlike its neighbours, the sub group box is built as Numeric with 5 passed in its
            // property and gets no MaxLength assignment, so it keeps the designer value of 0.
            mibRT_CLINICAL_PRTC_SUB_GRP.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric, eMaintenanceComboDisplay.UserDescription, 5, "", ""));
			mibModality.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibModality.MaxLength = 50;
            mibINTENT.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibINTENT.MaxLength = 50;
            mibDOSE_Gy.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibDOSE_Gy.MaxLength = 50;
            mibDOSE_MIN.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibDOSE_MIN.MaxLength = 50;
            mibDOSE_MAX.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibDOSE_MAX.MaxLength = 50;
            mibFRACTIONATION.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibFRACTIONATION.MaxLength = 50;
            mibNUMBER_OF_FRACTIONS_MIN.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibNUMBER_OF_FRACTIONS_MIN.MaxLength = 50;
            mibNUMBER_OF_FRACTIONS_MAX.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibNUMBER_OF_FRACTIONS_MAX.MaxLength = 50;
            mibDOSE_Gy_PER_FRACTION.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibDOSE_Gy_PER_FRACTION.MaxLength = 50;
            mibDOSE_PER_FRACTION_MIN.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibDOSE_PER_FRACTION_MIN.MaxLength = 50;
            mibDOSE_PER_FRACTION_MAX.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibDOSE_PER_FRACTION_MAX.MaxLength = 50;
        }

        /// <summary>
        /// Rebuilds the interchange panel from the current MaintenanceElements; Fill calls it after
        /// loading the input boxes.
        /// </summary>
        private void FillInterfaceValue()
        {
            maintenanceInterchange1.Build(MaintenanceElements);
        }

        /// <summary>
        /// Stores the panel's values and then disables it, so after Keep the panel stays read-only
        /// until New or Edit enables it again.
        /// </summary>
        private void KeepInterfaceValue()
        {
            maintenanceInterchange1.Keep();
            maintenanceInterchange1.EnableControl(false);
        }

        #endregion

        #region IMaintenanceWorkAreaType Members

        /// <summary>
        /// Saves the boxes through Keep and reports true without checking Keep's result.
        /// </summary>
        private bool Release()
        {
            Keep();
            return true;
        }

        /// <summary>
        /// Fill the controls with the data of the record
        /// </summary>
        private void Fill()
        {
            // Clears every control first, so a value from the previously shown record cannot
            // remain in a box this record leaves untouched.
            cClearXceedControls.Execute(Controls);
            // The eight standard boxes read columns whose names are looked up in the work-area
            // attributes; for example the "UserCodeColumn" entry names the column that fills the
            // display code box, so one control can serve lookup tables with different column
            // names.
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
            // The protocol fields use fixed column names instead of attribute-mapped ones, so the
            // record must carry columns with exactly these names.
            mibRT_CLINICAL_PRTC_GRP.InputText = MaintenanceElements["RT_CLINICAL_PRTC_GRP"];
            mibRT_CLINICAL_PRTC_SUB_GRP.InputText = MaintenanceElements["RT_CLINICAL_PRTC_SUB_GRP"];
            mibModality.InputText = MaintenanceElements["Modality"];
            mibINTENT.InputText = MaintenanceElements["INTENT"];
            mibDOSE_Gy.InputText = MaintenanceElements["DOSE_Gy"];
            mibDOSE_MIN.InputText = MaintenanceElements["DOSE_MIN"];
            mibDOSE_MAX.InputText = MaintenanceElements["DOSE_MAX"];
            mibFRACTIONATION.InputText = MaintenanceElements["FRACTIONATION"];
            mibNUMBER_OF_FRACTIONS_MIN.InputText = MaintenanceElements["NUMBER_OF_FRACTIONS_MIN"];
            mibNUMBER_OF_FRACTIONS_MAX.InputText = MaintenanceElements["NUMBER_OF_FRACTIONS_MAX"];
            mibDOSE_Gy_PER_FRACTION.InputText = MaintenanceElements["DOSE_Gy_PER_FRACTION"];
            mibDOSE_PER_FRACTION_MIN.InputText = MaintenanceElements["DOSE_PER_FRACTION_MIN"];
            mibDOSE_PER_FRACTION_MAX.InputText = MaintenanceElements["DOSE_PER_FRACTION_MAX"];
            FillInterfaceValue();
            // Controls are enabled only when the record is in Edit or New state; any other state
            // leaves them read-only.
            cSetXceedControlsRecordState.Execute(Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit) || (MaintenanceElements.RecordState == eMaintRecordState.New));
            // Validation code and default description can be edited only by LORLANIX coders, except
            // on a new record, where anyone may set them the first time.
            if ((MaintenanceElements.RecordState != eMaintRecordState.New) && (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder))
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
            // Cleared last, so the record starts unmodified even if any of the InputText
            // assignments above raised a value-changed handler that set the flag.
            IsUpdated = false;
        }

        /// <summary>
        /// Clears the boxes and the interchange panel and enables everything; unlike Edit, it
        /// leaves the validation code and default description unlocked for every user.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(Controls);
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);
            cSetXceedControlsRecordState.Execute(Controls, true);
        }

        /// <summary>
        /// Enables the controls without reloading values, so whatever Fill last loaded stays in the
        /// boxes; only the validation code and default description are locked again for users who
        /// are not LORLANIX coders.
        /// </summary>
        private void Edit()
        {
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);
            cSetXceedControlsRecordState.Execute(Controls, true);
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

        private bool Keep()
        {
            // Writes each box back to the same column Fill read it from; adding a field means
            // changing the designer, Build, Fill and Keep together, or the field will not load or
            // will not save.
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;
            MaintenanceElements["RT_CLINICAL_PRTC_GRP"] = mibRT_CLINICAL_PRTC_GRP.InputText;
            MaintenanceElements["RT_CLINICAL_PRTC_SUB_GRP"] = mibRT_CLINICAL_PRTC_SUB_GRP.InputText;
            MaintenanceElements["Modality"] = mibModality.InputText;
            MaintenanceElements["INTENT"] = mibINTENT.InputText;
            MaintenanceElements["DOSE_Gy"] = mibDOSE_Gy.InputText;
            MaintenanceElements["DOSE_MIN"] = mibDOSE_MIN.InputText;
            MaintenanceElements["DOSE_MAX"] = mibDOSE_MAX.InputText;
            MaintenanceElements["FRACTIONATION"] = mibFRACTIONATION.InputText;
            MaintenanceElements["NUMBER_OF_FRACTIONS_MIN"] = mibNUMBER_OF_FRACTIONS_MIN.InputText;
            MaintenanceElements["NUMBER_OF_FRACTIONS_MAX"] = mibNUMBER_OF_FRACTIONS_MAX.InputText;
            MaintenanceElements["DOSE_Gy_PER_FRACTION"] = mibDOSE_Gy_PER_FRACTION.InputText;
            MaintenanceElements["DOSE_PER_FRACTION_MIN"] = mibDOSE_PER_FRACTION_MIN.InputText;
            MaintenanceElements["DOSE_PER_FRACTION_MAX"] = mibDOSE_PER_FRACTION_MAX.InputText;
            // Interchange values are kept before the default check below, so that check sees the
            // panel's latest values.
            KeepInterfaceValue();
            // For new records only (the second test is not evaluated otherwise), and only when
            // cDefaultInterfaceValue returns true for the user display code, the panel is rebuilt
            // so it shows the values now in MaintenanceElements.
            if ((MaintenanceElements.RecordState == eMaintRecordState.New) 
                    && (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText)))
            {
                maintenanceInterchange1.Build(MaintenanceElements);
            }
            return true;
        }

        /// <summary>
        /// Discards unsaved edits by reloading the boxes from MaintenanceElements, which Keep has
        /// not updated since the last save.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Release and Keep return their own results and Verify returns true; Fill, New, Edit,
        /// Cancel and Print fall through to false, as does any action not listed.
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
                    // Opens report selection for this record ID, using the lookup table name from
                    // the work-area attributes and the string "LookUp".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }
            return false;
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Message 256 is the Windows key-down message and 13 is the Enter key, so Enter moves
        /// focus to the next control like Tab; the message still goes on to the base class
        /// afterwards.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                ProcessTabKey(forward: true);
            }
            return base.ProcessKeyPreview(ref m);
        }
        /// <summary>
        /// Raised by the interchange panel with no arguments; it only sets the record's modified
        /// flag.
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
        /// While the stored ValidateCode or InterfaceOut value is empty, each change to the display
        /// code is copied into that box; for example typing "abc" puts "abc" into both. The test
        /// reads the stored record, not the box, so until a non-empty value is stored each change
        /// here overwrites anything typed into those boxes.
        /// </summary>
        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            if (MaintenanceElements["ValidateCode"].Length == 0)
            {
                mibValidationCode.InputText = mibUserDisplayCode.InputText;
            }
            if (MaintenanceElements["InterfaceOut"].Length == 0)
            {
                mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
            }
        }

        /// <summary>
        /// Forces the validation code to upper case, so "ab1" becomes "AB1".
        /// </summary>
        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

        /// <summary>
        /// Mirrors the display-code rule: while the stored ValidateDescription is empty, the user
        /// description is copied into the default description box on every change.
        /// </summary>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            if (MaintenanceElements["ValidateDescription"].Length == 0)
            {
                mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }

        /// <summary>
        /// Opens the profile-links view for the current record.
        /// </summary>
        private void wbtnProfileLinks_Click(Object sender, EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }
        #endregion
    }
}
