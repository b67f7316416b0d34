/*
 * Lets the user pick an institution, load its facility and contact values into input boxes, edit
 * them, save them, and start a VALREFEN contact file create. The constructor lays out the
 * controls, stores the shared MaintenanceElements, runs Build to set up the toolbar, the
 * institution list and each box's data type and length, and only then attaches event handlers.
 * Choosing an institution runs Fill, which loads that institution's elements and copies them into
 * the boxes by key. Keep copies the boxes back under the same keys, and Save, Verify and
 * FileCreate all go through Keep before anything is saved. Edits in any box set IsUpdated, and
 * Fill and each save clear it.
 */
using System;
using System.Windows.Forms;

using Xceed.Editors;
using Xceed.Grid;

using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Common;
using LORLANIX.Tools;
using LORLANIX.Utility;
using LORLANIX.FileCreate;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class FileContactCIHI_VALREFEN : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Construction

        // This constructor must be public for the launch to see the constructor.
        public FileContactCIHI_VALREFEN(IMaintenanceElements maintenanceElements)
        {
            // The designer code creates every control here, so this must run before anything below
            // touches a box or the combo; until then the fields are null.
            InitializeComponent();

            // Build and the validator both read MaintenanceElements, so it has to be stored before
            // either of them runs.
            MaintenanceElements = maintenanceElements;
            // The validator takes the same core controller as the rest of the screen. In the code
            // shown, only vFiscalYear calls it.
            MaintenanceValidate = new cFileContactValidateVALREFEN(maintenanceElements.CoreController);

            // Build fills the institution combo before the SelectedIndexChanged handler is
            // attached on the next line. Any change the combo raises while it is being filled
            // therefore does not reach Fill.
            Build();

            // Each selection change reloads every box from the newly chosen institution through
            // Fill.
            wcboInstitutionNumber.SelectedIndexChanged += new EventHandler(wcboInstitutionNumber_SelectedIndexChanged);


            // All 30 input boxes send their focus event to one shared handler, which passes the
            // focused box on to the base class.
            mibFiscalYear.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFacilityType.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFacilitySizeA.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFacilitySizeO.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFacilityName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFacilityAddress.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFacilityCity.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFacilityProvince.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFacilityPostal.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFacilityPhone.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFacilityFax.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFacilityCEO.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCoordName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCoordPhone.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCoordFax.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCoordEmail.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrimaryName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrimaryPhone.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrimaryFax.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrimaryEmail.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRegionName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRegionCEO.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFacilityExt.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCoordExt.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrimaryExt.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSecondaryName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSecondaryPhone.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSecondaryFax.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSecondaryEmail.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSecondaryExt.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // All 30 boxes also share one value-changed handler. It only raises IsUpdated, so the
            // screen knows there are unsaved edits but not which field changed.
            mibFiscalYear.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFacilityType.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFacilitySizeA.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFacilitySizeO.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFacilityName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFacilityAddress.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFacilityCity.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFacilityProvince.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFacilityPostal.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFacilityPhone.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFacilityFax.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFacilityCEO.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCoordName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCoordPhone.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCoordFax.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCoordEmail.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPrimaryName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPrimaryPhone.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPrimaryFax.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPrimaryEmail.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibRegionName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibRegionCEO.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibFacilityExt.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCoordExt.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPrimaryExt.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSecondaryName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSecondaryPhone.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSecondaryFax.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSecondaryEmail.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSecondaryExt.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Serves as the keyed store shared by the whole screen. Fill reads from it and Keep writes
        /// to it, and the helpers that build and save institution elements receive it whole.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        // Validation
        private cFileContactValidateVALREFEN MaintenanceValidate { get; set; }
        #endregion

        #region Build
        /// <summary>
        /// Runs once from the constructor. It sets which toolbar actions appear, loads the
        /// institution list, and gives each box its data type, lookup source and maximum length.
        /// </summary>
        private void Build()
        {
            // A progress bar is hidden, while a message view and status bar are shown. Messages
            // raised later through OnMaintenanceMessageShow need somewhere to appear.
            VisibleProgressBar = false;
            VisibleMessageView = true;
            VisibleStatusBar = true;

            // Find and Execute are hidden. Save, Verify, FileCreate and Reports are shown, and
            // they match the cases that ExecuteAction handles.
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
            MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);

            // Loads the combo from the "INST_LookUp" table with the filter value 100000. Fill
            // writes the same value into MaintenanceElements under "FilterLink".
            cFillWinComboBox.Execute(wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", 100000.ToString(), MaintenanceElements.CoreController), false, true, 60, false);


            // Fiscal year is built as a plain String box, although its length is capped at 4
            // further down.
            mibFiscalYear.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            // Facility type and province are validated against "LU_Maintenance" lists,
            // "VALREFENFacilityType" and "ReportingProvince", and show user code with description.
            mibFacilityType.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                  new cMaintenanceInputProperty(
                                      eMaintenanceInputDataType.ComboValidation,
                                      eMaintenanceComboDisplay.UserCodeDescription,
                                      40,
                                      "LU_Maintenance", "VALREFENFacilityType"));

            // Both bed-count boxes are Numeric and are limited to 3 characters below.
            mibFacilitySizeA.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                   new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));

            mibFacilitySizeO.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                   new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));

            // The name, address and city boxes are free String inputs whose lengths are capped
            // further down.
            mibFacilityName.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                  new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibFacilityAddress.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                     new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibFacilityCity.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                  new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            // Province uses the same combo-validation setup as facility type, here checked against
            // the "ReportingProvince" list.
            mibFacilityProvince.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                      new cMaintenanceInputProperty(
                                          eMaintenanceInputDataType.ComboValidation,
                                          eMaintenanceComboDisplay.UserCodeDescription,
                                          40,
                                          "LU_Maintenance", "ReportingProvince"));

            // Postal code is a String box, which allows letters, and is capped at 6 characters.
            mibFacilityPostal.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                    new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            // All phone, fax and extension boxes on the screen are Numeric. Phone and fax are
            // capped at 10 characters, and extensions at 6.
            mibFacilityPhone.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                   new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));

            mibFacilityFax.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                 new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));

            // The CEO, coordinator, contact and region name boxes, and all email boxes, are String
            // inputs.
            mibFacilityCEO.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                 new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibCoordName.Build(MaintenanceElements.CoreController.CoreControlDetail,
                               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibCoordPhone.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));

            mibCoordFax.Build(MaintenanceElements.CoreController.CoreControlDetail,
                              new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));

            mibCoordEmail.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibPrimaryName.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                 new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibPrimaryPhone.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                  new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));

            mibPrimaryFax.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));

            mibPrimaryEmail.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                  new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibRegionName.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibRegionCEO.Build(MaintenanceElements.CoreController.CoreControlDetail,
                               new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // Each extension box sits beside its phone box: facility, coordinator, primary, and
            // secondary further down.
            mibFacilityExt.Build(MaintenanceElements.CoreController.CoreControlDetail,
                               new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));
            mibCoordExt.Build(MaintenanceElements.CoreController.CoreControlDetail,
                               new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));
            mibPrimaryExt.Build(MaintenanceElements.CoreController.CoreControlDetail,
                               new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));
            // The secondary contact set is built with the same data types as the primary set.
            mibSecondaryName.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                 new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibSecondaryPhone.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                  new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));

            mibSecondaryFax.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));

            mibSecondaryEmail.Build(MaintenanceElements.CoreController.CoreControlDetail,
                                  new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibSecondaryExt.Build(MaintenanceElements.CoreController.CoreControlDetail,
                               new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));

            // Set maxlengths
            mibFiscalYear.MaxLength = 4;                // VALREFEN_CISummary - FiscalYear        - numeric(4, 0)
            // A one-character limit suits the single-digit codes of the facility type lookup list.
            mibFacilityType.MaxLength = 1;              // VALREFEN_CISummary - FacilityType      - numeric(1, 0)
            mibFacilitySizeA.MaxLength = 3;             // VALREFEN_CISummary - FacilitySizeA     - numeric(3, 0)
            mibFacilitySizeO.MaxLength = 3;             // VALREFEN_CISummary - FacilitySizeO     - numeric(3, 0)
            mibFacilityName.MaxLength = 80;             // VALREFEN_CISummary - FacilityName      - varchar(80)
            mibFacilityAddress.MaxLength = 35;          // VALREFEN_CISummary - FacilityAdd       - varchar(35)
            mibFacilityCity.MaxLength = 15;             // VALREFEN_CISummary - FacilityCity      - varchar(15)
            mibFacilityPostal.MaxLength = 6;            // VALREFEN_CISummary - FacilityPostal    - varchar(6)
            mibFacilityPhone.MaxLength = 10;            // VALREFEN_CISummary - FacilityPhone     - numeric(10, 0)
            mibFacilityFax.MaxLength = 10;              // VALREFEN_CISummary - FacilityFax       - numeric(10, 0)
            mibFacilityCEO.MaxLength = 35;              // VALREFEN_CISummary - FaciltyCEO        - varchar(35)
            mibCoordName.MaxLength = 35;                // VALREFEN_CISummary - CoordName         - varchar(35)
            mibCoordPhone.MaxLength = 10;               // VALREFEN_CISummary - CoordPhone        - numeric(10, 0)
            mibCoordFax.MaxLength = 10;                 // VALREFEN_CISummary - CoordFax          - numeric(10, 0)
            mibCoordEmail.MaxLength = 50;               // VALREFEN_CISummary - CoordEmail        - varchar(50)
            mibPrimaryName.MaxLength = 35;              // VALREFEN_CISummary - PrimName          - varchar(35)
            mibPrimaryPhone.MaxLength = 10;             // VALREFEN_CISummary - PrimPhone         - numeric(10, 0)
            mibPrimaryFax.MaxLength = 10;               // VALREFEN_CISummary - PrimFax           - numeric(10, 0)
            mibPrimaryEmail.MaxLength = 50;             // VALREFEN_CISummary - PrimEmail         - varchar(50)
            mibRegionName.MaxLength = 35;               // VALREFEN_CISummary - RegionName        - varchar(35)
            mibRegionCEO.MaxLength = 35;                // VALREFEN_CISummary - RegionCEO         - varchar(35)
            // These limits follow the pattern of the fields above: extensions take 6 characters,
            // and the secondary contact takes 35 for the name, 10 for phone and fax, and 50 for
            // email, the same as the primary contact.
            mibFacilityExt.MaxLength = 6;
            mibCoordExt.MaxLength = 6;
            mibPrimaryExt.MaxLength = 6;
            mibSecondaryName.MaxLength = 35;
            mibSecondaryPhone.MaxLength = 10;
            mibSecondaryFax.MaxLength = 10;
            mibSecondaryEmail.MaxLength = 50;
            mibSecondaryExt.MaxLength = 6;

        }
        #endregion

        #region Fill
        /// <summary>
        /// Runs on every institution selection. It first rebuilds MaintenanceElements for the
        /// chosen record ID, then copies each stored value into its box, and finally clears
        /// IsUpdated.
        /// </summary>
        private void Fill()
        {
            // Institution details
            cBuildInstitutionElements.Execute(MaintenanceElements, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));

            // Written after the institution elements are built, so this value is in place whatever
            // the build step left under "FilterLink".
            MaintenanceElements["FilterLink"] = 100000.ToString();

            // Fiscal year is read from the unprefixed "FiscalYear" key, while every other field
            // uses a "VALREFEN_CI_" key. Keep writes back to the same keys.
            mibFiscalYear.InputText = MaintenanceElements["FiscalYear"];
            mibFacilityType.InputText = MaintenanceElements["VALREFEN_CI_FacilityType"];
            mibFacilitySizeA.InputText = MaintenanceElements["VALREFEN_CI_FacilitySizeA"];
            mibFacilitySizeO.InputText = MaintenanceElements["VALREFEN_CI_FacilitySizeO"];
            mibFacilityName.InputText = MaintenanceElements["VALREFEN_CI_FacilityName"];
            mibFacilityAddress.InputText = MaintenanceElements["VALREFEN_CI_FacilityAdd"];
            mibFacilityCity.InputText = MaintenanceElements["VALREFEN_CI_FacilityCity"];
            mibFacilityProvince.InputText = MaintenanceElements["VALREFEN_CI_FacilityProv"];
            mibFacilityPostal.InputText = MaintenanceElements["VALREFEN_CI_FacilityPostal"];
            mibFacilityPhone.InputText = MaintenanceElements["VALREFEN_CI_FacilityPhone"];
            mibFacilityFax.InputText = MaintenanceElements["VALREFEN_CI_FacilityFax"];
            // The key "VALREFEN_CI_FaciltyCEO" is spelled the same way in Keep. Fill and Keep must use
            // identical key strings, or a field loads from one element and saves to another.
            mibFacilityCEO.InputText = MaintenanceElements["VALREFEN_CI_FaciltyCEO"];
            // Coordinator, primary and secondary contact values each have their own key group, and
            // every key here must match its twin in Keep.
            mibCoordName.InputText = MaintenanceElements["VALREFEN_CI_CoordName"];
            mibCoordPhone.InputText = MaintenanceElements["VALREFEN_CI_CoordPhone"];
            mibCoordFax.InputText = MaintenanceElements["VALREFEN_CI_CoordFax"];
            mibCoordEmail.InputText = MaintenanceElements["VALREFEN_CI_CoordEmail"];
            mibPrimaryName.InputText = MaintenanceElements["VALREFEN_CI_PrimName"];
            mibPrimaryPhone.InputText = MaintenanceElements["VALREFEN_CI_PrimPhone"];
            mibPrimaryFax.InputText = MaintenanceElements["VALREFEN_CI_PrimFax"];
            mibPrimaryEmail.InputText = MaintenanceElements["VALREFEN_CI_PrimEmail"];
            mibRegionName.InputText = MaintenanceElements["VALREFEN_CI_RegionName"];
            mibRegionCEO.InputText = MaintenanceElements["VALREFEN_CI_RegionCEO"];
            mibFacilityExt.InputText = MaintenanceElements["VALREFEN_CI_FacilityExt"];
            mibCoordExt.InputText = MaintenanceElements["VALREFEN_CI_CoordExt"];
            mibPrimaryExt.InputText = MaintenanceElements["VALREFEN_CI_PrimExt"];
            mibSecondaryName.InputText = MaintenanceElements["VALREFEN_CI_SecondName"];
            mibSecondaryPhone.InputText = MaintenanceElements["VALREFEN_CI_SecondPhone"];
            mibSecondaryFax.InputText = MaintenanceElements["VALREFEN_CI_SecondFax"];
            mibSecondaryEmail.InputText = MaintenanceElements["VALREFEN_CI_SecondEmail"];
            mibSecondaryExt.InputText = MaintenanceElements["VALREFEN_CI_SecondExt"];
            // Validation(false) calls Keep, so the values just loaded are written straight back
            // under the same keys. If no institution is selected, CheckFileSettings still shows
            // its error, because it ignores showMessage.
            Validation(false);

            // Cleared last, so that any value-changed events raised while the boxes were loaded do
            // not leave the screen marked as changed.
            IsUpdated = false;
        }
        #endregion

        #region Keep
        /// <summary>
        /// Copies every box into MaintenanceElements and always returns true. It saves nothing by
        /// itself; saving happens in cSaveInstitutionElementsVALREFEN after Keep.
        /// </summary>
        private bool Keep()
        {
            // "FilterLink" is not written back here; only Fill sets it.
            MaintenanceElements["FiscalYear"] = mibFiscalYear.InputText;
            MaintenanceElements["VALREFEN_CI_FacilityType"] = mibFacilityType.InputText;
            MaintenanceElements["VALREFEN_CI_FacilitySizeA"] = mibFacilitySizeA.InputText;
            MaintenanceElements["VALREFEN_CI_FacilitySizeO"] = mibFacilitySizeO.InputText;
            MaintenanceElements["VALREFEN_CI_FacilityName"] = mibFacilityName.InputText;
            MaintenanceElements["VALREFEN_CI_FacilityAdd"] = mibFacilityAddress.InputText;
            MaintenanceElements["VALREFEN_CI_FacilityCity"] = mibFacilityCity.InputText;
            MaintenanceElements["VALREFEN_CI_FacilityProv"] = mibFacilityProvince.InputText;
            MaintenanceElements["VALREFEN_CI_FacilityPostal"] = mibFacilityPostal.InputText;
            MaintenanceElements["VALREFEN_CI_FacilityPhone"] = mibFacilityPhone.InputText;
            MaintenanceElements["VALREFEN_CI_FacilityFax"] = mibFacilityFax.InputText;
            MaintenanceElements["VALREFEN_CI_FaciltyCEO"] = mibFacilityCEO.InputText;
            MaintenanceElements["VALREFEN_CI_CoordName"] = mibCoordName.InputText;
            MaintenanceElements["VALREFEN_CI_CoordPhone"] = mibCoordPhone.InputText;
            MaintenanceElements["VALREFEN_CI_CoordFax"] = mibCoordFax.InputText;
            MaintenanceElements["VALREFEN_CI_CoordEmail"] = mibCoordEmail.InputText;
            MaintenanceElements["VALREFEN_CI_PrimName"] = mibPrimaryName.InputText;
            MaintenanceElements["VALREFEN_CI_PrimPhone"] = mibPrimaryPhone.InputText;
            MaintenanceElements["VALREFEN_CI_PrimFax"] = mibPrimaryFax.InputText;
            MaintenanceElements["VALREFEN_CI_PrimEmail"] = mibPrimaryEmail.InputText;
            MaintenanceElements["VALREFEN_CI_RegionName"] = mibRegionName.InputText;
            MaintenanceElements["VALREFEN_CI_RegionCEO"] = mibRegionCEO.InputText;
            MaintenanceElements["VALREFEN_CI_FacilityExt"] = mibFacilityExt.InputText;
            MaintenanceElements["VALREFEN_CI_CoordExt"] = mibCoordExt.InputText;
            MaintenanceElements["VALREFEN_CI_PrimExt"] = mibPrimaryExt.InputText;
            MaintenanceElements["VALREFEN_CI_SecondName"] = mibSecondaryName.InputText;
            MaintenanceElements["VALREFEN_CI_SecondPhone"] = mibSecondaryPhone.InputText;
            MaintenanceElements["VALREFEN_CI_SecondFax"] = mibSecondaryFax.InputText;
            MaintenanceElements["VALREFEN_CI_SecondEmail"] = mibSecondaryEmail.InputText;
            MaintenanceElements["VALREFEN_CI_SecondExt"] = mibSecondaryExt.InputText;
            return true;

        }
        #endregion

        #region FileCreates
        /// <summary>
        /// This returns null when no institution is selected. Otherwise it holds a single VALREFEN
        /// contact file create for the selected institution and fiscal year.
        /// </summary>
        private cFileCreates GetFileCreates(bool batchVerifyOnly)
        {
            // Repeats the institution check, so this method can be called without Validation first
            // having run.
            if (!CheckFileSettings())
            {
                return null;
            }

            // Every setting is stored as a string, so enum values are cast to int and then
            // converted to text.
            var FileSettings = new cFileSettings();

            // The file create type and the file target are passed as the numeric values of their
            // enums.
            FileSettings[eFileSetting.FileCreateType] = ((int)eFileCreateType.VALREFEN_CIHI_Facility).ToString();
            FileSettings[eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
            FileSettings[eFileSetting.FileTarget] = ((int)eFileTarget.MCFormatSingleFile).ToString();
            // The record ID and the displayed text of the same combo selection are both sent, one
            // as the institution system and one for display.
            FileSettings[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString();
            FileSettings[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(wcboInstitutionNumber);
            // The batch year comes from the fiscal year box's InputText exactly as typed. No
            // parsing happens here.
            FileSettings[eFileSetting.BatchYear] = mibFiscalYear.InputText;
            FileSettings[eFileSetting.BatchClosed] = "FI";


            // The collection is built with the same settings object that its single cFileCreate
            // receives below, so both see identical values.
            var FileCreates = new cFileCreates(MaintenanceElements.CoreController,
                                               new cMaintenanceSettings(eMaintenanceWorkAreaType.FileVALREFEN_CIHI_Contact, FileSettings),
                                               eModuleType.VALREFEN,
                                               true);

            FileCreates.Include(new cFileCreate(MaintenanceElements.CoreController, FileSettings));
            return FileCreates;
        }
        /// <summary>
        /// The login status check runs first. If it fails, Validation is never reached and nothing
        /// is written into MaintenanceElements.
        /// </summary>
        private bool Verify()
        {
            if (!cCheckLogInStatus.GetInstance().Execute()) { return false; }

            // Validation(true) also runs Keep, so a successful Verify has already copied the
            // screen into MaintenanceElements without saving it.
            return Validation(true);
        }
        /// <summary>
        /// This is the FileCreate path. It checks login and validation, asks
        /// cCheckSequenceNumberOne how to proceed, saves the screen, and then, if allowed, launches
        /// the batch tool window.
        /// </summary>
        private void Execute()
        {
            // Short-circuit order matters: Validation(true) runs only when the login check passes.
            if (!cCheckLogInStatus.GetInstance().Execute() || !Validation(true)) { return; }

            var ProceedToSave = false;
            // Validation has already passed CheckFileSettings at this point, so an institution is
            // selected when the file creates are built.
            cFileCreates fileCreates = GetFileCreates(false);

            // Yes means save and then create the file. NO means save only. Any other response
            // returns before Keep, so nothing is saved.
            switch (cCheckSequenceNumberOne.Execute(fileCreates))
            {
                case eMessageResponse.Yes:
                    ProceedToSave = true;
                    break;

                case eMessageResponse.NO:
                    break;

                default:
                    return;
            }

            // Keep runs again here, although Validation already ran it. Edits made between those
            // two calls are still captured.
            Keep();
            // Saving happens on both the Yes and NO paths, and IsUpdated is cleared afterwards.
            cSaveInstitutionElementsVALREFEN.Execute(MaintenanceElements, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
            IsUpdated = false;

            // file create if batch ready
            if (ProceedToSave && cLaunchBatchMessagesToolWindow.Execute(false, fileCreates))
            {
                // The work area is ended only when file creation was chosen and the batch tool
                // window returns true.
                MaintenanceElements.Terminate();
            }
        }
        #endregion

        #region FillMaintenanceSettings
        // Called on launch from maintenance tree 
        public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
        {
            // With no settings the screen simply stays blank until the user picks an institution.
            if (maintenanceSettings == null) { return; }

            // Automatically populate input box fields when launched from Maintenance Tree
            cSetWinComboBoxValue.Execute(wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
            // This sets the box's Text property, while Fill and Keep work through InputText.
            mibFiscalYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
        }
        #endregion

        #region ExecuteAction
        // Called from base for processing menu options Save, Cancel, Release, etc.
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release, Keep, Save and Verify return their own result. Every case that breaks falls
            // through to the final return false, including Print and FileCreate, even after they
            // have done their work.
            switch (maintenanceAction)
            {
                // Nothing is locked or held by this screen in the code shown, so release just
                // reports success.
                case eMaintenanceAction.Release:
                    // e.g. to release table locks
                    return true;

                // The base Keep action is acknowledged without calling this class's Keep method.
                case eMaintenanceAction.Keep:
                    // e.g. to accepted validated inputs
                    return true;

                case eMaintenanceAction.Save:
                    // The screen is copied into MaintenanceElements through Keep, then saved for the
                    // selected institution.
                    Keep();
                    // Save does not run Validation or the login check. It only needs the
                    // institution record ID that the combo currently holds.
                    cSaveInstitutionElementsVALREFEN.Execute(MaintenanceElements, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
                    IsUpdated = false;
                    return true;

                case eMaintenanceAction.Print:
                    // The combo's record ID is turned into text and parsed back as a long for the
                    // report launcher, and the displayed institution text is passed alongside it.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString()), cGetWinComboBoxValue.Execute(wcboInstitutionNumber), "File", null);
                    break;

                case eMaintenanceAction.Verify:
                    // validation logic
                    return Verify();

                case eMaintenanceAction.FileCreate:
                    // Execute decides by itself whether to save and whether to create the file.
                    // This case returns false in every case.
                    Execute();
                    break;

                case eMaintenanceAction.Cancel:
                    break;

                case eMaintenanceAction.Delete:
                    break;

                case eMaintenanceAction.Reports:
                    break;

                case eMaintenanceAction.Execute:
                    break;
            }
            return false;
        }
        #endregion

        #region ProcessKeyPreview - handle Enter key to move to next field
        // handle Enter key to move to next field
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Win32 WM_KEYDOWN message, and its WParam carries the key code that is
            // compared with Keys.Enter.
            if (m.Msg == 0x100)
            {
                if (((int)(m.WParam)) == (int)(Keys.Enter))
                {
                    // Enter moves focus forward as Tab would. The message is still passed to the
                    // base class afterwards, so the Enter key itself is not swallowed.
                    ProcessTabKey(true);
                }
            }

            return base.ProcessKeyPreview(ref m);
        }
        #endregion

        #region winComboBox Methods
        /// <summary>
        /// Reloads all fields for the new selection. Unsaved edits to the previous institution are
        /// not kept by this handler.
        /// </summary>
        private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            Fill();
        }
        #endregion

        #region mib Events
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // The base class receives the box that gained focus.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // The new value itself is ignored; only the changed flag matters.
            IsUpdated = true;
        }
        #endregion

        #region mib methods
        private void mibReportingFacilityProvinceTerritory_MaintenanceInputValueChanged(string value)
        {
            // Any call has the same effect as the shared value-changed handler: the screen is
            // marked as changed.
            IsUpdated = true;
        }
        #endregion

        #region Validation
        // Validation
        private bool Validation(bool showMessage)
        {
            var ValidationErrorExists = false;

            // If no institution is selected, the method returns before Keep, so
            // MaintenanceElements is left untouched.
            if (!CheckFileSettings()) { return false; }

            // Running Keep here means every caller of Validation, including Fill and Verify,
            // refreshes MaintenanceElements from the screen as a side effect.
            Keep();


            // report
            if (ValidationErrorExists)
            {
                // showMessage only controls this summary message. Per-field messages and the
                // CheckFileSettings error are shown whatever its value.
                if (showMessage)
                {
                    cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI VALREFEN contact file until all errors have been corrected ");
                }
                return false;
            }

            return true;

        }
        private bool CheckFileSettings()
        {
            // A record ID of zero or less is taken to mean no institution is selected. The error
            // message is shown each time this check fails.
            if (cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber) <= 0)
            {
                cShowMessageWindow.Execute(eMessageType.Error, "Cannot create CIHI VALREFEN contact file without Institution Number");
                return false;
            }
            
            return true;
        }
        // vFiscalYear
        private bool vFiscalYear()
        {
            // The label "Fiscal Year" is passed to the validator together with the raw input text,
            // and the reply carries both a show flag and a message number.
            cMaintenanceMessage Message = MaintenanceValidate.vFiscalYear(mibFiscalYear.InputText, "Fiscal Year");
            if (Message.ShowMessage)
            {
                // When the field is invalid, the message goes to the base class for display and
                // the method returns false.
                OnMaintenanceMessageShow(Message);
                return false;
            }
            else
            {
                // When the field is valid, any earlier message with the same number is hidden, so
                // a corrected field clears its own error.
                OnMaintenanceMessageHide(Message.MessageNumber);
                return true;
            }
        }
        #endregion
    }
}
