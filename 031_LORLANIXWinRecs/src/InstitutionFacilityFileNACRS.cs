/*
 * Provides the maintenance work area for a facility record's NACRS fields. It copies values
 * between the MaintenanceElements store, keyed by NFI_ names, and the input boxes laid out in the
 * designer part, and checks them with rules on a cInstitutionProfileValidate instance. The host
 * drives it through ExecuteAction, which maps Release, Fill, New, Edit, Keep, Cancel, Print and
 * Verify to private steps. Each rule wrapper sends the store's FilterLink value and one or more
 * box texts to the validator, then shows or hides the returned message, so the message area tracks
 * the latest check of each rule. Typing in a box sets IsUpdated and reruns only that field's
 * rules, while Validation runs the full set from Fill, Edit, Keep, Verify and the Load handler.
 */
using System;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class InstitutionFacilityFileNACRS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        //WorkAreaType Controller
        public InstitutionFacilityFileNACRS(IMaintenanceElements maintenanceElements)
        {
            // InitializeComponent creates every label and input box. It must run first because
            // Build and the event wiring below call members on those fields, which are null until
            // this line has run.
            InitializeComponent();

            // The elements are stored before Build because Build reads
            // MaintenanceElements.CoreController.CoreControlDetail for every box, and every later
            // step reads or writes this store.
            MaintenanceElements = maintenanceElements;
            // This is an explicit cast, so if the supplied MaintenanceValidate object is of
            // another type, construction fails with an InvalidCastException. Every rule wrapper in
            // this class calls through the property set here.
            MaintenanceValidate = (cInstitutionProfileValidate)maintenanceElements.MaintenanceValidate;

            // Build sets each box's input type before any handler is attached, so the
            // value-changed handlers below are not hooked up while the boxes are being set up.
            Build();

            //Since WorkAreaType is not launch through addnew event
            this.Load += new EventHandler(InstitutionFacilityFileNACRS_Load);

            //Attach each InputBox focus
            mibReportingFacilityProvince.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            // All 23 boxes share the single focus handler, which only forwards the focused box to
            // OnMaintenanceFieldFocus. A new box added to the designer needs its own line here, or
            // focusing it will not reach that call.
            mibAcuteCareNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFacilityName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFacilitySiteName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibStreet.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSiteCity.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPostalCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFirstContactName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFirstContactNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFirstContactExt.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFirstContactEmail.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSecondContactName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSecondContactNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSecondContactExt.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSecondContactEmail.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCareFaxNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEmergencyFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSurgicalDayNightCareFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibOncologyFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRenalDialysisFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCardiacCatheterizationFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReportingLevelCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibOtherAmbulatoryCareFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            //Attach each InputBox value changed
            mibReportingFacilityProvince.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibReportingFacilityProvince_MaintenanceInputValueChanged);
            // Each box gets its own value-changed handler. That lets an edit rerun only the rules
            // tied to that field instead of the full Validation pass, and each handler also marks
            // the work area as updated.
            mibAcuteCareNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibAcuteCareNumber_MaintenanceInputValueChanged);
            mibFacilityName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibFacilityName_MaintenanceInputValueChanged);
            mibFacilitySiteName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibFacilitySiteName_MaintenanceInputValueChanged);
            mibStreet.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibStreet_MaintenanceInputValueChanged);
            mibSiteCity.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSiteCity_MaintenanceInputValueChanged);
            mibPostalCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibPostalCode_MaintenanceInputValueChanged);
            mibFirstContactName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibFirstContactName_MaintenanceInputValueChanged);
            mibFirstContactNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibFirstContactNumber_MaintenanceInputValueChanged);
            mibFirstContactExt.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibFirstContactExt_MaintenanceInputValueChanged);
            mibFirstContactEmail.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibFirstContactEmail_MaintenanceInputValueChanged);
            mibSecondContactName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSecondContactName_MaintenanceInputValueChanged);
            mibSecondContactNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSecondContactNumber_MaintenanceInputValueChanged);
            mibSecondContactExt.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSecondContactExt_MaintenanceInputValueChanged);
            mibSecondContactEmail.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSecondContactEmail_MaintenanceInputValueChanged);
            mibCareFaxNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibCareFaxNumber_MaintenanceInputValueChanged);
            // The emergency flag handler is the only flag handler that runs a rule, FIT04, and
            // that rule reads all six flag boxes together.
            mibEmergencyFlag.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibEmergencyFlag_MaintenanceInputValueChanged);
            mibSurgicalDayNightCareFlag.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSurgicalDayNightCareFlag_MaintenanceInputValueChanged);
            mibOncologyFlag.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibOncologyFlag_MaintenanceInputValueChanged);
            mibRenalDialysisFlag.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibRenalDialysisFlag_MaintenanceInputValueChanged);
            mibCardiacCatheterizationFlag.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibCardiacCatheterizationFlag_MaintenanceInputValueChanged);
            // The reporting level handler reruns FIY01, FIY02 and FIY05. FIY05 also reads the
            // province box, so that one rule depends on two fields.
            mibReportingLevelCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibReportingLevelCode_MaintenanceInputValueChanged);
            mibOtherAmbulatoryCareFlag.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibOtherAmbulatoryCareFlag_MaintenanceInputValueChanged);
        }

        /// <summary>
        /// This is the record store shared with the host. Indexing it by an NFI_ key gives the
        /// stored text for one field, and RecordState and FilterLink are read from it as well.
        /// </summary>
        IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// The validator is set once in the constructor from the cast above. It returns one
        /// cMaintenanceMessage per rule call.
        /// </summary>
        cInstitutionProfileValidate MaintenanceValidate { get; set; }

        /// <summary>
        /// Build gives each box its data type and, for the two combo boxes, a lookup source. It
        /// runs once, from the constructor, and needs MaintenanceElements to be assigned already.
        /// </summary>
        void Build()
        {
            // These set the base work area's panels for this screen: the progress bar is hidden,
            // while the message view and status bar are shown. The rule messages raised below
            // appear through the base class.
            VisibleProgressBar = false;
            VisibleMessageView = true;
            VisibleStatusBar = true;

            // The province box is a combo validated against a lookup. The "LU_Maintenance" source
            // and "ReportingProvince" key, together with the UserCodeDescription display mode and
            // the value 40, are handed to cMaintenanceInputProperty as they stand.
            mibReportingFacilityProvince.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                   eMaintenanceComboDisplay.UserCodeDescription,
                   40,
                   "LU_Maintenance",
                   "ReportingProvince")
               );


            // The acute care number box is plain String input with no lookup. Its checks come only
            // from the FIC rules run on change and during Validation.
            mibAcuteCareNumber.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            

            mibFacilityName.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibFacilitySiteName.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibStreet.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibSiteCity.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibPostalCode.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibFirstContactName.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibFirstContactNumber.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibFirstContactExt.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibFirstContactEmail.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibSecondContactName.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibSecondContactNumber.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibSecondContactExt.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibSecondContactEmail.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibCareFaxNumber.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            // The six ambulatory flags are Check inputs, and the designer sizes them at 22 by 20.
            // Their text is still copied to and from the store as strings, the same way as the
            // text boxes.
            mibEmergencyFlag.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

            mibSurgicalDayNightCareFlag.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

            mibOncologyFlag.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

            mibRenalDialysisFlag.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

            mibCardiacCatheterizationFlag.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

            // This box uses the same lookup source as the province box but with the
            // "ReportingLevelCode" key, so the two combos draw from separate code lists.
            mibReportingLevelCode.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                   eMaintenanceComboDisplay.UserCodeDescription,
                   40,
                   "LU_Maintenance",
                   "ReportingLevelCode")
               );

            mibOtherAmbulatoryCareFlag.Build(
               MaintenanceElements.CoreController.CoreControlDetail,
               new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

        /// <summary>
        /// Release saves the box values into the store through Keep, but it always returns false
        /// and ignores Keep's result. ExecuteAction passes that false straight back to the host.
        /// </summary>
        bool Release()
        {
            Keep();

            return false;
        }

        /// <summary>
        /// Fill reloads every box from the store and then refreshes editability and messages.
        /// Cancel also calls it, to throw away unsaved edits.
        /// </summary>
        void Fill()
        {

            // Fill first hands the whole Controls collection to cClearXceedControls.Execute, so
            // the load below starts from that cleared state.
            cClearXceedControls.Execute(Controls);

            // Each box takes the stored text under its NFI_ key. The key list must stay in step
            // with Keep, which writes the same 23 keys back, or a field would load but never save,
            // or save but never load.
            mibReportingFacilityProvince.InputText = MaintenanceElements["NFI_ReportingFacilityProvince"];
            mibAcuteCareNumber.InputText = MaintenanceElements["NFI_ReportingFacilityAcuteCareNumber"];
            mibFacilityName.InputText = MaintenanceElements["NFI_FacilityName"];
            mibFacilitySiteName.InputText = MaintenanceElements["NFI_FacilitySiteName"];
            mibStreet.InputText = MaintenanceElements["NFI_Street"];
            mibSiteCity.InputText = MaintenanceElements["NFI_City"];
            mibPostalCode.InputText = MaintenanceElements["NFI_PostalCode"];
            mibFirstContactName.InputText = MaintenanceElements["NFI_AmbulatoryCare1stContactName"];
            mibFirstContactNumber.InputText = MaintenanceElements["NFI_AmbulatoryCare1stContactTelephoneNumber"];
            mibFirstContactExt.InputText = MaintenanceElements["NFI_AmbulatoryCare1stContactExtensionNumber"];
            mibFirstContactEmail.InputText = MaintenanceElements["NFI_AmbulatoryCare1stContactEmailAddress"];
            mibSecondContactName.InputText = MaintenanceElements["NFI_AmbulatoryCare2ndContactName"];
            mibSecondContactNumber.InputText = MaintenanceElements["NFI_AmbulatoryCare2ndContactTelephoneNumber"];
            mibSecondContactExt.InputText = MaintenanceElements["NFI_AmbulatoryCare2ndContactExtensionNumber"];
            mibSecondContactEmail.InputText = MaintenanceElements["NFI_AmbulatoryCare2ndContactEmailAddress"];
            mibCareFaxNumber.InputText = MaintenanceElements["NFI_AmbulatoryCareFaxNumber"];
            mibEmergencyFlag.InputText = MaintenanceElements["NFI_EmergencyFlag"];
            mibSurgicalDayNightCareFlag.InputText = MaintenanceElements["NFI_SurgicalDayNightCareFlag"];
            mibOncologyFlag.InputText = MaintenanceElements["NFI_OncologyFlag"];
            mibRenalDialysisFlag.InputText = MaintenanceElements["NFI_RenalDialysisFlag"];
            mibCardiacCatheterizationFlag.InputText = MaintenanceElements["NFI_CardiacCatheterizationFlag"];
            mibReportingLevelCode.InputText = MaintenanceElements["NFI_ReportingLevelCode"];
            mibOtherAmbulatoryCareFlag.InputText = MaintenanceElements["NFI_OtherAmbulatoryCareFlag"];



            // The boxes are made editable only when the record is in Edit or New state. Any other
            // state passes false, and the Validation call below then skips its rules.
            cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // Running Validation after the load shows or hides each rule's message for the freshly
            // loaded values. Outside Edit and New it returns true and does nothing.
            Validation();
            // IsUpdated is reset last, after the loads and the Validation pass. That way a freshly
            // filled record counts as unchanged, even if the value-changed handlers ran and set
            // the flag during the load.
            IsUpdated = false;
        }

        /// <summary>
        /// New empties the boxes and makes them editable, but it runs no Validation. Rule messages
        /// for the blank record therefore first appear when a box changes or another step
        /// validates.
        /// </summary>
        void New()
        {
            cClearXceedControls.Execute(Controls);
            cSetXceedControlsRecordState.Execute(Controls, true);
        }

        /// <summary>
        /// Edit keeps the current box contents rather than reloading them. It only makes the boxes
        /// editable and runs the rules, so messages appear at once for the values already shown.
        /// </summary>
        void Edit()
        {
            cSetXceedControlsRecordState.Execute(Controls, true);
            Validation();
        }

        /// <summary>
        /// Keep writes a validity marker and then copies every box back into the store. It always
        /// returns true, so a record is kept even when rules fail, and the failure is recorded only
        /// in the marker.
        /// </summary>
        bool Keep()
        {
            // "N" is written before the check, so any path where Validation returns false leaves
            // "N" in place. For example, if only FIA01 fails, Validation returns false and the
            // marker stays "N".
            MaintenanceElements["NFI_Valid2013"] = "N";
            // Validation reads the boxes, not the store, so running it before the copy below still
            // checks the current input. Outside Edit and New it returns true, which stores "Y".
            if (Validation())
            {
                MaintenanceElements["NFI_Valid2013"] = "Y";
            }

            // The copy-back mirrors the key-to-box pairs in Fill. The city box pairs with NFI_City
            // and the acute care box with NFI_ReportingFacilityAcuteCareNumber, so the box names
            // and keys do not match one for one.
            MaintenanceElements["NFI_ReportingFacilityProvince"] = mibReportingFacilityProvince.InputText;
            MaintenanceElements["NFI_ReportingFacilityAcuteCareNumber"] = mibAcuteCareNumber.InputText;
            MaintenanceElements["NFI_FacilityName"] = mibFacilityName.InputText;
            MaintenanceElements["NFI_FacilitySiteName"] = mibFacilitySiteName.InputText;
            MaintenanceElements["NFI_Street"] = mibStreet.InputText;
            MaintenanceElements["NFI_City"] = mibSiteCity.InputText;
            MaintenanceElements["NFI_PostalCode"] = mibPostalCode.InputText;
            MaintenanceElements["NFI_AmbulatoryCare1stContactName"] = mibFirstContactName.InputText;
            MaintenanceElements["NFI_AmbulatoryCare1stContactTelephoneNumber"] = mibFirstContactNumber.InputText;
            MaintenanceElements["NFI_AmbulatoryCare1stContactExtensionNumber"] = mibFirstContactExt.InputText;
            MaintenanceElements["NFI_AmbulatoryCare1stContactEmailAddress"] = mibFirstContactEmail.InputText;
            MaintenanceElements["NFI_AmbulatoryCare2ndContactName"] = mibSecondContactName.InputText;
            MaintenanceElements["NFI_AmbulatoryCare2ndContactTelephoneNumber"] = mibSecondContactNumber.InputText;
            MaintenanceElements["NFI_AmbulatoryCare2ndContactExtensionNumber"] = mibSecondContactExt.InputText;
            MaintenanceElements["NFI_AmbulatoryCare2ndContactEmailAddress"] = mibSecondContactEmail.InputText;
            MaintenanceElements["NFI_AmbulatoryCareFaxNumber"] = mibCareFaxNumber.InputText;
            MaintenanceElements["NFI_EmergencyFlag"] = mibEmergencyFlag.InputText;
            MaintenanceElements["NFI_SurgicalDayNightCareFlag"] = mibSurgicalDayNightCareFlag.InputText;
            MaintenanceElements["NFI_OncologyFlag"] = mibOncologyFlag.InputText;
            MaintenanceElements["NFI_RenalDialysisFlag"] = mibRenalDialysisFlag.InputText;
            MaintenanceElements["NFI_CardiacCatheterizationFlag"] = mibCardiacCatheterizationFlag.InputText;
            MaintenanceElements["NFI_ReportingLevelCode"] = mibReportingLevelCode.InputText;
            MaintenanceElements["NFI_OtherAmbulatoryCareFlag"] = mibOtherAmbulatoryCareFlag.InputText;

            // The result is true on every path, regardless of the marker written above, and
            // ExecuteAction returns it for the Keep action.
            return true;
        }

        void Cancel()
        {
            // Cancel simply refills from the store. Box edits made since the last Keep are lost,
            // because nothing writes them to the store before this reload.
            Fill();
        }

        bool Verify()
        {
            // Verify reports whether every rule passed, using the same pass Keep uses for its
            // marker. As a side effect, it shows or hides each rule's message.
            return Validation();
        }

        /// <summary>
        /// ExecuteAction is the host's single entry point. Release, Keep and Verify return their
        /// own results, while Fill, New, Edit, Cancel and Print break out and fall to the final
        /// false, as does any action value not listed.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    // Release returns false on every call, as described at its definition.
                    return Release();
                case eMaintenanceAction.Fill:
                    // Fill, New, Edit and Cancel report nothing back: after they run, the break
                    // leads to the shared false at the end.
                    Fill();
                    break;
                case eMaintenanceAction.New:
                    New();
                    break;
                case eMaintenanceAction.Edit:
                    Edit();
                    break;
                case eMaintenanceAction.Keep:
                    // Keep's result is always true, so the host sees success for every save
                    // request.
                    return Keep();
                case eMaintenanceAction.Cancel:
                    Cancel();
                    break;
                case eMaintenanceAction.Print:
                    //When printing Master, WorkAreaType Table Name was pass in to identify which handler record it should pass to Report
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Institution", null);
                    // After the report launcher runs, the Print case also ends in the shared
                    // false. The lookup table name is read from the work area type attributes, and
                    // a missing key there would surface from that indexer.
                    break;
                case eMaintenanceAction.Verify:
                    return Verify();
            }
            // This is the shared result for every action that does not return its own value,
            // including any eMaintenanceAction member added later without a case.
            return false;
        }

        /// <summary>
        /// ProcessKeyPreview turns Enter into forward tab movement within this work area. The boxes
        /// carry odd TabIndex values from 1 to 45 in the designer, so Enter steps through them from
        /// the province box down to the other ambulatory care flag.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Windows WM_KEYDOWN message, and WParam holds the virtual-key code. Only
            // key-down messages are examined, so key-up and character messages pass through
            // unchanged.
            if (m.Msg == 0x100)
            {
                int k = (int)m.WParam;
                switch (k)
                {
                    case 0x0D://enter
                        // ProcessTabKey(true) moves focus to the next control in tab order, as Tab
                        // does. The message is not swallowed, because the base call below still
                        // receives it.
                        this.ProcessTabKey(true);
                        break;
                }
            }

            // The base preview runs for every key, Enter included, so the normal key handling of
            // the child controls is kept.
            return base.ProcessKeyPreview(ref m);
        }
        #region InputBox event
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Focus events from all boxes end up here and pass the box itself along, so the base
            // class can tell which field is active.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        #endregion

        #region Validation

        void WorkAreaType_Load(object sender, EventArgs e)
        {
            Validation();
        }

        #region Input Box Events
        private void mibReportingFacilityProvince_MaintenanceInputValueChanged(string value)
        {
            // Every value-changed handler sets IsUpdated before its rules run, so an edit marks
            // the record changed even when its rules pass. The province handler runs both FIA
            // rules on the new text.
            IsUpdated = true;
            vReportingFacilityProvinceTerritory_FIA01();
            vReportingFacilityProvinceTerritory_FIA02();
        }
        private void mibAcuteCareNumber_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Only the acute care rules FIC01 and FIC03 run here. The full set runs only through
            // Validation.
            vAcuteCareNumber_FIC01();
            vAcuteCareNumber_FIC03();
        }
        private void mibFacilityName_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vFacilityName_FID01();
            // All three facility name rules rerun in order, and each one shows or hides its own
            // message independently.
            vFacilityName_FID02();
            vFacilityName_FID03();
        }
        private void mibFacilitySiteName_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // For the site name, only FIE02 and FIE03 exist here, and both run on each change.
            vFacilitySiteName_FIE02();
            vFacilitySiteName_FIE03();
        }
        private void mibStreet_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The street box reruns FIF01 and FIF03 with the new text.
            vStreet_FIF01();
            vStreet_FIF03();
        }
        private void mibSiteCity_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The city box reruns FIG01 and FIG03 on each change.
            vSiteCity_FIG01();
            vSiteCity_FIG03();
        }
        private void mibPostalCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The postal code box reruns FIH01 and FIH02 on each change.
            vPostalCode_FIH01();
            vPostalCode_FIH02();
        }
        private void mibFirstContactName_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The first contact name reruns all three FII rules.
            vFirstContactName_FII01();
            vFirstContactName_FII02();
            vFirstContactName_FII03();
        }
        private void mibFirstContactNumber_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vFirstContactNumber_FIJ01();
            // The _Valid check sits between FIJ01 and FIJ03 and calls its own validator method,
            // vNACRS_FirstContactNumber_FIJ_Valid, with the same two inputs.
            vFirstContactNumber_Valid();
            vFirstContactNumber_FIJ03();
        }
        private void mibFirstContactExt_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The first contact extension has a single rule, FIK03.
            vFirstContactExt_FIK03();

        }
        private void mibFirstContactEmail_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The first contact email reruns FIL01, FIL02 and FIL03 on each change.
            vFirstContactEmail_FIL01();
            vFirstContactEmail_FIL02();
            vFirstContactEmail_FIL03();
        }
        private void mibSecondContactName_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The second contact name runs only FIM02 and FIM03.
            vSecondContactName_FIM02();
            vSecondContactName_FIM03();
        }
        private void mibSecondContactNumber_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The second contact number runs its _Valid check and FIN03, with no 01 rule.
            vSecondContactNumber_Valid();
            vSecondContactNumber_FIN03();
        }
        private void mibSecondContactExt_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The second contact extension has one rule, FIO03.
            vSecondContactExt_FIO03();
        }
        private void mibSecondContactEmail_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The second contact email runs FIP02 and FIP03.
            vSecondContactEmail_FIP02();
            vSecondContactEmail_FIP03();
        }
        private void mibCareFaxNumber_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vCareFaxNumber_FIQ01();
            // The fax number follows the same three-step pattern as the first contact number:
            // FIQ01, the FIQ _Valid check, then FIQ03.
            vCareFaxNumber_Valid();
            vCareFaxNumber_FIQ03();
        }
        private void mibEmergencyFlag_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // FIT04 takes all six flag values at once, so the result reflects the other five
            // flags' current text as well as this one.
            vFlag_FIT04();
        }
        private void mibSurgicalDayNightCareFlag_MaintenanceInputValueChanged(string value)
        {
            // The surgical, oncology, renal dialysis, cardiac catheterization and other ambulatory
            // flags only mark the record as updated. FIT04 runs for them as part of the next full
            // Validation pass or the next emergency flag change.
            IsUpdated = true;
        }
        private void mibOncologyFlag_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }
        private void mibRenalDialysisFlag_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }
        private void mibCardiacCatheterizationFlag_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }
        private void mibReportingLevelCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The rules run in FIY01, FIY02, FIY05 order. FIY05 also receives the province box
            // text.
            vReprotingLevelCode_FIY01();
            vReprotingLevelCode_FIY02();
            vReprotingLevelCode_FIY05();
        }
        private void mibOtherAmbulatoryCareFlag_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }
        #endregion

        /// <summary>
        /// This handler is attached to Load in the constructor, so messages are shown when the
        /// control first loads, in addition to those raised by Fill or Edit.
        /// </summary>
        void InstitutionFacilityFileNACRS_Load(Object sender, EventArgs e)
        {
            Validation();
        }
        /// <summary>
        /// Validation runs every rule and returns true only when none failed. The rules produce
        /// side effects, because each one shows or hides its message as it goes.
        /// </summary>
        bool Validation()
        {
            // This variable is true once any rule has failed, which is why the method returns its
            // negation at the end.
            bool validationResult = false;

            // Rules run only in Edit or New state. In any other state no message is shown or hidden and
            // the method returns true, which Keep then records as "Y".
            if (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New)
            {
                // Each rule is called separately rather than joined with &&, so a failure never
                // short-circuits the rest. All 39 rules run, and every message is refreshed. For
                // example, if only FIA01 fails, the variable turns true here, the other 38 still
                // run, and the method returns false.
                if (!vReportingFacilityProvinceTerritory_FIA01()) { validationResult = true; }
                if (!vReportingFacilityProvinceTerritory_FIA02()) { validationResult = true; }
                if (!vAcuteCareNumber_FIC01()) { validationResult = true; }
                if (!vAcuteCareNumber_FIC03()) { validationResult = true; }
                if (!vFacilityName_FID01()) { validationResult = true; }
                if (!vFacilityName_FID02()) { validationResult = true; }
                if (!vFacilityName_FID03()) { validationResult = true; }
                if (!vFacilitySiteName_FIE02()) { validationResult = true; }
                if (!vFacilitySiteName_FIE03()) { validationResult = true; }
                if (!vStreet_FIF01()) { validationResult = true; }
                if (!vStreet_FIF03()) { validationResult = true; }
                if (!vSiteCity_FIG01()) { validationResult = true; }
                if (!vSiteCity_FIG03()) { validationResult = true; }
                if (!vPostalCode_FIH01()) { validationResult = true; }
                if (!vPostalCode_FIH02()) { validationResult = true; }
                if (!vFirstContactName_FII01()) { validationResult = true; }
                if (!vFirstContactName_FII02()) { validationResult = true; }
                if (!vFirstContactName_FII03()) { validationResult = true; }
                if (!vFirstContactNumber_FIJ01()) { validationResult = true; }
                if (!vFirstContactNumber_Valid()) { validationResult = true; }
                if (!vFirstContactNumber_FIJ03()) { validationResult = true; }
                if (!vFirstContactExt_FIK03()) { validationResult = true; }
                if (!vFirstContactEmail_FIL01()) { validationResult = true; }
                if (!vFirstContactEmail_FIL02()) { validationResult = true; }
                if (!vFirstContactEmail_FIL03()) { validationResult = true; }
                if (!vSecondContactName_FIM02()) { validationResult = true; }
                if (!vSecondContactName_FIM03()) { validationResult = true; }
                if (!vSecondContactNumber_Valid()) { validationResult = true; }
                if (!vSecondContactNumber_FIN03()) { validationResult = true; }
                if (!vSecondContactExt_FIO03()) { validationResult = true; }
                if (!vSecondContactEmail_FIP02()) { validationResult = true; }
                if (!vSecondContactEmail_FIP03()) { validationResult = true; }
                if (!vCareFaxNumber_FIQ01()) { validationResult = true; }
                if (!vCareFaxNumber_Valid()) { validationResult = true; }
                if (!vCareFaxNumber_FIQ03()) { validationResult = true; }
                if (!vFlag_FIT04()) { validationResult = true; }
                if (!vReprotingLevelCode_FIY01()) { validationResult = true; }
                if (!vReprotingLevelCode_FIY02()) { validationResult = true; }
                if (!vReprotingLevelCode_FIY05()) { validationResult = true; }                
            }
            // The result is true when no rule failed, or when the record is in neither Edit nor
            // New state.
            return !validationResult;
        }

        //FIA: Reporting Facility Province/Territory
        bool vReportingFacilityProvinceTerritory_FIA01()
        {
            // Every rule wrapper follows this shape: it passes the store's FilterLink text and the
            // box text to the matching validator method and acts on the returned message. If the
            // message's ShowMessage is set, the message goes to the base class to be shown and the
            // rule reports failure.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_ReportingFacilityProvinceTerritory_FIA01(MaintenanceElements["FilterLink"], mibReportingFacilityProvince.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            // On a pass, the rule's message number goes to OnMaintenanceMessageHide rather than
            // the call being skipped, so each passing check also reaches the base work area.
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vReportingFacilityProvinceTerritory_FIA02()
        {
            // This is the second province rule, with the same inputs as FIA01 but its own
            // validator method and message.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_ReportingFacilityProvinceTerritory_FIA02(MaintenanceElements["FilterLink"], mibReportingFacilityProvince.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIC: Acute Care Number
        bool vAcuteCareNumber_FIC01()
        {
            // Both acute care rules read the acute care box, whose value is stored under
            // NFI_ReportingFacilityAcuteCareNumber.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_AcuteCareNumber_FIC01(MaintenanceElements["FilterLink"], mibAcuteCareNumber.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vAcuteCareNumber_FIC03()
        {
            // FIC03 reads the same box, and its result is independent of FIC01.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_AcuteCareNumber_FIC03(MaintenanceElements["FilterLink"], mibAcuteCareNumber.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }

        //FID: Facility Name
        bool vFacilityName_FID01()
        {
            // The facility name rules FID01 to FID03 each take the facility name box text.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FacilityName_FID01(MaintenanceElements["FilterLink"], mibFacilityName.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vFacilityName_FID02()
        {
            // FID02 shows or hides its own message, separate from FID01.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FacilityName_FID02(MaintenanceElements["FilterLink"], mibFacilityName.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vFacilityName_FID03()
        {
            // FID03 completes the facility name set, which runs in 01, 02, 03 order.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FacilityName_FID03(MaintenanceElements["FilterLink"], mibFacilityName.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIE: FacilitySiteName
        bool vFacilitySiteName_FIE02()
        {
            // The site name rules use the site name box, stored under NFI_FacilitySiteName.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FacilitySiteName_FIE02(MaintenanceElements["FilterLink"], mibFacilitySiteName.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vFacilitySiteName_FIE03()
        {
            // FIE03 is the second site name check.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FacilitySiteName_FIE03(MaintenanceElements["FilterLink"], mibFacilitySiteName.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIF: Street
        bool vStreet_FIF01()
        {
            // The street rules read the street box, which maps to NFI_Street.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_Street_FIF01(MaintenanceElements["FilterLink"], mibStreet.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vStreet_FIF03()
        {
            // FIF03 is the second street check.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_Street_FIF03(MaintenanceElements["FilterLink"], mibStreet.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIG: SiteCity
        bool vSiteCity_FIG01()
        {
            // The city rules read mibSiteCity, whose value is stored under NFI_City.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_SiteCity_FIG01(MaintenanceElements["FilterLink"], mibSiteCity.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vSiteCity_FIG03()
        {
            // FIG03 is the second city check.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_SiteCity_FIG03(MaintenanceElements["FilterLink"], mibSiteCity.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIH: PostalCode
        bool vPostalCode_FIH01()
        {
            // The postal code rules read mibPostalCode, which maps to NFI_PostalCode.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_PostalCode_FIH01(MaintenanceElements["FilterLink"], mibPostalCode.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vPostalCode_FIH02()
        {
            // FIH02 is the second postal code check.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_PostalCode_FIH02(MaintenanceElements["FilterLink"], mibPostalCode.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FII: FirstContactName
        bool vFirstContactName_FII01()
        {
            // The first contact name rules read the box stored under
            // NFI_AmbulatoryCare1stContactName.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FirstContactName_FII01(MaintenanceElements["FilterLink"], mibFirstContactName.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vFirstContactName_FII02()
        {
            // FII02 is the second first contact name check.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FirstContactName_FII02(MaintenanceElements["FilterLink"], mibFirstContactName.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vFirstContactName_FII03()
        {
            // FII03 is the third first contact name check.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FirstContactName_FII03(MaintenanceElements["FilterLink"], mibFirstContactName.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIJ: FirstContactNumber 
        bool vFirstContactNumber_FIJ01()
        {
            // The first contact number rules read the box stored under
            // NFI_AmbulatoryCare1stContactTelephoneNumber.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FirstContactNumber_FIJ01(MaintenanceElements["FilterLink"], mibFirstContactNumber.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }

        bool vFirstContactNumber_Valid()
        {
            // The _Valid wrapper calls the validator's FIJ_Valid method and, like the numbered
            // rules, returns false when a message is raised.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FirstContactNumber_FIJ_Valid(MaintenanceElements["FilterLink"], mibFirstContactNumber.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }

        bool vFirstContactNumber_FIJ03()
        {
            // FIJ03 is the last first contact number check.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FirstContactNumber_FIJ03(MaintenanceElements["FilterLink"], mibFirstContactNumber.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIK: FirstContactExt
        bool vFirstContactExt_FIK03()
        {
            // The first contact extension has this one rule, which reads the box stored under
            // NFI_AmbulatoryCare1stContactExtensionNumber.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FirstContactExt_FIK03(MaintenanceElements["FilterLink"], mibFirstContactExt.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIL: FirstContactEmail
        bool vFirstContactEmail_FIL01()
        {
            // The first contact email rules read the box stored under
            // NFI_AmbulatoryCare1stContactEmailAddress.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FirstContactEmail_FIL01(MaintenanceElements["FilterLink"], mibFirstContactEmail.InputText);
            if (message.ShowMessage) 
            {
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vFirstContactEmail_FIL02()
        {
            // FIL02 is the second first contact email check.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FirstContactEmail_FIL02(MaintenanceElements["FilterLink"], mibFirstContactEmail.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vFirstContactEmail_FIL03()
        {
            // FIL03 is the third first contact email check.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_FirstContactEmail_FIL03(MaintenanceElements["FilterLink"], mibFirstContactEmail.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIM: SecondContactName
        bool vSecondContactName_FIM02()
        {
            // The second contact name rules read the box stored under
            // NFI_AmbulatoryCare2ndContactName.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_SecondContactName_FIM02(MaintenanceElements["FilterLink"], mibSecondContactName.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vSecondContactName_FIM03()
        {
            // FIM03 is the second check for the second contact name.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_SecondContactName_FIM03(MaintenanceElements["FilterLink"], mibSecondContactName.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIN: SecondContactNumber
        bool vSecondContactNumber_Valid()
        {
            // The second contact number uses the validator's FIN_Valid method on the box stored
            // under NFI_AmbulatoryCare2ndContactTelephoneNumber.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_SecondContactNumber_FIN_Valid(MaintenanceElements["FilterLink"], mibSecondContactNumber.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }

        bool vSecondContactNumber_FIN03()
        {
            // FIN03 is the second check for the second contact number.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_SecondContactNumber_FIN03(MaintenanceElements["FilterLink"], mibSecondContactNumber.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIO: SecondContactExt
        bool vSecondContactExt_FIO03()
        {
            // The second contact extension has this single rule, which reads the box stored under
            // NFI_AmbulatoryCare2ndContactExtensionNumber.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_SecondContactExt_FIO03(MaintenanceElements["FilterLink"], mibSecondContactExt.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIP: SecondContactEmail
        bool vSecondContactEmail_FIP02()
        {
            // The second contact email rules read the box stored under
            // NFI_AmbulatoryCare2ndContactEmailAddress.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_SecondContactEmail_FIP02(MaintenanceElements["FilterLink"], mibSecondContactEmail.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vSecondContactEmail_FIP03()
        {
            // FIP03 is the second check for the second contact email.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_SecondContactEmail_FIP03(MaintenanceElements["FilterLink"], mibSecondContactEmail.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIQ: CareFaxNumber
        bool vCareFaxNumber_FIQ01()
        {
            // The fax number rules read the box stored under NFI_AmbulatoryCareFaxNumber.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_CareFaxNumber_FIQ01(MaintenanceElements["FilterLink"], mibCareFaxNumber.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vCareFaxNumber_Valid()
        {
            // The fax number uses the validator's FIQ_Valid method with the same two inputs as the
            // numbered rules.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_CareFaxNumber_FIQ_Valid(MaintenanceElements["FilterLink"], mibCareFaxNumber.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }

        bool vCareFaxNumber_FIQ03()
        {
            // FIQ03 is the last fax number check.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_CareFaxNumber_FIQ03(MaintenanceElements["FilterLink"], mibCareFaxNumber.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIT: Flag
        bool vFlag_FIT04()
        {
            // FIT04 is the one rule fed by several boxes. The six flag texts are passed in a fixed
            // order, emergency first and other ambulatory care last, so that order must match the
            // validator's parameters.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_Flag_FIT04(MaintenanceElements["FilterLink"],
                mibEmergencyFlag.InputText, 
                mibSurgicalDayNightCareFlag.InputText,
                mibOncologyFlag.InputText,
                mibRenalDialysisFlag.InputText,
                mibCardiacCatheterizationFlag.InputText,
                mibOtherAmbulatoryCareFlag.InputText);
          
            
            // One message covers the whole flag group, so a pass hides it no matter which flag
            // changed.
            if (message.ShowMessage) 
            {
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        //FIY: ReprotingLevelCode
        bool vReprotingLevelCode_FIY01()
        {
            // The reporting level rules read the reporting level combo box, stored under
            // NFI_ReportingLevelCode.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_ReprotingLevelCode_FIY01(MaintenanceElements["FilterLink"], mibReportingLevelCode.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vReprotingLevelCode_FIY02()
        {
            // FIY02 is the second reporting level check.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_ReprotingLevelCode_FIY02(MaintenanceElements["FilterLink"], mibReportingLevelCode.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }
        bool vReprotingLevelCode_FIY05()
        {
            // FIY05 passes the province text after the level code text, so its message can change
            // when either combo's value changes and the rule is rerun.
            cMaintenanceMessage message = MaintenanceValidate.vNACRS_ReprotingLevelCode_FIY05(MaintenanceElements["FilterLink"], mibReportingLevelCode.InputText, mibReportingFacilityProvince.InputText);
            if (message.ShowMessage) 
            { 
                OnMaintenanceMessageShow(message);
                return false;
            }
            OnMaintenanceMessageHide(message.MessageNumber);
            return true;
        }

        #endregion
    }
}
