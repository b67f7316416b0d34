/*
 * Lets a user edit nineteen numbered rows on an institution record inside a maintenance work area.
 * Each row holds a free-text option and a state picked from a lookup combo. The host drives the
 * control through ExecuteAction. Fill copies the BOP_TextN and BOP_StateN entries of the shared
 * IMaintenanceElements into the input boxes, and Keep copies them back. Validation, Verify and
 * every value-changed handler go through vBasicOption, which passes one row's text and state to
 * the cInstitutionProfileValidate object and then shows or hides the message it returns. The
 * constructor must set up controls, elements, validator and Build before wiring events, because
 * each later step reads what an earlier one set.
 */
using LORLANIX.ClientInterfaces;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Work-area page whose state lives in the two private properties and 76 designer controls (19
    /// rows of two labels and two input boxes). IsUpdated, from the base class, is set on every row
    /// edit and cleared at the end of Fill.
    /// </summary>
    public class InstitutionBasicOptions : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// Designer container. InitializeComponent never assigns it, so it stays null and Dispose
        /// passes over it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Controls come four per row N, for N from 1 to 19: lblTextN and mibTextN for the option
        /// text, and lblStateN and mibStateN for its state. Row 3's state label is named lblStat3.
        /// </summary>
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.Label lblState1;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lblState2;
        private System.Windows.Forms.Label lblText3;
        private System.Windows.Forms.Label lblStat3;
        /// <summary>
        /// Build sets up the mibTextN boxes as plain string inputs and the mibStateN boxes as
        /// lookup combos. Both boxes of a row feed the same row check.
        /// </summary>
        private MaintenanceInputBox mibText1;
        private MaintenanceInputBox mibState1;
        private MaintenanceInputBox mibText2;
        private MaintenanceInputBox mibState2;
        private MaintenanceInputBox mibText3;
        private MaintenanceInputBox mibState3;
        private System.Windows.Forms.Label lblText4;
        private MaintenanceInputBox mibText4;
        private MaintenanceInputBox mibState4;
        private System.Windows.Forms.Label lblState4;
        private MaintenanceInputBox mibState5;
        private System.Windows.Forms.Label lblState5;
        private MaintenanceInputBox mibText5;
        private System.Windows.Forms.Label lblText5;
        private MaintenanceInputBox mibState6;
        private System.Windows.Forms.Label lblState6;
        private MaintenanceInputBox mibText6;
        private System.Windows.Forms.Label lblText6;
        private MaintenanceInputBox mibState7;
        private System.Windows.Forms.Label lblState7;
        private MaintenanceInputBox mibText7;
        private System.Windows.Forms.Label lblText7;
        private MaintenanceInputBox mibState8;
        private System.Windows.Forms.Label lblState8;
        private MaintenanceInputBox mibText8;
        private System.Windows.Forms.Label lblText8;
        private MaintenanceInputBox mibState9;
        private System.Windows.Forms.Label lblState9;
        private MaintenanceInputBox mibText9;
        private System.Windows.Forms.Label lblText9;
        private MaintenanceInputBox mibState10;
        private System.Windows.Forms.Label lblState10;
        private MaintenanceInputBox mibText10;
        private System.Windows.Forms.Label lblText10;
        private MaintenanceInputBox mibState11;
        private System.Windows.Forms.Label lblState11;
        private MaintenanceInputBox mibText11;
        private System.Windows.Forms.Label lblText11;
        private MaintenanceInputBox mibState12;
        private System.Windows.Forms.Label lblState12;
        private MaintenanceInputBox mibText12;
        private System.Windows.Forms.Label lblText12;
        private MaintenanceInputBox mibState13;
        private System.Windows.Forms.Label lblState13;
        private MaintenanceInputBox mibText13;
        private System.Windows.Forms.Label lblText13;
        private MaintenanceInputBox mibState14;
        private System.Windows.Forms.Label lblState14;
        private MaintenanceInputBox mibText14;
        private System.Windows.Forms.Label lblText14;
        private MaintenanceInputBox mibState15;
        private System.Windows.Forms.Label lblState15;
        private MaintenanceInputBox mibText15;
        private System.Windows.Forms.Label lblText15;
        private MaintenanceInputBox mibState16;
        private System.Windows.Forms.Label lblState16;
        private MaintenanceInputBox mibText16;
        private System.Windows.Forms.Label lblText16;
        private MaintenanceInputBox mibState17;
        private System.Windows.Forms.Label lblState17;
        private MaintenanceInputBox mibText17;
        private System.Windows.Forms.Label lblText17;
        private MaintenanceInputBox mibState18;
        private System.Windows.Forms.Label lblState18;
        private MaintenanceInputBox mibText18;
        private System.Windows.Forms.Label lblText18;
        private MaintenanceInputBox mibState19;
        private System.Windows.Forms.Label lblState19;
        private MaintenanceInputBox mibText19;
        private System.Windows.Forms.Label lblText19;
        /// <summary>
        /// maintenanceElements.MaintenanceValidate must be a cInstitutionProfileValidate, or the
        /// cast below throws InvalidCastException before Build runs and the page is never usable.
        /// </summary>
        public InstitutionBasicOptions(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            // The validator is stored under its concrete type because vBasicOption calls its row
            // check through this property. It must be set before any value-changed handler can
            // fire.
            MaintenanceValidate = (cInstitutionProfileValidate)maintenanceElements.MaintenanceValidate;
            // Build reads MaintenanceElements.CoreController, so it has to come after the property
            // is assigned above, and before the handlers are attached below.
            Build();

            // All 38 input boxes report focus through one handler, which passes the focused box on
            // to the base class.
            mibText1.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState1.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText2.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState2.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText3.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState3.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText4.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState4.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText5.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState5.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText6.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState6.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText7.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState7.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText8.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState8.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText9.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState9.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText10.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState10.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText11.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState11.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText12.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState12.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText13.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState13.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText14.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState14.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText15.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState15.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText16.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState16.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText17.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState17.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText18.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState18.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibText19.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibState19.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            // Both boxes of row N go to mibTextN's handler, so editing either the text or the
            // state rechecks the pair together. For example, a change in mibState7 runs
            // vBasicOption(7), which reads mibText7 and mibState7. These handlers use
            // MaintenanceValidate, which is why they are attached only after it is set.
            mibText1.MaintenanceInputValueChanged += mibText1_MaintenanceInputValueChanged;
            mibState1.MaintenanceInputValueChanged += mibText1_MaintenanceInputValueChanged;
            mibText2.MaintenanceInputValueChanged += mibText2_MaintenanceInputValueChanged;
            mibState2.MaintenanceInputValueChanged += mibText2_MaintenanceInputValueChanged;
            mibText3.MaintenanceInputValueChanged += mibText3_MaintenanceInputValueChanged;
            mibState3.MaintenanceInputValueChanged += mibText3_MaintenanceInputValueChanged;
            mibText4.MaintenanceInputValueChanged += mibText4_MaintenanceInputValueChanged;
            mibState4.MaintenanceInputValueChanged += mibText4_MaintenanceInputValueChanged;
            mibText5.MaintenanceInputValueChanged += mibText5_MaintenanceInputValueChanged;
            mibState5.MaintenanceInputValueChanged += mibText5_MaintenanceInputValueChanged;
            mibText6.MaintenanceInputValueChanged += mibText6_MaintenanceInputValueChanged;
            mibState6.MaintenanceInputValueChanged += mibText6_MaintenanceInputValueChanged;
            mibText7.MaintenanceInputValueChanged += mibText7_MaintenanceInputValueChanged;
            mibState7.MaintenanceInputValueChanged += mibText7_MaintenanceInputValueChanged;
            mibText8.MaintenanceInputValueChanged += mibText8_MaintenanceInputValueChanged;
            mibState8.MaintenanceInputValueChanged += mibText8_MaintenanceInputValueChanged;
            mibText9.MaintenanceInputValueChanged += mibText9_MaintenanceInputValueChanged;
            mibState9.MaintenanceInputValueChanged += mibText9_MaintenanceInputValueChanged;
            mibText10.MaintenanceInputValueChanged += mibText10_MaintenanceInputValueChanged;
            mibState10.MaintenanceInputValueChanged += mibText10_MaintenanceInputValueChanged;
            mibText11.MaintenanceInputValueChanged += mibText11_MaintenanceInputValueChanged;
            mibState11.MaintenanceInputValueChanged += mibText11_MaintenanceInputValueChanged;
            mibText12.MaintenanceInputValueChanged += mibText12_MaintenanceInputValueChanged;
            mibState12.MaintenanceInputValueChanged += mibText12_MaintenanceInputValueChanged;
            mibText13.MaintenanceInputValueChanged += mibText13_MaintenanceInputValueChanged;
            mibState13.MaintenanceInputValueChanged += mibText13_MaintenanceInputValueChanged;
            mibText14.MaintenanceInputValueChanged += mibText14_MaintenanceInputValueChanged;
            mibState14.MaintenanceInputValueChanged += mibText14_MaintenanceInputValueChanged;
            mibText15.MaintenanceInputValueChanged += mibText15_MaintenanceInputValueChanged;
            mibState15.MaintenanceInputValueChanged += mibText15_MaintenanceInputValueChanged;
            mibText16.MaintenanceInputValueChanged += mibText16_MaintenanceInputValueChanged;
            mibState16.MaintenanceInputValueChanged += mibText16_MaintenanceInputValueChanged;
            mibText17.MaintenanceInputValueChanged += mibText17_MaintenanceInputValueChanged;
            mibState17.MaintenanceInputValueChanged += mibText17_MaintenanceInputValueChanged;
            mibText18.MaintenanceInputValueChanged += mibText18_MaintenanceInputValueChanged;
            mibState18.MaintenanceInputValueChanged += mibText18_MaintenanceInputValueChanged;
            mibText19.MaintenanceInputValueChanged += mibText19_MaintenanceInputValueChanged;
            mibState19.MaintenanceInputValueChanged += mibText19_MaintenanceInputValueChanged;
        }

        /// <summary>
        /// Shared record data. Fill reads the BOP_ keys through its indexer, Keep and Release write
        /// them back, and its RecordState decides whether controls are enabled and whether
        /// Validation checks anything.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// Row checker taken from maintenanceElements in the constructor. vBasicOption is its only
        /// reader here.
        /// </summary>
        private cInstitutionProfileValidate MaintenanceValidate { get; set; }

        /// <summary>
        /// Runs once, from the constructor. It sets which base-class panels show (message view and
        /// status bar on, progress bar off) and gives every input box the controller's
        /// CoreControlDetail plus its input property. A box added to the page needs its own Build
        /// call here, or it has no input property.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = true;
            VisibleStatusBar = true;

            // Text boxes get a plain string property with no lookup.
            mibText1.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // State boxes get a ComboValidation property that displays user code with description
            // and names LU_Maintenance and ProjectMaintFieldState as its source. All nineteen rows
            // use identical arguments, so changing one row's lookup means changing every row to
            // keep them alike.
            mibState1.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText2.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState2.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText3.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState3.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText4.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState4.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText5.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState5.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText6.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState6.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText7.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState7.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText8.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState8.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText9.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState9.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText10.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState10.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText11.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState11.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText12.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState12.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText13.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState13.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText14.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState14.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText15.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState15.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText16.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState16.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText17.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState17.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText18.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState18.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            mibText19.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibState19.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_Maintenance", "ProjectMaintFieldState"));
            return;
        }

        /// <summary>
        /// Answers the Release action by storing the current box values through Keep. It then
        /// reports false to ExecuteAction whatever Keep returned, whereas the Keep action itself
        /// returns true.
        /// </summary>
        private bool Release()
        {
            Keep();
            // The result is fixed and does not depend on whether any row is invalid, since no
            // validation runs on this path.
            return false;
        }

        /// <summary>
        /// Loads the record onto the page. It clears the controls, copies the 38 BOP_ values in,
        /// sets whether controls are enabled, validates, and marks the page unchanged. Cancel
        /// reuses it to throw away unsaved edits.
        /// </summary>
        private void Fill()
        {
            // Clearing first means the load starts from the same blank state that New produces.
            cClearXceedControls.Execute(Controls);

            // Row N's text comes from key BOP_TextN and its state from BOP_StateN, for example
            // BOP_Text12 and BOP_State12 for row 12. Keep writes the same 38 keys, so a key
            // renamed here must be renamed there too.
            mibText1.InputText = MaintenanceElements["BOP_Text1"];
            mibState1.InputText = MaintenanceElements["BOP_State1"];
            mibText2.InputText = MaintenanceElements["BOP_Text2"];
            mibState2.InputText = MaintenanceElements["BOP_State2"];
            mibText3.InputText = MaintenanceElements["BOP_Text3"];
            mibState3.InputText = MaintenanceElements["BOP_State3"];
            mibText4.InputText = MaintenanceElements["BOP_Text4"];
            mibState4.InputText = MaintenanceElements["BOP_State4"];
            mibText5.InputText = MaintenanceElements["BOP_Text5"];
            mibState5.InputText = MaintenanceElements["BOP_State5"];
            mibText6.InputText = MaintenanceElements["BOP_Text6"];
            mibState6.InputText = MaintenanceElements["BOP_State6"];
            mibText7.InputText = MaintenanceElements["BOP_Text7"];
            mibState7.InputText = MaintenanceElements["BOP_State7"];
            mibText8.InputText = MaintenanceElements["BOP_Text8"];
            mibState8.InputText = MaintenanceElements["BOP_State8"];
            mibText9.InputText = MaintenanceElements["BOP_Text9"];
            mibState9.InputText = MaintenanceElements["BOP_State9"];
            mibText10.InputText = MaintenanceElements["BOP_Text10"];
            mibState10.InputText = MaintenanceElements["BOP_State10"];
            mibText11.InputText = MaintenanceElements["BOP_Text11"];
            mibState11.InputText = MaintenanceElements["BOP_State11"];
            mibText12.InputText = MaintenanceElements["BOP_Text12"];
            mibState12.InputText = MaintenanceElements["BOP_State12"];
            mibText13.InputText = MaintenanceElements["BOP_Text13"];
            mibState13.InputText = MaintenanceElements["BOP_State13"];
            mibText14.InputText = MaintenanceElements["BOP_Text14"];
            mibState14.InputText = MaintenanceElements["BOP_State14"];
            mibText15.InputText = MaintenanceElements["BOP_Text15"];
            mibState15.InputText = MaintenanceElements["BOP_State15"];
            mibText16.InputText = MaintenanceElements["BOP_Text16"];
            mibState16.InputText = MaintenanceElements["BOP_State16"];
            mibText17.InputText = MaintenanceElements["BOP_Text17"];
            mibState17.InputText = MaintenanceElements["BOP_State17"];
            mibText18.InputText = MaintenanceElements["BOP_Text18"];
            mibState18.InputText = MaintenanceElements["BOP_State18"];
            mibText19.InputText = MaintenanceElements["BOP_Text19"];
            mibState19.InputText = MaintenanceElements["BOP_State19"];

            // Controls are enabled only when the record is in Edit or New. Any other RecordState
            // passes false.
            cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // Runs after loading, so row messages reflect the values just placed in the boxes.
            Validation();

            // Reset comes last so the page counts as unchanged after a load. This holds even if a
            // value-changed handler set IsUpdated while the boxes were being filled or validated.
            IsUpdated = false;
        }
        /// <summary>
        /// Prepares the page for a new record by blanking and enabling every control. It does not
        /// validate, does not reset IsUpdated, and does not touch MaintenanceElements until Keep or
        /// Release runs.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(Controls);
            cSetXceedControlsRecordState.Execute(Controls, true);
        }
        /// <summary>
        /// Enables the controls and checks all rows against the values already on screen. It does
        /// not reload them from MaintenanceElements.
        /// </summary>
        private void Edit()
        {
            cSetXceedControlsRecordState.Execute(Controls, true);
            Validation();
        }

        /// <summary>
        /// Writes all 38 box values back under the BOP_ keys of MaintenanceElements, mirroring Fill
        /// key for key. No check runs here; Verify is the separate check.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements["BOP_Text1"] = mibText1.InputText;
            MaintenanceElements["BOP_State1"] = mibState1.InputText;
            MaintenanceElements["BOP_Text2"] = mibText2.InputText;
            MaintenanceElements["BOP_State2"] = mibState2.InputText;
            MaintenanceElements["BOP_Text3"] = mibText3.InputText;
            MaintenanceElements["BOP_State3"] = mibState3.InputText;
            MaintenanceElements["BOP_Text4"] = mibText4.InputText;
            MaintenanceElements["BOP_State4"] = mibState4.InputText;
            MaintenanceElements["BOP_Text5"] = mibText5.InputText;
            MaintenanceElements["BOP_State5"] = mibState5.InputText;
            MaintenanceElements["BOP_Text6"] = mibText6.InputText;
            MaintenanceElements["BOP_State6"] = mibState6.InputText;
            MaintenanceElements["BOP_Text7"] = mibText7.InputText;
            MaintenanceElements["BOP_State7"] = mibState7.InputText;
            MaintenanceElements["BOP_Text8"] = mibText8.InputText;
            MaintenanceElements["BOP_State8"] = mibState8.InputText;
            MaintenanceElements["BOP_Text9"] = mibText9.InputText;
            MaintenanceElements["BOP_State9"] = mibState9.InputText;
            MaintenanceElements["BOP_Text10"] = mibText10.InputText;
            MaintenanceElements["BOP_State10"] = mibState10.InputText;
            MaintenanceElements["BOP_Text11"] = mibText11.InputText;
            MaintenanceElements["BOP_State11"] = mibState11.InputText;
            MaintenanceElements["BOP_Text12"] = mibText12.InputText;
            MaintenanceElements["BOP_State12"] = mibState12.InputText;
            MaintenanceElements["BOP_Text13"] = mibText13.InputText;
            MaintenanceElements["BOP_State13"] = mibState13.InputText;
            MaintenanceElements["BOP_Text14"] = mibText14.InputText;
            MaintenanceElements["BOP_State14"] = mibState14.InputText;
            MaintenanceElements["BOP_Text15"] = mibText15.InputText;
            MaintenanceElements["BOP_State15"] = mibState15.InputText;
            MaintenanceElements["BOP_Text16"] = mibText16.InputText;
            MaintenanceElements["BOP_State16"] = mibState16.InputText;
            MaintenanceElements["BOP_Text17"] = mibText17.InputText;
            MaintenanceElements["BOP_State17"] = mibState17.InputText;
            MaintenanceElements["BOP_Text18"] = mibText18.InputText;
            MaintenanceElements["BOP_State18"] = mibState18.InputText;
            MaintenanceElements["BOP_Text19"] = mibText19.InputText;
            MaintenanceElements["BOP_State19"] = mibState19.InputText;

            // Always true, which ExecuteAction passes straight to the host for the Keep action.
            return true;
        }
        /// <summary>
        /// Discards unsaved edits by reloading from MaintenanceElements. It ends with IsUpdated
        /// false and row messages matching the reloaded values.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }
        /// <summary>
        /// Returns false if any row fails while the record is in Edit or New. In any other state it
        /// returns true.
        /// </summary>
        private bool Verify()
        {
            return Validation();
        }
        /// <summary>
        /// Entry point for the host. Release, Keep and Verify return their own results. Fill, New,
        /// Edit, Cancel and Print break out and return false, as does any action not listed.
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
                    // Opens report selection for the current RecordID, passing the work area's
                    // LookUpTableName attribute and the string Institution. It neither saves nor
                    // validates first, so unsaved edits are not stored in MaintenanceElements by
                    // this call.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Institution", null);
                    break;
                case eMaintenanceAction.Verify:
                    return Verify();
            }

            return false;
        }
        /// <summary>
        /// Makes Enter act like Tab. 0x100 is the Windows WM_KEYDOWN message and 13 is the Enter
        /// virtual-key code, so Enter pressed in any child moves focus to the next control in tab
        /// order.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 0x100 && (int)m.WParam == 13)
            {
                // For example, Enter in mibText2 (TabIndex 5) skips lblState2 (6), because labels
                // take no focus, and lands on mibState2 (7). Enter in mibState19 (75) wraps
                // according to the container's tab handling.
                ProcessTabKey(true);
            }
            // The base call still runs after moving focus, so the key is passed on rather than
            // swallowed here.
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Passes the focused box itself to OnMaintenanceFieldFocus, so the base class knows which
        /// of the 38 boxes is active.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Row handlers, one per row number. Each marks the page changed and then rechecks its row.
        /// The passed value is ignored because vBasicOption reads both boxes of the row directly.
        /// </summary>
        private void mibText1_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(1); }
        private void mibText2_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(2); }
        private void mibText3_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(3); }
        private void mibText4_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(4); }
        private void mibText5_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(5); }
        private void mibText6_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(6); }
        private void mibText7_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(7); }
        private void mibText8_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(8); }
        private void mibText9_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(9); }
        private void mibText10_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(10); }
        private void mibText11_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(11); }
        private void mibText12_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(12); }
        private void mibText13_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(13); }
        private void mibText14_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(14); }
        private void mibText15_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(15); }
        private void mibText16_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(16); }
        private void mibText17_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(17); }
        private void mibText18_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(18); }
        private void mibText19_MaintenanceInputValueChanged(string value) { IsUpdated = true; vBasicOption(19); }

        /// <summary>
        /// Checks rows 1 through 19 in order and does not stop at the first failure, so every row's
        /// message is shown or hidden in one pass. For example, if rows 4 and 12 fail, both
        /// messages are shown, the flag ends true and the method returns false.
        /// </summary>
        private bool Validation()
        {
            // Starts false and only ever turns true. Its inverse is the return value.
            bool errorMessageDisplay = false;

            // Checks run only when the record is in Edit or New. In any other state, Validation
            // returns true without showing or hiding any message. The per-field handlers still
            // call vBasicOption in every state.
            if (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New)
            {
                if (!vBasicOption(1))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(2))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(3))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(4))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(5))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(6))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(7))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(8))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(9))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(10))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(11))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(12))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(13))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(14))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(15))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(16))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(17))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(18))
                {
                    errorMessageDisplay = true;
                }

                if (!vBasicOption(19))
                {
                    errorMessageDisplay = true;
                }
            }

            // True means no row failed, or the record was in neither Edit nor New.
            return !errorMessageDisplay;
        }

        /// <summary>
        /// Checks one row. It passes mibTextN's Name, the row number and both box values to
        /// MaintenanceValidate.vBasicOption, then acts on the returned message. A row number
        /// outside 1 to 19 returns true at once and shows or hides nothing.
        /// </summary>
        private bool vBasicOption(int basicOption)
        {
            cMaintenanceMessage maintenanceMessage;

            switch (basicOption)
            {
                case 1:
                    // The text box's Name goes first in every case, including when the state box
                    // triggered the check.
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText1.Name, 1, mibText1.InputText, mibState1.InputText);
                    break;

                case 2:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText2.Name, 2, mibText2.InputText, mibState2.InputText);
                    break;

                case 3:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText3.Name, 3, mibText3.InputText, mibState3.InputText);
                    break;

                case 4:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText4.Name, 4, mibText4.InputText, mibState4.InputText);
                    break;

                case 5:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText5.Name, 5, mibText5.InputText, mibState5.InputText);
                    break;

                case 6:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText6.Name, 6, mibText6.InputText, mibState6.InputText);
                    break;

                case 7:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText7.Name, 7, mibText7.InputText, mibState7.InputText);
                    break;

                case 8:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText8.Name, 8, mibText8.InputText, mibState8.InputText);
                    break;

                case 9:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText9.Name, 9, mibText9.InputText, mibState9.InputText);
                    break;

                case 10:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText10.Name, 10, mibText10.InputText, mibState10.InputText);
                    break;

                case 11:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText11.Name, 11, mibText11.InputText, mibState11.InputText);
                    break;

                case 12:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText12.Name, 12, mibText12.InputText, mibState12.InputText);
                    break;

                case 13:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText13.Name, 13, mibText13.InputText, mibState13.InputText);
                    break;

                case 14:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText14.Name, 14, mibText14.InputText, mibState14.InputText);
                    break;

                case 15:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText15.Name, 15, mibText15.InputText, mibState15.InputText);
                    break;

                case 16:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText16.Name, 16, mibText16.InputText, mibState16.InputText);
                    break;

                case 17:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText17.Name, 17, mibText17.InputText, mibState17.InputText);
                    break;

                case 18:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText18.Name, 18, mibText18.InputText, mibState18.InputText);
                    break;

                case 19:
                    maintenanceMessage = MaintenanceValidate.vBasicOption(mibText19.Name, 19, mibText19.InputText, mibState19.InputText);
                    break;

                // Any other row number counts as passing and leaves the message view alone.
                default:
                    return true;
            }

            // A message flagged ShowMessage is raised and fails the row. Otherwise, any message
            // under that MessageNumber is hidden, so a message shown by an earlier check
            // disappears once the check passes.
            if (maintenanceMessage.ShowMessage)
            {
                OnMaintenanceMessageShow(maintenanceMessage);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
                return true;
            }
        }
        /// <summary>
        /// Disposes the designer container only when called through Dispose (disposing true) and
        /// the container exists. The base call then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. Rows are 40 pixels apart, boxes at y = 31 + 40(N-1) and labels 6 lower,
        /// so row 19's boxes sit at y 751. The text column is at x 147 and the state column at x
        /// 610. TabIndex is 4(N-1) for lblTextN, +1 for mibTextN, +2 for lblStateN and +3 for
        /// mibStateN, so tab order runs across a row and then down, ending at 75. AutoScroll lets
        /// the 797-pixel-high page scroll inside a smaller host.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblText1 = new System.Windows.Forms.Label();
            this.lblState1 = new System.Windows.Forms.Label();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblState2 = new System.Windows.Forms.Label();
            this.lblText3 = new System.Windows.Forms.Label();
            this.lblStat3 = new System.Windows.Forms.Label();
            this.mibText1 = new MaintenanceInputBox();
            this.mibState1 = new MaintenanceInputBox();
            this.mibText2 = new MaintenanceInputBox();
            this.mibState2 = new MaintenanceInputBox();
            this.mibText3 = new MaintenanceInputBox();
            this.mibState3 = new MaintenanceInputBox();
            this.lblText4 = new System.Windows.Forms.Label();
            this.mibText4 = new MaintenanceInputBox();
            this.mibState4 = new MaintenanceInputBox();
            this.lblState4 = new System.Windows.Forms.Label();
            this.mibState5 = new MaintenanceInputBox();
            this.lblState5 = new System.Windows.Forms.Label();
            this.mibText5 = new MaintenanceInputBox();
            this.lblText5 = new System.Windows.Forms.Label();
            this.mibState6 = new MaintenanceInputBox();
            this.lblState6 = new System.Windows.Forms.Label();
            this.mibText6 = new MaintenanceInputBox();
            this.lblText6 = new System.Windows.Forms.Label();
            this.mibState7 = new MaintenanceInputBox();
            this.lblState7 = new System.Windows.Forms.Label();
            this.mibText7 = new MaintenanceInputBox();
            this.lblText7 = new System.Windows.Forms.Label();
            this.mibState8 = new MaintenanceInputBox();
            this.lblState8 = new System.Windows.Forms.Label();
            this.mibText8 = new MaintenanceInputBox();
            this.lblText8 = new System.Windows.Forms.Label();
            this.mibState9 = new MaintenanceInputBox();
            this.lblState9 = new System.Windows.Forms.Label();
            this.mibText9 = new MaintenanceInputBox();
            this.lblText9 = new System.Windows.Forms.Label();
            this.mibState10 = new MaintenanceInputBox();
            this.lblState10 = new System.Windows.Forms.Label();
            this.mibText10 = new MaintenanceInputBox();
            this.lblText10 = new System.Windows.Forms.Label();
            this.mibState11 = new MaintenanceInputBox();
            this.lblState11 = new System.Windows.Forms.Label();
            this.mibText11 = new MaintenanceInputBox();
            this.lblText11 = new System.Windows.Forms.Label();
            this.mibState12 = new MaintenanceInputBox();
            this.lblState12 = new System.Windows.Forms.Label();
            this.mibText12 = new MaintenanceInputBox();
            this.lblText12 = new System.Windows.Forms.Label();
            this.mibState13 = new MaintenanceInputBox();
            this.lblState13 = new System.Windows.Forms.Label();
            this.mibText13 = new MaintenanceInputBox();
            this.lblText13 = new System.Windows.Forms.Label();
            this.mibState14 = new MaintenanceInputBox();
            this.lblState14 = new System.Windows.Forms.Label();
            this.mibText14 = new MaintenanceInputBox();
            this.lblText14 = new System.Windows.Forms.Label();
            this.mibState15 = new MaintenanceInputBox();
            this.lblState15 = new System.Windows.Forms.Label();
            this.mibText15 = new MaintenanceInputBox();
            this.lblText15 = new System.Windows.Forms.Label();
            this.mibState16 = new MaintenanceInputBox();
            this.lblState16 = new System.Windows.Forms.Label();
            this.mibText16 = new MaintenanceInputBox();
            this.lblText16 = new System.Windows.Forms.Label();
            this.mibState17 = new MaintenanceInputBox();
            this.lblState17 = new System.Windows.Forms.Label();
            this.mibText17 = new MaintenanceInputBox();
            this.lblText17 = new System.Windows.Forms.Label();
            this.mibState18 = new MaintenanceInputBox();
            this.lblState18 = new System.Windows.Forms.Label();
            this.mibText18 = new MaintenanceInputBox();
            this.lblText18 = new System.Windows.Forms.Label();
            this.mibState19 = new MaintenanceInputBox();
            this.lblState19 = new System.Windows.Forms.Label();
            this.mibText19 = new MaintenanceInputBox();
            this.lblText19 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblText1
            // 
            this.lblText1.AutoSize = true;
            this.lblText1.Location = new System.Drawing.Point(15, 37);
            this.lblText1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(112, 20);
            this.lblText1.TabIndex = 0;
            this.lblText1.Text = "Basic Option 1";
            // 
            // lblState1
            // 
            this.lblState1.AutoSize = true;
            this.lblState1.Location = new System.Drawing.Point(445, 37);
            this.lblState1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState1.Name = "lblState1";
            this.lblState1.Size = new System.Drawing.Size(155, 20);
            this.lblState1.TabIndex = 2;
            this.lblState1.Text = "Basic Option 1 State";
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.Location = new System.Drawing.Point(15, 77);
            this.lblText2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(112, 20);
            this.lblText2.TabIndex = 4;
            this.lblText2.Text = "Basic Option 2";
            // 
            // lblState2
            // 
            this.lblState2.AutoSize = true;
            this.lblState2.Location = new System.Drawing.Point(445, 77);
            this.lblState2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState2.Name = "lblState2";
            this.lblState2.Size = new System.Drawing.Size(155, 20);
            this.lblState2.TabIndex = 6;
            this.lblState2.Text = "Basic Option 2 State";
            // 
            // lblText3
            // 
            this.lblText3.AutoSize = true;
            this.lblText3.Location = new System.Drawing.Point(15, 117);
            this.lblText3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText3.Name = "lblText3";
            this.lblText3.Size = new System.Drawing.Size(112, 20);
            this.lblText3.TabIndex = 8;
            this.lblText3.Text = "Basic Option 3";
            // 
            // lblStat3
            // 
            this.lblStat3.AutoSize = true;
            this.lblStat3.Location = new System.Drawing.Point(445, 117);
            this.lblStat3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStat3.Name = "lblStat3";
            this.lblStat3.Size = new System.Drawing.Size(155, 20);
            this.lblStat3.TabIndex = 10;
            this.lblStat3.Text = "Basic Option 3 State";
            // 
            // mibText1
            // 
            this.mibText1.BackColor = System.Drawing.SystemColors.Window;
            this.mibText1.InputText = "";
            this.mibText1.Location = new System.Drawing.Point(147, 31);
            this.mibText1.MaintenanceInputProperty = null;
            this.mibText1.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText1.MaxLength = 0;
            this.mibText1.Name = "mibText1";
            this.mibText1.Size = new System.Drawing.Size(258, 31);
            this.mibText1.TabIndex = 1;
            this.mibText1.TagText = "";
            // 
            // mibState1
            // 
            this.mibState1.BackColor = System.Drawing.SystemColors.Window;
            this.mibState1.InputText = "";
            this.mibState1.Location = new System.Drawing.Point(610, 31);
            this.mibState1.MaintenanceInputProperty = null;
            this.mibState1.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState1.MaxLength = 0;
            this.mibState1.Name = "mibState1";
            this.mibState1.Size = new System.Drawing.Size(258, 31);
            this.mibState1.TabIndex = 3;
            this.mibState1.TagText = "";
            // 
            // mibText2
            // 
            this.mibText2.BackColor = System.Drawing.SystemColors.Window;
            this.mibText2.InputText = "";
            this.mibText2.Location = new System.Drawing.Point(147, 71);
            this.mibText2.MaintenanceInputProperty = null;
            this.mibText2.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText2.MaxLength = 0;
            this.mibText2.Name = "mibText2";
            this.mibText2.Size = new System.Drawing.Size(258, 31);
            this.mibText2.TabIndex = 5;
            this.mibText2.TagText = "";
            // 
            // mibState2
            // 
            this.mibState2.BackColor = System.Drawing.SystemColors.Window;
            this.mibState2.InputText = "";
            this.mibState2.Location = new System.Drawing.Point(610, 71);
            this.mibState2.MaintenanceInputProperty = null;
            this.mibState2.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState2.MaxLength = 0;
            this.mibState2.Name = "mibState2";
            this.mibState2.Size = new System.Drawing.Size(258, 31);
            this.mibState2.TabIndex = 7;
            this.mibState2.TagText = "";
            // 
            // mibText3
            // 
            this.mibText3.BackColor = System.Drawing.SystemColors.Window;
            this.mibText3.InputText = "";
            this.mibText3.Location = new System.Drawing.Point(147, 111);
            this.mibText3.MaintenanceInputProperty = null;
            this.mibText3.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText3.MaxLength = 0;
            this.mibText3.Name = "mibText3";
            this.mibText3.Size = new System.Drawing.Size(258, 31);
            this.mibText3.TabIndex = 9;
            this.mibText3.TagText = "";
            // 
            // mibState3
            // 
            this.mibState3.BackColor = System.Drawing.SystemColors.Window;
            this.mibState3.InputText = "";
            this.mibState3.Location = new System.Drawing.Point(610, 111);
            this.mibState3.MaintenanceInputProperty = null;
            this.mibState3.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState3.MaxLength = 0;
            this.mibState3.Name = "mibState3";
            this.mibState3.Size = new System.Drawing.Size(258, 31);
            this.mibState3.TabIndex = 11;
            this.mibState3.TagText = "";
            // 
            // lblText4
            // 
            this.lblText4.AutoSize = true;
            this.lblText4.Location = new System.Drawing.Point(15, 157);
            this.lblText4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText4.Name = "lblText4";
            this.lblText4.Size = new System.Drawing.Size(112, 20);
            this.lblText4.TabIndex = 12;
            this.lblText4.Text = "Basic Option 4";
            // 
            // mibText4
            // 
            this.mibText4.BackColor = System.Drawing.SystemColors.Window;
            this.mibText4.InputText = "";
            this.mibText4.Location = new System.Drawing.Point(147, 151);
            this.mibText4.MaintenanceInputProperty = null;
            this.mibText4.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText4.MaxLength = 0;
            this.mibText4.Name = "mibText4";
            this.mibText4.Size = new System.Drawing.Size(258, 31);
            this.mibText4.TabIndex = 13;
            this.mibText4.TagText = "";
            // 
            // mibState4
            // 
            this.mibState4.BackColor = System.Drawing.SystemColors.Window;
            this.mibState4.InputText = "";
            this.mibState4.Location = new System.Drawing.Point(610, 151);
            this.mibState4.MaintenanceInputProperty = null;
            this.mibState4.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState4.MaxLength = 0;
            this.mibState4.Name = "mibState4";
            this.mibState4.Size = new System.Drawing.Size(258, 31);
            this.mibState4.TabIndex = 15;
            this.mibState4.TagText = "";
            // 
            // lblState4
            // 
            this.lblState4.AutoSize = true;
            this.lblState4.Location = new System.Drawing.Point(445, 157);
            this.lblState4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState4.Name = "lblState4";
            this.lblState4.Size = new System.Drawing.Size(155, 20);
            this.lblState4.TabIndex = 14;
            this.lblState4.Text = "Basic Option 4 State";
            // 
            // mibState5
            // 
            this.mibState5.BackColor = System.Drawing.SystemColors.Window;
            this.mibState5.InputText = "";
            this.mibState5.Location = new System.Drawing.Point(610, 191);
            this.mibState5.MaintenanceInputProperty = null;
            this.mibState5.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState5.MaxLength = 0;
            this.mibState5.Name = "mibState5";
            this.mibState5.Size = new System.Drawing.Size(258, 31);
            this.mibState5.TabIndex = 19;
            this.mibState5.TagText = "";
            // 
            // lblState5
            // 
            this.lblState5.AutoSize = true;
            this.lblState5.Location = new System.Drawing.Point(445, 197);
            this.lblState5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState5.Name = "lblState5";
            this.lblState5.Size = new System.Drawing.Size(155, 20);
            this.lblState5.TabIndex = 18;
            this.lblState5.Text = "Basic Option 5 State";
            // 
            // mibText5
            // 
            this.mibText5.BackColor = System.Drawing.SystemColors.Window;
            this.mibText5.InputText = "";
            this.mibText5.Location = new System.Drawing.Point(147, 191);
            this.mibText5.MaintenanceInputProperty = null;
            this.mibText5.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText5.MaxLength = 0;
            this.mibText5.Name = "mibText5";
            this.mibText5.Size = new System.Drawing.Size(258, 31);
            this.mibText5.TabIndex = 17;
            this.mibText5.TagText = "";
            // 
            // lblText5
            // 
            this.lblText5.AutoSize = true;
            this.lblText5.Location = new System.Drawing.Point(15, 197);
            this.lblText5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText5.Name = "lblText5";
            this.lblText5.Size = new System.Drawing.Size(112, 20);
            this.lblText5.TabIndex = 16;
            this.lblText5.Text = "Basic Option 5";
            // 
            // mibState6
            // 
            this.mibState6.BackColor = System.Drawing.SystemColors.Window;
            this.mibState6.InputText = "";
            this.mibState6.Location = new System.Drawing.Point(610, 231);
            this.mibState6.MaintenanceInputProperty = null;
            this.mibState6.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState6.MaxLength = 0;
            this.mibState6.Name = "mibState6";
            this.mibState6.Size = new System.Drawing.Size(258, 31);
            this.mibState6.TabIndex = 23;
            this.mibState6.TagText = "";
            // 
            // lblState6
            // 
            this.lblState6.AutoSize = true;
            this.lblState6.Location = new System.Drawing.Point(445, 237);
            this.lblState6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState6.Name = "lblState6";
            this.lblState6.Size = new System.Drawing.Size(155, 20);
            this.lblState6.TabIndex = 22;
            this.lblState6.Text = "Basic Option 6 State";
            // 
            // mibText6
            // 
            this.mibText6.BackColor = System.Drawing.SystemColors.Window;
            this.mibText6.InputText = "";
            this.mibText6.Location = new System.Drawing.Point(147, 231);
            this.mibText6.MaintenanceInputProperty = null;
            this.mibText6.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText6.MaxLength = 0;
            this.mibText6.Name = "mibText6";
            this.mibText6.Size = new System.Drawing.Size(258, 31);
            this.mibText6.TabIndex = 21;
            this.mibText6.TagText = "";
            // 
            // lblText6
            // 
            this.lblText6.AutoSize = true;
            this.lblText6.Location = new System.Drawing.Point(15, 237);
            this.lblText6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText6.Name = "lblText6";
            this.lblText6.Size = new System.Drawing.Size(112, 20);
            this.lblText6.TabIndex = 20;
            this.lblText6.Text = "Basic Option 6";
            // 
            // mibState7
            // 
            this.mibState7.BackColor = System.Drawing.SystemColors.Window;
            this.mibState7.InputText = "";
            this.mibState7.Location = new System.Drawing.Point(610, 271);
            this.mibState7.MaintenanceInputProperty = null;
            this.mibState7.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState7.MaxLength = 0;
            this.mibState7.Name = "mibState7";
            this.mibState7.Size = new System.Drawing.Size(258, 31);
            this.mibState7.TabIndex = 27;
            this.mibState7.TagText = "";
            // 
            // lblState7
            // 
            this.lblState7.AutoSize = true;
            this.lblState7.Location = new System.Drawing.Point(445, 277);
            this.lblState7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState7.Name = "lblState7";
            this.lblState7.Size = new System.Drawing.Size(155, 20);
            this.lblState7.TabIndex = 26;
            this.lblState7.Text = "Basic Option 7 State";
            // 
            // mibText7
            // 
            this.mibText7.BackColor = System.Drawing.SystemColors.Window;
            this.mibText7.InputText = "";
            this.mibText7.Location = new System.Drawing.Point(147, 271);
            this.mibText7.MaintenanceInputProperty = null;
            this.mibText7.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText7.MaxLength = 0;
            this.mibText7.Name = "mibText7";
            this.mibText7.Size = new System.Drawing.Size(258, 31);
            this.mibText7.TabIndex = 25;
            this.mibText7.TagText = "";
            // 
            // lblText7
            // 
            this.lblText7.AutoSize = true;
            this.lblText7.Location = new System.Drawing.Point(15, 277);
            this.lblText7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText7.Name = "lblText7";
            this.lblText7.Size = new System.Drawing.Size(112, 20);
            this.lblText7.TabIndex = 24;
            this.lblText7.Text = "Basic Option 7";
            // 
            // mibState8
            // 
            this.mibState8.BackColor = System.Drawing.SystemColors.Window;
            this.mibState8.InputText = "";
            this.mibState8.Location = new System.Drawing.Point(610, 311);
            this.mibState8.MaintenanceInputProperty = null;
            this.mibState8.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState8.MaxLength = 0;
            this.mibState8.Name = "mibState8";
            this.mibState8.Size = new System.Drawing.Size(258, 31);
            this.mibState8.TabIndex = 31;
            this.mibState8.TagText = "";
            // 
            // lblState8
            // 
            this.lblState8.AutoSize = true;
            this.lblState8.Location = new System.Drawing.Point(445, 317);
            this.lblState8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState8.Name = "lblState8";
            this.lblState8.Size = new System.Drawing.Size(155, 20);
            this.lblState8.TabIndex = 30;
            this.lblState8.Text = "Basic Option 8 State";
            // 
            // mibText8
            // 
            this.mibText8.BackColor = System.Drawing.SystemColors.Window;
            this.mibText8.InputText = "";
            this.mibText8.Location = new System.Drawing.Point(147, 311);
            this.mibText8.MaintenanceInputProperty = null;
            this.mibText8.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText8.MaxLength = 0;
            this.mibText8.Name = "mibText8";
            this.mibText8.Size = new System.Drawing.Size(258, 31);
            this.mibText8.TabIndex = 29;
            this.mibText8.TagText = "";
            // 
            // lblText8
            // 
            this.lblText8.AutoSize = true;
            this.lblText8.Location = new System.Drawing.Point(15, 317);
            this.lblText8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText8.Name = "lblText8";
            this.lblText8.Size = new System.Drawing.Size(112, 20);
            this.lblText8.TabIndex = 28;
            this.lblText8.Text = "Basic Option 8";
            // 
            // mibState9
            // 
            this.mibState9.BackColor = System.Drawing.SystemColors.Window;
            this.mibState9.InputText = "";
            this.mibState9.Location = new System.Drawing.Point(610, 351);
            this.mibState9.MaintenanceInputProperty = null;
            this.mibState9.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState9.MaxLength = 0;
            this.mibState9.Name = "mibState9";
            this.mibState9.Size = new System.Drawing.Size(258, 31);
            this.mibState9.TabIndex = 35;
            this.mibState9.TagText = "";
            // 
            // lblState9
            // 
            this.lblState9.AutoSize = true;
            this.lblState9.Location = new System.Drawing.Point(445, 357);
            this.lblState9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState9.Name = "lblState9";
            this.lblState9.Size = new System.Drawing.Size(155, 20);
            this.lblState9.TabIndex = 34;
            this.lblState9.Text = "Basic Option 9 State";
            // 
            // mibText9
            // 
            this.mibText9.BackColor = System.Drawing.SystemColors.Window;
            this.mibText9.InputText = "";
            this.mibText9.Location = new System.Drawing.Point(147, 351);
            this.mibText9.MaintenanceInputProperty = null;
            this.mibText9.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText9.MaxLength = 0;
            this.mibText9.Name = "mibText9";
            this.mibText9.Size = new System.Drawing.Size(258, 31);
            this.mibText9.TabIndex = 33;
            this.mibText9.TagText = "";
            // 
            // lblText9
            // 
            this.lblText9.AutoSize = true;
            this.lblText9.Location = new System.Drawing.Point(15, 357);
            this.lblText9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText9.Name = "lblText9";
            this.lblText9.Size = new System.Drawing.Size(112, 20);
            this.lblText9.TabIndex = 32;
            this.lblText9.Text = "Basic Option 9";
            // 
            // mibState10
            // 
            this.mibState10.BackColor = System.Drawing.SystemColors.Window;
            this.mibState10.InputText = "";
            this.mibState10.Location = new System.Drawing.Point(610, 391);
            this.mibState10.MaintenanceInputProperty = null;
            this.mibState10.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState10.MaxLength = 0;
            this.mibState10.Name = "mibState10";
            this.mibState10.Size = new System.Drawing.Size(258, 31);
            this.mibState10.TabIndex = 39;
            this.mibState10.TagText = "";
            // 
            // lblState10
            // 
            this.lblState10.AutoSize = true;
            this.lblState10.Location = new System.Drawing.Point(445, 397);
            this.lblState10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState10.Name = "lblState10";
            this.lblState10.Size = new System.Drawing.Size(164, 20);
            this.lblState10.TabIndex = 38;
            this.lblState10.Text = "Basic Option 10 State";
            // 
            // mibText10
            // 
            this.mibText10.BackColor = System.Drawing.SystemColors.Window;
            this.mibText10.InputText = "";
            this.mibText10.Location = new System.Drawing.Point(147, 391);
            this.mibText10.MaintenanceInputProperty = null;
            this.mibText10.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText10.MaxLength = 0;
            this.mibText10.Name = "mibText10";
            this.mibText10.Size = new System.Drawing.Size(258, 31);
            this.mibText10.TabIndex = 37;
            this.mibText10.TagText = "";
            // 
            // lblText10
            // 
            this.lblText10.AutoSize = true;
            this.lblText10.Location = new System.Drawing.Point(15, 397);
            this.lblText10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText10.Name = "lblText10";
            this.lblText10.Size = new System.Drawing.Size(121, 20);
            this.lblText10.TabIndex = 36;
            this.lblText10.Text = "Basic Option 10";
            // 
            // mibState11
            // 
            this.mibState11.BackColor = System.Drawing.SystemColors.Window;
            this.mibState11.InputText = "";
            this.mibState11.Location = new System.Drawing.Point(610, 431);
            this.mibState11.MaintenanceInputProperty = null;
            this.mibState11.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState11.MaxLength = 0;
            this.mibState11.Name = "mibState11";
            this.mibState11.Size = new System.Drawing.Size(258, 31);
            this.mibState11.TabIndex = 43;
            this.mibState11.TagText = "";
            // 
            // lblState11
            // 
            this.lblState11.AutoSize = true;
            this.lblState11.Location = new System.Drawing.Point(445, 437);
            this.lblState11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState11.Name = "lblState11";
            this.lblState11.Size = new System.Drawing.Size(164, 20);
            this.lblState11.TabIndex = 42;
            this.lblState11.Text = "Basic Option 11 State";
            // 
            // mibText11
            // 
            this.mibText11.BackColor = System.Drawing.SystemColors.Window;
            this.mibText11.InputText = "";
            this.mibText11.Location = new System.Drawing.Point(147, 431);
            this.mibText11.MaintenanceInputProperty = null;
            this.mibText11.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText11.MaxLength = 0;
            this.mibText11.Name = "mibText11";
            this.mibText11.Size = new System.Drawing.Size(258, 31);
            this.mibText11.TabIndex = 41;
            this.mibText11.TagText = "";
            // 
            // lblText11
            // 
            this.lblText11.AutoSize = true;
            this.lblText11.Location = new System.Drawing.Point(15, 437);
            this.lblText11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText11.Name = "lblText11";
            this.lblText11.Size = new System.Drawing.Size(121, 20);
            this.lblText11.TabIndex = 40;
            this.lblText11.Text = "Basic Option 11";
            // 
            // mibState12
            // 
            this.mibState12.BackColor = System.Drawing.SystemColors.Window;
            this.mibState12.InputText = "";
            this.mibState12.Location = new System.Drawing.Point(610, 471);
            this.mibState12.MaintenanceInputProperty = null;
            this.mibState12.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState12.MaxLength = 0;
            this.mibState12.Name = "mibState12";
            this.mibState12.Size = new System.Drawing.Size(258, 31);
            this.mibState12.TabIndex = 47;
            this.mibState12.TagText = "";
            // 
            // lblState12
            // 
            this.lblState12.AutoSize = true;
            this.lblState12.Location = new System.Drawing.Point(445, 477);
            this.lblState12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState12.Name = "lblState12";
            this.lblState12.Size = new System.Drawing.Size(164, 20);
            this.lblState12.TabIndex = 46;
            this.lblState12.Text = "Basic Option 12 State";
            // 
            // mibText12
            // 
            this.mibText12.BackColor = System.Drawing.SystemColors.Window;
            this.mibText12.InputText = "";
            this.mibText12.Location = new System.Drawing.Point(147, 471);
            this.mibText12.MaintenanceInputProperty = null;
            this.mibText12.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText12.MaxLength = 0;
            this.mibText12.Name = "mibText12";
            this.mibText12.Size = new System.Drawing.Size(258, 31);
            this.mibText12.TabIndex = 45;
            this.mibText12.TagText = "";
            // 
            // lblText12
            // 
            this.lblText12.AutoSize = true;
            this.lblText12.Location = new System.Drawing.Point(15, 477);
            this.lblText12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText12.Name = "lblText12";
            this.lblText12.Size = new System.Drawing.Size(121, 20);
            this.lblText12.TabIndex = 44;
            this.lblText12.Text = "Basic Option 12";
            // 
            // mibState13
            // 
            this.mibState13.BackColor = System.Drawing.SystemColors.Window;
            this.mibState13.InputText = "";
            this.mibState13.Location = new System.Drawing.Point(610, 511);
            this.mibState13.MaintenanceInputProperty = null;
            this.mibState13.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState13.MaxLength = 0;
            this.mibState13.Name = "mibState13";
            this.mibState13.Size = new System.Drawing.Size(258, 31);
            this.mibState13.TabIndex = 51;
            this.mibState13.TagText = "";
            // 
            // lblState13
            // 
            this.lblState13.AutoSize = true;
            this.lblState13.Location = new System.Drawing.Point(445, 517);
            this.lblState13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState13.Name = "lblState13";
            this.lblState13.Size = new System.Drawing.Size(164, 20);
            this.lblState13.TabIndex = 50;
            this.lblState13.Text = "Basic Option 13 State";
            // 
            // mibText13
            // 
            this.mibText13.BackColor = System.Drawing.SystemColors.Window;
            this.mibText13.InputText = "";
            this.mibText13.Location = new System.Drawing.Point(147, 511);
            this.mibText13.MaintenanceInputProperty = null;
            this.mibText13.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText13.MaxLength = 0;
            this.mibText13.Name = "mibText13";
            this.mibText13.Size = new System.Drawing.Size(258, 31);
            this.mibText13.TabIndex = 49;
            this.mibText13.TagText = "";
            // 
            // lblText13
            // 
            this.lblText13.AutoSize = true;
            this.lblText13.Location = new System.Drawing.Point(15, 517);
            this.lblText13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText13.Name = "lblText13";
            this.lblText13.Size = new System.Drawing.Size(121, 20);
            this.lblText13.TabIndex = 48;
            this.lblText13.Text = "Basic Option 13";
            // 
            // mibState14
            // 
            this.mibState14.BackColor = System.Drawing.SystemColors.Window;
            this.mibState14.InputText = "";
            this.mibState14.Location = new System.Drawing.Point(610, 551);
            this.mibState14.MaintenanceInputProperty = null;
            this.mibState14.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState14.MaxLength = 0;
            this.mibState14.Name = "mibState14";
            this.mibState14.Size = new System.Drawing.Size(258, 31);
            this.mibState14.TabIndex = 55;
            this.mibState14.TagText = "";
            // 
            // lblState14
            // 
            this.lblState14.AutoSize = true;
            this.lblState14.Location = new System.Drawing.Point(445, 557);
            this.lblState14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState14.Name = "lblState14";
            this.lblState14.Size = new System.Drawing.Size(164, 20);
            this.lblState14.TabIndex = 54;
            this.lblState14.Text = "Basic Option 14 State";
            // 
            // mibText14
            // 
            this.mibText14.BackColor = System.Drawing.SystemColors.Window;
            this.mibText14.InputText = "";
            this.mibText14.Location = new System.Drawing.Point(147, 551);
            this.mibText14.MaintenanceInputProperty = null;
            this.mibText14.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText14.MaxLength = 0;
            this.mibText14.Name = "mibText14";
            this.mibText14.Size = new System.Drawing.Size(258, 31);
            this.mibText14.TabIndex = 53;
            this.mibText14.TagText = "";
            // 
            // lblText14
            // 
            this.lblText14.AutoSize = true;
            this.lblText14.Location = new System.Drawing.Point(15, 557);
            this.lblText14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText14.Name = "lblText14";
            this.lblText14.Size = new System.Drawing.Size(121, 20);
            this.lblText14.TabIndex = 52;
            this.lblText14.Text = "Basic Option 14";
            // 
            // mibState15
            // 
            this.mibState15.BackColor = System.Drawing.SystemColors.Window;
            this.mibState15.InputText = "";
            this.mibState15.Location = new System.Drawing.Point(610, 591);
            this.mibState15.MaintenanceInputProperty = null;
            this.mibState15.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState15.MaxLength = 0;
            this.mibState15.Name = "mibState15";
            this.mibState15.Size = new System.Drawing.Size(258, 31);
            this.mibState15.TabIndex = 59;
            this.mibState15.TagText = "";
            // 
            // lblState15
            // 
            this.lblState15.AutoSize = true;
            this.lblState15.Location = new System.Drawing.Point(445, 597);
            this.lblState15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState15.Name = "lblState15";
            this.lblState15.Size = new System.Drawing.Size(164, 20);
            this.lblState15.TabIndex = 58;
            this.lblState15.Text = "Basic Option 15 State";
            // 
            // mibText15
            // 
            this.mibText15.BackColor = System.Drawing.SystemColors.Window;
            this.mibText15.InputText = "";
            this.mibText15.Location = new System.Drawing.Point(147, 591);
            this.mibText15.MaintenanceInputProperty = null;
            this.mibText15.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText15.MaxLength = 0;
            this.mibText15.Name = "mibText15";
            this.mibText15.Size = new System.Drawing.Size(258, 31);
            this.mibText15.TabIndex = 57;
            this.mibText15.TagText = "";
            // 
            // lblText15
            // 
            this.lblText15.AutoSize = true;
            this.lblText15.Location = new System.Drawing.Point(15, 597);
            this.lblText15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText15.Name = "lblText15";
            this.lblText15.Size = new System.Drawing.Size(121, 20);
            this.lblText15.TabIndex = 56;
            this.lblText15.Text = "Basic Option 15";
            // 
            // mibState16
            // 
            this.mibState16.BackColor = System.Drawing.SystemColors.Window;
            this.mibState16.InputText = "";
            this.mibState16.Location = new System.Drawing.Point(610, 631);
            this.mibState16.MaintenanceInputProperty = null;
            this.mibState16.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState16.MaxLength = 0;
            this.mibState16.Name = "mibState16";
            this.mibState16.Size = new System.Drawing.Size(258, 31);
            this.mibState16.TabIndex = 63;
            this.mibState16.TagText = "";
            // 
            // lblState16
            // 
            this.lblState16.AutoSize = true;
            this.lblState16.Location = new System.Drawing.Point(445, 637);
            this.lblState16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState16.Name = "lblState16";
            this.lblState16.Size = new System.Drawing.Size(164, 20);
            this.lblState16.TabIndex = 62;
            this.lblState16.Text = "Basic Option 16 State";
            // 
            // mibText16
            // 
            this.mibText16.BackColor = System.Drawing.SystemColors.Window;
            this.mibText16.InputText = "";
            this.mibText16.Location = new System.Drawing.Point(147, 631);
            this.mibText16.MaintenanceInputProperty = null;
            this.mibText16.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText16.MaxLength = 0;
            this.mibText16.Name = "mibText16";
            this.mibText16.Size = new System.Drawing.Size(258, 31);
            this.mibText16.TabIndex = 61;
            this.mibText16.TagText = "";
            // 
            // lblText16
            // 
            this.lblText16.AutoSize = true;
            this.lblText16.Location = new System.Drawing.Point(15, 637);
            this.lblText16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText16.Name = "lblText16";
            this.lblText16.Size = new System.Drawing.Size(121, 20);
            this.lblText16.TabIndex = 60;
            this.lblText16.Text = "Basic Option 16";
            // 
            // mibState17
            // 
            this.mibState17.BackColor = System.Drawing.SystemColors.Window;
            this.mibState17.InputText = "";
            this.mibState17.Location = new System.Drawing.Point(610, 671);
            this.mibState17.MaintenanceInputProperty = null;
            this.mibState17.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState17.MaxLength = 0;
            this.mibState17.Name = "mibState17";
            this.mibState17.Size = new System.Drawing.Size(258, 31);
            this.mibState17.TabIndex = 67;
            this.mibState17.TagText = "";
            // 
            // lblState17
            // 
            this.lblState17.AutoSize = true;
            this.lblState17.Location = new System.Drawing.Point(445, 677);
            this.lblState17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState17.Name = "lblState17";
            this.lblState17.Size = new System.Drawing.Size(164, 20);
            this.lblState17.TabIndex = 66;
            this.lblState17.Text = "Basic Option 17 State";
            // 
            // mibText17
            // 
            this.mibText17.BackColor = System.Drawing.SystemColors.Window;
            this.mibText17.InputText = "";
            this.mibText17.Location = new System.Drawing.Point(147, 671);
            this.mibText17.MaintenanceInputProperty = null;
            this.mibText17.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText17.MaxLength = 0;
            this.mibText17.Name = "mibText17";
            this.mibText17.Size = new System.Drawing.Size(258, 31);
            this.mibText17.TabIndex = 65;
            this.mibText17.TagText = "";
            // 
            // lblText17
            // 
            this.lblText17.AutoSize = true;
            this.lblText17.Location = new System.Drawing.Point(15, 677);
            this.lblText17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText17.Name = "lblText17";
            this.lblText17.Size = new System.Drawing.Size(121, 20);
            this.lblText17.TabIndex = 64;
            this.lblText17.Text = "Basic Option 17";
            // 
            // mibState18
            // 
            this.mibState18.BackColor = System.Drawing.SystemColors.Window;
            this.mibState18.InputText = "";
            this.mibState18.Location = new System.Drawing.Point(610, 711);
            this.mibState18.MaintenanceInputProperty = null;
            this.mibState18.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState18.MaxLength = 0;
            this.mibState18.Name = "mibState18";
            this.mibState18.Size = new System.Drawing.Size(258, 31);
            this.mibState18.TabIndex = 71;
            this.mibState18.TagText = "";
            // 
            // lblState18
            // 
            this.lblState18.AutoSize = true;
            this.lblState18.Location = new System.Drawing.Point(445, 717);
            this.lblState18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState18.Name = "lblState18";
            this.lblState18.Size = new System.Drawing.Size(164, 20);
            this.lblState18.TabIndex = 70;
            this.lblState18.Text = "Basic Option 18 State";
            // 
            // mibText18
            // 
            this.mibText18.BackColor = System.Drawing.SystemColors.Window;
            this.mibText18.InputText = "";
            this.mibText18.Location = new System.Drawing.Point(147, 711);
            this.mibText18.MaintenanceInputProperty = null;
            this.mibText18.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText18.MaxLength = 0;
            this.mibText18.Name = "mibText18";
            this.mibText18.Size = new System.Drawing.Size(258, 31);
            this.mibText18.TabIndex = 69;
            this.mibText18.TagText = "";
            // 
            // lblText18
            // 
            this.lblText18.AutoSize = true;
            this.lblText18.Location = new System.Drawing.Point(15, 717);
            this.lblText18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText18.Name = "lblText18";
            this.lblText18.Size = new System.Drawing.Size(121, 20);
            this.lblText18.TabIndex = 68;
            this.lblText18.Text = "Basic Option 18";
            // 
            // mibState19
            // 
            this.mibState19.BackColor = System.Drawing.SystemColors.Window;
            this.mibState19.InputText = "";
            this.mibState19.Location = new System.Drawing.Point(610, 751);
            this.mibState19.MaintenanceInputProperty = null;
            this.mibState19.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibState19.MaxLength = 0;
            this.mibState19.Name = "mibState19";
            this.mibState19.Size = new System.Drawing.Size(258, 31);
            this.mibState19.TabIndex = 75;
            this.mibState19.TagText = "";
            // 
            // lblState19
            // 
            this.lblState19.AutoSize = true;
            this.lblState19.Location = new System.Drawing.Point(445, 757);
            this.lblState19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblState19.Name = "lblState19";
            this.lblState19.Size = new System.Drawing.Size(164, 20);
            this.lblState19.TabIndex = 74;
            this.lblState19.Text = "Basic Option 19 State";
            // 
            // mibText19
            // 
            this.mibText19.BackColor = System.Drawing.SystemColors.Window;
            this.mibText19.InputText = "";
            this.mibText19.Location = new System.Drawing.Point(147, 751);
            this.mibText19.MaintenanceInputProperty = null;
            this.mibText19.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibText19.MaxLength = 0;
            this.mibText19.Name = "mibText19";
            this.mibText19.Size = new System.Drawing.Size(258, 31);
            this.mibText19.TabIndex = 73;
            this.mibText19.TagText = "";
            // 
            // lblText19
            // 
            this.lblText19.AutoSize = true;
            this.lblText19.Location = new System.Drawing.Point(15, 757);
            this.lblText19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblText19.Name = "lblText19";
            this.lblText19.Size = new System.Drawing.Size(121, 20);
            this.lblText19.TabIndex = 72;
            this.lblText19.Text = "Basic Option 19";
            // 
            // InstitutionBasicOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibState19);
            this.Controls.Add(this.lblState19);
            this.Controls.Add(this.mibText19);
            this.Controls.Add(this.lblText19);
            this.Controls.Add(this.mibState18);
            this.Controls.Add(this.lblState18);
            this.Controls.Add(this.mibText18);
            this.Controls.Add(this.lblText18);
            this.Controls.Add(this.mibState17);
            this.Controls.Add(this.lblState17);
            this.Controls.Add(this.mibText17);
            this.Controls.Add(this.lblText17);
            this.Controls.Add(this.mibState16);
            this.Controls.Add(this.lblState16);
            this.Controls.Add(this.mibText16);
            this.Controls.Add(this.lblText16);
            this.Controls.Add(this.mibState15);
            this.Controls.Add(this.lblState15);
            this.Controls.Add(this.mibText15);
            this.Controls.Add(this.lblText15);
            this.Controls.Add(this.mibState14);
            this.Controls.Add(this.lblState14);
            this.Controls.Add(this.mibText14);
            this.Controls.Add(this.lblText14);
            this.Controls.Add(this.mibState13);
            this.Controls.Add(this.lblState13);
            this.Controls.Add(this.mibText13);
            this.Controls.Add(this.lblText13);
            this.Controls.Add(this.mibState12);
            this.Controls.Add(this.lblState12);
            this.Controls.Add(this.mibText12);
            this.Controls.Add(this.lblText12);
            this.Controls.Add(this.mibState11);
            this.Controls.Add(this.lblState11);
            this.Controls.Add(this.mibText11);
            this.Controls.Add(this.lblText11);
            this.Controls.Add(this.mibState10);
            this.Controls.Add(this.lblState10);
            this.Controls.Add(this.mibText10);
            this.Controls.Add(this.lblText10);
            this.Controls.Add(this.mibState9);
            this.Controls.Add(this.lblState9);
            this.Controls.Add(this.mibText9);
            this.Controls.Add(this.lblText9);
            this.Controls.Add(this.mibState8);
            this.Controls.Add(this.lblState8);
            this.Controls.Add(this.mibText8);
            this.Controls.Add(this.lblText8);
            this.Controls.Add(this.mibState7);
            this.Controls.Add(this.lblState7);
            this.Controls.Add(this.mibText7);
            this.Controls.Add(this.lblText7);
            this.Controls.Add(this.mibState6);
            this.Controls.Add(this.lblState6);
            this.Controls.Add(this.mibText6);
            this.Controls.Add(this.lblText6);
            this.Controls.Add(this.mibState5);
            this.Controls.Add(this.lblState5);
            this.Controls.Add(this.mibText5);
            this.Controls.Add(this.lblText5);
            this.Controls.Add(this.mibState4);
            this.Controls.Add(this.lblState4);
            this.Controls.Add(this.mibText4);
            this.Controls.Add(this.lblText4);
            this.Controls.Add(this.mibState3);
            this.Controls.Add(this.mibText3);
            this.Controls.Add(this.mibState2);
            this.Controls.Add(this.mibText2);
            this.Controls.Add(this.mibState1);
            this.Controls.Add(this.mibText1);
            this.Controls.Add(this.lblStat3);
            this.Controls.Add(this.lblText3);
            this.Controls.Add(this.lblState2);
            this.Controls.Add(this.lblText2);
            this.Controls.Add(this.lblState1);
            this.Controls.Add(this.lblText1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "InstitutionBasicOptions";
            this.Size = new System.Drawing.Size(951, 797);
            this.Tag = "15";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
