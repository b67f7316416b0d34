/*
 * Edits one lookup record in a maintenance work area, with a panel of input boxes on the left and
 * an interchange list on the right, both backed by the shared MaintenanceElements record. The host
 * drives the control through ExecuteAction, which dispatches to Fill, New, Edit, Keep, Cancel,
 * Release, Print or Verify. Fill copies record values into the inputs and Keep copies them back:
 * the first seven fields use column names read from the work-area attributes, the other five use
 * fixed keys. Whether the user is a coder decides which inputs may be edited on existing records.
 * Change handlers set IsUpdated and copy default values from one field into another.
 */
using System;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    public partial class MaintLookUpEDInterventionValueSet : LORLANIX.WinRecs.MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// The record being maintained: its values by column key, the work-area attributes that
        /// name those columns, the core controller and the record state. Every other method reads
        /// or writes through it, so it must be set before Build runs.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        public MaintLookUpEDInterventionValueSet(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            this.MaintenanceElements = maintenanceElements;
            // Build must follow the assignment above, because every input is built against
            // MaintenanceElements.CoreController.CoreControlDetail.
            Build();
            cFetchLookUpLayout.Execute(254, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);
            // Focus events from these inputs all go to one handler, which passes the focused box
            // on to OnMaintenanceFieldFocus.
            this.mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.mibInterventionType.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.mibSNOMED_CT_CA_ConceptID.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.mibDescriptionID.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.mibSCTdescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            // These three inputs get their own handlers, which copy default values into other
            // fields as well as setting IsUpdated. The remaining inputs only set IsUpdated.
            this.mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
            this.mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
            this.mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            this.mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.mibInterventionType.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.mibSNOMED_CT_CA_ConceptID.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.mibDescriptionID.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.mibSCTdescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            // A change in the interchange list counts as an edit of the record, just as a change
            // in an input box does.
            this.maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);
            this.wbtnProfileLinks.Click += new EventHandler(this.wbtnProfileLinks_Click);

        }


        private void Build()
        {
            // Hides the progress bar and message view and shows only the status bar for this work
            // area.
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Each input is built with a data type, and string inputs then get a length cap: 50
            // for codes and IDs, 10 for the validation code, 255 for descriptions and the note,
            // and 200 for the SCT description. The two date inputs get no cap.
            mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                     new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDisplayCode.MaxLength = 50;

            mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                    new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidationCode.MaxLength = 10;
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

            // The intervention type is a combo that shows the user code and description, with
            // width 20, and takes its values from the LU_LookUps source using the given key.
            mibInterventionType.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                                                             eMaintenanceComboDisplay.UserCodeDescription, 20,
                                                             "LU_LookUps", "32563"));

            mibSNOMED_CT_CA_ConceptID.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                   new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibSNOMED_CT_CA_ConceptID.MaxLength = 50;

            mibDescriptionID.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                   new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDescriptionID.MaxLength = 50;
            mibSCTdescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                   new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibSCTdescription.MaxLength = 200;


        }


        private void FillInterfaceValue()
        {
            // Rebuilds the interchange from the current record and locks it, so it stays read-only
            // until New or Edit enables it.
            maintenanceInterchange1.Build(MaintenanceElements);
            maintenanceInterchange1.EnableControl(false);
        }

        private void KeepInterfaceValue()
        {
            // The interchange writes its own values back. Keep calls this last, after any rebuild
            // of the interchange.
            maintenanceInterchange1.Keep();
        }

        private bool Release()
        {
            // Releasing the record writes the inputs back through Keep and always reports success.
            Keep();
            return true;
        }

        private void Fill()
        {
            // Clears every control first, so no value from a previously shown record remains in a
            // field that this record leaves empty.
            cClearXceedControls.Execute(this.Controls);
            // New can turn the validation code into a combo for non-coders. For an existing record
            // shown to a non-coder, it is built again as a plain 10-character string input before
            // any values are loaded.
            if (MaintenanceElements.RecordState != eMaintRecordState.New && MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                        new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
                mibValidationCode.MaxLength = 10;
            }

            // The validation code is loaded after the user display code, and the default
            // description after the user description. If setting InputText raises the change
            // handlers, the stored values therefore replace anything those handlers copied in.
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];

            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            // These five fields use fixed element keys instead of column names from the work-area
            // attributes, and Keep must write back to the same keys.
            mibInterfaceOut.InputText = MaintenanceElements["InterfaceOut"];
            mibInterventionType.InputText = MaintenanceElements["InterventionType"];
            mibSNOMED_CT_CA_ConceptID.InputText = MaintenanceElements["SNOMED_CT_CA_conceptID"];
            mibDescriptionID.InputText = MaintenanceElements["DescriptionID"];
            mibSCTdescription.InputText = MaintenanceElements["SCTdescription"];

            FillInterfaceValue();

            // Inputs are editable only while the record is in the Edit or New state. In any other
            // state the form is read-only.
            cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // This runs after the record-state pass above, so for non-coders on an existing record
            // these two inputs stay locked even in the Edit state.
            if (MaintenanceElements.RecordState != eMaintRecordState.New && MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }

            // Reset last, so the record starts out unmodified even if loading the inputs raised
            // change events that set the flag.
            IsUpdated = false;
        }

        private void New()
        {
            cClearXceedControls.Execute(this.Controls);

            // A new record starts with an empty interchange that is already editable, unlike Fill,
            // which locks it.
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl(true);

            cSetXceedControlsRecordState.Execute(this.Controls, true);

            // Non-coders pick the validation code from the ICD_EDInterventionValueSet combo, shown
            // by validate code with width 40. Coders keep whatever input type Build or Fill last
            // gave it.
            if (MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                                        eMaintenanceComboDisplay.ValidateCode, 40, "ICD_EDInterventionValueSet", ""));
            }
        }

        private void Edit()
        {
            // Unlocks both the interchange control and its values, which Fill left disabled.
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);

            cSetXceedControlsRecordState.Execute(this.Controls, true);
            // Same rule as in Fill: non-coders cannot change the validation code or the default
            // description of an existing record.
            if (MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder == false)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

        private bool Keep()
        {
            // Mirrors Fill key for key. A field added to one method must be added to the other, or
            // it will load without being saved, or be saved without being shown.
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;

            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
            MaintenanceElements["InterfaceOut"] = mibInterfaceOut.InputText;
            MaintenanceElements["InterventionType"] = mibInterventionType.InputText;
            MaintenanceElements["SNOMED_CT_CA_conceptID"] = mibSNOMED_CT_CA_ConceptID.InputText;
            MaintenanceElements["DescriptionID"] = mibDescriptionID.InputText;
            MaintenanceElements["SCTdescription"] = mibSCTdescription.InputText;
            // Only for a new record, cDefaultInterfaceValue is asked to set default interface
            // values from the user display code. When it returns true, the interchange is rebuilt
            // so the saved values come from those defaults.
            if (MaintenanceElements.RecordState == eMaintRecordState.New &&
                 cDefaultInterfaceValue.Execute(MaintenanceElements, this.mibUserDisplayCode.InputText))
            {
                maintenanceInterchange1.Build(MaintenanceElements);
            }

            KeepInterfaceValue();

            // Always reports success, so ExecuteAction's Keep and Release cases never report a
            // failure from here.
            return true;
        }

        private void Cancel()
        {
            // Reloads the inputs from MaintenanceElements, which Keep has not yet updated, so
            // edits made on screen are replaced by the stored values.
            Fill();
        }

        /// <summary>
        /// Release and Keep return their own results and Verify always returns true. Fill, New,
        /// Edit, Cancel, Print and any other action return false.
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
                    // Opens report selection for this record, using the table named by the
                    // LookUpTableName attribute and the report kind "LookUp".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,
                                      MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
                default:
                    break;
            }
            return false;
        }
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 256 is the Windows key-down message and 13 is the Enter key. Enter moves focus to
            // the next control as Tab would, and the message is then passed on to the base class
            // as usual.
            if (m.Msg == 256 && m.WParam.ToInt32() == 13)
            {
                this.ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            // Any change in the interchange list marks the record as modified.
            IsUpdated = true;
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Forwards the focused input box to the base work area.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // Shared by the inputs that need no extra behaviour: the change only marks the record
            // as modified.
            IsUpdated = true;
        }

        private void mibRegionLink_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }



        private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
        {
            // Marks the record as modified before copying any defaults.
            IsUpdated = true;

            //only default the validation code if it is empty. If the validation code was alredy edited then nothing will overwrite the validation code
            if (MaintenanceElements["ValidateCode"].Length == 0)
            {
                this.mibValidationCode.InputText = this.mibUserDisplayCode.InputText;
            }

            // The same pattern is keyed on the stored InterfaceOut element: while it is empty, the
            // description ID follows the user display code.
            if (MaintenanceElements["InterfaceOut"].Length == 0)
            {
                this.mibDescriptionID.InputText = this.mibUserDisplayCode.InputText;
            }

        }

        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            // Marks the record as modified, then upper-cases the text in place. For example, "ab1"
            // becomes "AB1".
            IsUpdated = true;
            //user should not be able to change the validation code to lower case
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }


        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            // Marks the record as modified before copying the default.
            IsUpdated = true;
            //only default the default description if it is empty. If the default description was already edited then nothing will overwrite it
            if (MaintenanceElements["ValidateDescription"].Length == 0)
            {
                this.mibDefaultDescription.InputText = this.mibUserDescription.InputText;
            }
        }

        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            // Hands the whole record to the profile-links display.
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }

        /// <summary>
        /// Empty handler. The designer subscribes it to panel1's Paint event, so removing it also
        /// means removing that subscription.
        /// </summary>
        private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }



    }
}
