/*
 * Edits one lookup record: a code, its descriptions, a note, valid-from and valid-to dates, and a
 * set of CCI, attribute, SPR and SNOMED fields. The record's fields appear as input boxes in a
 * scrolling left panel, with a MaintenanceInterchange panel on the right. The host drives the
 * control through ExecuteAction. Fill copies the shared MaintenanceElements record into the boxes,
 * New and Edit unlock them, Keep writes them back into that same record, and Cancel reloads from
 * it. Any box change, or any interchange list change, sets IsUpdated, and Fill clears it again.
 * The constructor must finish assigning the elements and building the boxes before any action
 * runs.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.UI;

using LORLANIX.Common;
using LORLANIX.BatchInterchange;
using LORLANIX.Utility;
using LORLANIX.Tools;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs {
    /// <summary>
    /// A work-area user control that binds each input box to one element of MaintenanceElements.
    /// The three core code and description boxes get extra behaviour on change. Every other box
    /// only marks the record as updated.
    /// </summary>
    public class MaintLookUpFHAORProcedureMapping : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType {
        /// <summary>
        /// Designer container that owns the two image lists; Dispose releases it together with
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ImageList imglStatus;
        private System.Windows.Forms.ImageList imglTrigger;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Right-hand panel, docked to fill. Fill and Keep on a new record build it from
        /// MaintenanceElements, and Keep always stores it and disables it. New and Edit re-enable
        /// it, and any change to its lists sets IsUpdated.
        /// </summary>
        private MaintenanceInterchange maintenanceInterchange1;
        private System.Windows.Forms.Label lblUserDisplayCode;
        private System.Windows.Forms.Label lblValidationCode;
        private System.Windows.Forms.Label lblDefaultDescription;
        private System.Windows.Forms.Label lblUserDescription;
        private System.Windows.Forms.Label lblLookUpNote;
        private System.Windows.Forms.Label lblValidFrom;
        private System.Windows.Forms.Label lblValidTo;
        private System.Windows.Forms.Panel panel1;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidationCode;
        private MaintenanceInputBox mibUserDisplayCode;
        private MaintenanceInputBox mibAttribute1;
        private System.Windows.Forms.Label lblAttribute1;
        private MaintenanceInputBox mibAttributeStatus;
        private System.Windows.Forms.Label lblAttributeStatus;
        private MaintenanceInputBox mibVerified;
        private System.Windows.Forms.Label lblVerified;
        private MaintenanceInputBox mibAttribute2;
        private System.Windows.Forms.Label lblAttribute2;
        private MaintenanceInputBox mibCCIQualifier;
        private System.Windows.Forms.Label lblCCIQualifier;
        private MaintenanceInputBox mibCCIIntervention;
        private System.Windows.Forms.Label lblCCIIntervention;
        private MaintenanceInputBox mibCCIGroup;
        private System.Windows.Forms.Label lblCCIGroup;
        private MaintenanceInputBox mibCCISection;
        private System.Windows.Forms.Label lblCCISection;
        private MaintenanceInputBox mibCCI;
        private System.Windows.Forms.Label lblCCI;
        private MaintenanceInputBox mibAttributeExtent;
        private System.Windows.Forms.Label lblAttributeExtent;
        private MaintenanceInputBox mibAttributeLocation;
        private System.Windows.Forms.Label lblAttributeLocation;
        private MaintenanceInputBox mibSNOMEDDescID;
        private System.Windows.Forms.Label lblSNOMEDDescID;
        private MaintenanceInputBox mibSNOMEDConceptID;
        private System.Windows.Forms.Label lblSNOMEDConceptID;
        private MaintenanceInputBox mibSPRProcName;
        private System.Windows.Forms.Label lblSPRProcName;
        private MaintenanceInputBox mibSPRProcCode;
        private System.Windows.Forms.Label lblSPRProcCode;
        private MaintenanceInputBox mibCCICode;
        private System.Windows.Forms.Label lblCCICode;
        private MaintenanceInputBox mibCCIDesc;
        private System.Windows.Forms.Label lblCCIDesc;
        /// <summary>
        /// Button that opens the profile links for the current record; its Click is wired in the
        /// constructor.
        /// </summary>
        private Xceed.Editors.WinButton wbtnProfileLinks;

        /// <summary>
        /// The order matters here. The controls must exist before MaintenanceElements is stored,
        /// and Build reads CoreController from MaintenanceElements. So assigning the elements after
        /// Build, or building before InitializeComponent, would fail.
        /// </summary>
        public MaintLookUpFHAORProcedureMapping( IMaintenanceElements maintenanceElements ) {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            Build();

            // The type-attribute collection is handed to cFetchLookUpLayout here. Fill, Keep and
            // Print later read column and table names from that same collection by key.
            cFetchLookUpLayout.Execute( 1025L, MaintenanceElements.MaintenanceWorkAreaTypeAttributes );

            // All 24 input boxes forward their focus to the same handler, so the base class is
            // told which field is active.
            mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
            mibCCICode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAttribute1.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCCISection.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCCIGroup.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCCIIntervention.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCCIQualifier.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAttribute2.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCCIDesc.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibVerified.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAttributeStatus.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAttributeLocation.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAttributeExtent.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCCI.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSPRProcCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSPRProcName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSNOMEDConceptID.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSNOMEDDescID.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Three boxes have their own change handlers, for auto-copy and upper-casing. The
            // remaining 21 share the handler that only sets IsUpdated.
            mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( mibUserDisplayCode_MaintenanceInputValueChanged );
            mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( mibValidationCode_MaintenanceInputValueChanged );
            mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( mibUserDescription_MaintenanceInputValueChanged );
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
            mibCCICode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibAttribute1.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCCISection.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCCIGroup.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCCIIntervention.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCCIQualifier.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibAttribute2.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCCIDesc.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibVerified.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibAttributeStatus.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibAttributeLocation.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibAttributeExtent.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCCI.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSPRProcCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSPRProcName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSNOMEDConceptID.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSNOMEDDescID.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

            maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent( maintenanceInterchange1_MaintenanceMultipleListChanged );

            wbtnProfileLinks.Click += new System.EventHandler(this.wbtnProfileLinks_Click);
        }

        /// <summary>
        /// Holds the record being edited; set once in the constructor and read and written by every
        /// action.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Hides the progress bar and message view, keeps the status bar, and gives each box its
        /// data type through cMaintenanceInputProperty.
        /// </summary>
        private void Build() {
            this.VisibleProgressBar = false;
            this.VisibleMessageView = false;
            this.VisibleStatusBar = true;

            // The five string boxes built with a bare type get a MaxLength here (50, 50, 255, 255,
            // 255). This replaces the 0 set in the designer. The two date boxes get no MaxLength.
            mibUserDisplayCode.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibUserDisplayCode.MaxLength = 50;
            mibValidationCode.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibValidationCode.MaxLength = 50;
            mibUserDescription.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibUserDescription.MaxLength = 255;
            mibDefaultDescription.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibDefaultDescription.MaxLength = 255;
            mibLookUpNote.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.String ) );
            mibLookUpNote.MaxLength = 255;
            mibValidFrom.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );
            mibValidTo.Build( MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty( eMaintenanceInputDataType.Date ) );
            // The remaining boxes are built with a combo display mode and a per-box number, for
            // example 1 for the CCI section box and 1000 for the CCI description box, and their
            // MaxLength is not set.
            mibCCICode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 20, "", ""));
            mibAttribute1.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 10, "", ""));
            mibCCISection.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 1, "", ""));
            mibCCIGroup.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 10, "", ""));
            mibCCIIntervention.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 10, "", ""));
            mibCCIQualifier.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 10, "", ""));
            mibAttribute2.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 10, "", ""));
            mibCCIDesc.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 1000, "", ""));
            mibVerified.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 10, "", ""));
            mibAttributeStatus.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 10, "", ""));
            mibAttributeLocation.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 10, "", ""));
            mibAttributeExtent.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 10, "", ""));
            // This is the only LookSystem box. It is bound to ICD_Interventions10 with a SQL
            // condition that the current date falls between ValidFrom and ValidTo.
            mibCCI.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.LookSystem, eMaintenanceComboDisplay.UserCodeDescription, 50, "ICD_Interventions10", "", " (getdate() between ValidFrom and ValidTo) "));
            mibSPRProcCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 10, "", ""));
            mibSPRProcName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 250, "", ""));
            mibSNOMEDConceptID.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
            mibSNOMEDDescID.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 250, "", ""));
        }

        /// <summary>
        /// Rebuilds the interchange panel from the current MaintenanceElements; called by Fill
        /// after the boxes are loaded.
        /// </summary>
        private void FillInterfaceValue() {
            maintenanceInterchange1.Build( MaintenanceElements );
        }

        /// <summary>
        /// Stores the interchange panel's state, then disables it, so it stays read-only until New
        /// or Edit enable it again.
        /// </summary>
        private void KeepInterfaceValue() {
            maintenanceInterchange1.Keep();
            maintenanceInterchange1.EnableControl( false );
        }

        /// <summary>
        /// Keeps the current box values into the record and then reports success unconditionally,
        /// since Keep itself always returns true.
        /// </summary>
        private bool Release() {
            Keep();
            return true;       
        }

        /// <summary>
        /// Clears every Xceed control first, so no value from a previous record survives in a box
        /// whose element is empty.
        /// </summary>
        private void Fill() {
            cClearXceedControls.Execute( this.Controls );

            // The seven core boxes look up their element name indirectly. For example, the
            // "UserCodeColumn" type attribute holds the element name whose value fills the user
            // display code box. Keep uses the same keys, so both methods must change together.
            mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
            mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
            mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
            mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
            mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
            mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
            mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            // The remaining boxes use fixed element names. Two of them differ from the box name:
            // mibCCIDesc maps to "CCIDescription" and mibSPRProcName maps to "SPRProcDescription".
            // Keep mirrors this exact mapping.
            mibCCICode.InputText = MaintenanceElements["CCICode"];
            mibAttribute1.InputText = MaintenanceElements["Attribute1"];
            mibCCISection.InputText = MaintenanceElements["CCISection"];
            mibCCIGroup.InputText = MaintenanceElements["CCIGroup"];
            mibCCIIntervention.InputText = MaintenanceElements["CCIIntervention"];
            mibCCIQualifier.InputText = MaintenanceElements["CCIQualifier"];
            mibAttribute2.InputText = MaintenanceElements["Attribute2"];
            mibCCIDesc.InputText = MaintenanceElements["CCIDescription"];
            mibVerified.InputText = MaintenanceElements["Verified"];
            mibAttributeStatus.InputText = MaintenanceElements["AttributeStatus"];
            mibAttributeLocation.InputText = MaintenanceElements["AttributeLocation"];
            mibAttributeExtent.InputText = MaintenanceElements["AttributeExtent"];
            mibCCI.InputText = MaintenanceElements["CCI"];
            mibSPRProcCode.InputText = MaintenanceElements["SPRProcCode"];
            mibSPRProcName.InputText = MaintenanceElements["SPRProcDescription"];
            // The two SNOMED boxes and their labels are hidden in the designer layout, yet they
            // are still loaded here and written back in Keep.
            mibSNOMEDConceptID.InputText = MaintenanceElements["SNOMEDConceptID"];
            mibSNOMEDDescID.InputText = MaintenanceElements["SNOMEDDescID"];
            
            FillInterfaceValue();

            // Controls are enabled only when the record state is Edit or New; any other state
            // leaves the loaded values read-only.
            cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            // Validation Rules.
            if (MaintenanceElements.RecordState != eMaintRecordState.New && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder) {
                // For example, a non-coder user opening an existing record in Edit state gets
                // every box enabled except these two. New records skip this check.
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }

            // Reset last, after every box and the interchange are loaded, so change events raised
            // while loading do not leave the record marked as modified.
            IsUpdated = false;
        }

        /// <summary>
        /// Clears the boxes and the interchange and enables everything. It does not touch
        /// MaintenanceElements, so the record only receives values when Keep runs.
        /// </summary>
        private void New() {
            cClearXceedControls.Execute( this.Controls );
            maintenanceInterchange1.Clear();
            maintenanceInterchange1.EnableControl( true );
            cSetXceedControlsRecordState.Execute( this.Controls, true );
        }

        /// <summary>
        /// Unlike New, the boxes are not cleared, so the loaded values stay editable. The
        /// interchange gets both its control and its value enabled.
        /// </summary>
        private void Edit() {
            maintenanceInterchange1.EnableControl( true);
            maintenanceInterchange1.EnableValue( true );
            cSetXceedControlsRecordState.Execute( this.Controls, true );

            // Validation Rules.
            if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder) {
                // Applies to every record here, whatever its state, whenever the user is not a
                // coder.
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
            }
        }

        /// <summary>
        /// The only path that moves box values into MaintenanceElements. Edits that are not kept
        /// are lost on Cancel or on the next Fill.
        /// </summary>
        private bool Keep() {
            // Update the MaintenanceElements recordset with info from the user interface.
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
            // Fixed-name elements are written with the same names Fill reads. A mismatch would
            // load a field from one element and save it to another.
            MaintenanceElements["CCICode"] = mibCCICode.InputText;
            MaintenanceElements["Attribute1"] = mibAttribute1.InputText;
            MaintenanceElements["CCISection"] = mibCCISection.InputText;
            MaintenanceElements["CCIGroup"] = mibCCIGroup.InputText;
            MaintenanceElements["CCIIntervention"] = mibCCIIntervention.InputText;
            MaintenanceElements["CCIQualifier"] = mibCCIQualifier.InputText;
            MaintenanceElements["Attribute2"] = mibAttribute2.InputText;
            MaintenanceElements["CCIDescription"] = mibCCIDesc.InputText;
            MaintenanceElements["Verified"] = mibVerified.InputText;
            MaintenanceElements["AttributeStatus"] = mibAttributeStatus.InputText;
            MaintenanceElements["AttributeLocation"] = mibAttributeLocation.InputText;
            MaintenanceElements["AttributeExtent"] = mibAttributeExtent.InputText;
            MaintenanceElements["CCI"] = mibCCI.InputText;
            MaintenanceElements["SPRProcCode"] = mibSPRProcCode.InputText;
            MaintenanceElements["SPRProcDescription"] = mibSPRProcName.InputText;
            MaintenanceElements["SNOMEDConceptID"] = mibSNOMEDConceptID.InputText;
            MaintenanceElements["SNOMEDDescID"] = mibSNOMEDDescID.InputText;
            // Stores the interchange and disables it before the new-record step. That step may
            // rebuild the interchange from the just-written elements.
            KeepInterfaceValue();

            // Only for new records: cDefaultInterfaceValue gets the elements and the user display
            // code. If it returns true, the interchange is rebuilt so it reflects the updated
            // elements.
            if (MaintenanceElements.RecordState == eMaintRecordState.New) {
                if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText )) {
                    maintenanceInterchange1.Build( MaintenanceElements );
                }
            }

            return true;
        }

        /// <summary>
        /// Discards unsaved box edits by reloading from MaintenanceElements, which Keep has not
        /// updated since the last load. This also resets IsUpdated.
        /// </summary>
        private void Cancel() {
            this.Fill();
        }

        /// <summary>
        /// Release and Keep return their own results, and Verify returns true. Fill, New, Edit,
        /// Cancel, Print and any unlisted action fall through and return false.
        /// </summary>
        public override bool ExecuteAction( eMaintenanceAction maintenanceAction ) {
            switch( maintenanceAction ) {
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
                    // Opens report selection for this record, passing the record ID, the
                    // "LookUpTableName" type attribute and the literal "LookUp".
                    cLaunchReportSelect.Execute( MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null );
                    break;

                case eMaintenanceAction.Verify:
                    // Verification performs no checks here and always reports success.
                    return true;
            }

            return false;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m) {
            if ( m.Msg == 0x100 ) { //0x100 is WM_KEYDOWN 
                if ( (int)m.WParam == 13 ) { //wParam is the virtual key code 
                    // Virtual key 13 is Enter: it moves focus to the next control as Tab would.
                    // The message still goes on to the base method below, so Enter is not consumed
                    // here.
                    ProcessTabKey(true); 
                } 
            }
            return base.ProcessKeyPreview(ref m); 
        }

        #region Event handlers ..
        /// <summary>
        /// Any change in the interchange lists marks the record as modified, the same as a box
        /// edit.
        /// </summary>
        private void maintenanceInterchange1_MaintenanceMultipleListChanged() {
            IsUpdated = true;
        }

        // MaintenanceInputBoxes..
        private void MaintenanceInputFocus_EventHandler( MaintenanceInputBox maintenanceInputBox ) {
            // Hands the focused box to the inherited OnMaintenanceFieldFocus so the base work area
            // can react to the active field.
            OnMaintenanceFieldFocus( maintenanceInputBox );
        }

        private void MaintenanceInputValueChanged_EventHandler( string value ) {
            IsUpdated = true;
        }

        private void mibRegionLink_MaintenanceInputValueChanged( string value ) {
            IsUpdated = true;
        }

        private void mibUserDisplayCode_MaintenanceInputValueChanged( string value ) {
            // The user display code box marks the record as modified and may also fill the
            // validation code box.
            IsUpdated = true;

            // Auto match Validation Code to User Display Code when no ValidationCode is loaded
            if (MaintenanceElements["ValidateCode"].Length == 0) {
                mibValidationCode.InputText = mibUserDisplayCode.InputText;
            }
        }

        private void mibValidationCode_MaintenanceInputValueChanged( string value ) {
            IsUpdated = true;

            // Auto Capitalize Validation Code
            mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
        }

        private void mibUserDescription_MaintenanceInputValueChanged( string value ) {
            IsUpdated = true;

            // Auto match Validation Description to User Description when no ValidationDescription is loaded
            if (MaintenanceElements["ValidateDescription"].Length == 0) {
                mibDefaultDescription.InputText = mibUserDescription.InputText;
            }
        }

        private void wbtnProfileLinks_Click(object sender, System.EventArgs e) {
            // Passes the whole record to cShowMaintenanceProfileLinks; nothing on this control is
            // changed by the click.
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }

        #endregion ..

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            // Only a managed dispose releases the components container and the image lists inside
            // it; the base class then disposes the child controls.
            if ( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpFHAORProcedureMapping));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.imglStatus = new System.Windows.Forms.ImageList(this.components);
            this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.maintenanceInterchange1 = new LORLANIX.WinRecs.MaintenanceInterchange();
            this.lblUserDisplayCode = new System.Windows.Forms.Label();
            this.lblValidationCode = new System.Windows.Forms.Label();
            this.lblDefaultDescription = new System.Windows.Forms.Label();
            this.lblUserDescription = new System.Windows.Forms.Label();
            this.lblLookUpNote = new System.Windows.Forms.Label();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.wbtnProfileLinks = new Xceed.Editors.WinButton();
            this.mibCCIDesc = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblCCIDesc = new System.Windows.Forms.Label();
            this.mibCCICode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblCCICode = new System.Windows.Forms.Label();
            this.mibSNOMEDDescID = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblSNOMEDDescID = new System.Windows.Forms.Label();
            this.mibSNOMEDConceptID = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblSNOMEDConceptID = new System.Windows.Forms.Label();
            this.mibSPRProcName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblSPRProcName = new System.Windows.Forms.Label();
            this.mibSPRProcCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblSPRProcCode = new System.Windows.Forms.Label();
            this.mibCCI = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblCCI = new System.Windows.Forms.Label();
            this.mibAttributeExtent = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAttributeExtent = new System.Windows.Forms.Label();
            this.mibAttributeLocation = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAttributeLocation = new System.Windows.Forms.Label();
            this.mibAttributeStatus = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAttributeStatus = new System.Windows.Forms.Label();
            this.mibVerified = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblVerified = new System.Windows.Forms.Label();
            this.mibAttribute2 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAttribute2 = new System.Windows.Forms.Label();
            this.mibCCIQualifier = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblCCIQualifier = new System.Windows.Forms.Label();
            this.mibCCIIntervention = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblCCIIntervention = new System.Windows.Forms.Label();
            this.mibCCIGroup = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblCCIGroup = new System.Windows.Forms.Label();
            this.mibCCISection = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblCCISection = new System.Windows.Forms.Label();
            this.mibAttribute1 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAttribute1 = new System.Windows.Forms.Label();
            this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibLookUpNote = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDefaultDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidationCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDisplayCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(308, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 663);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
            // 
            // imglStatus
            // 
            this.imglStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglStatus.ImageStream")));
            this.imglStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imglStatus.Images.SetKeyName(0, "SysRequire.bmp");
            this.imglStatus.Images.SetKeyName(1, "HospRequire.bmp");
            this.imglStatus.Images.SetKeyName(2, "CIHIError.bmp");
            this.imglStatus.Images.SetKeyName(3, "ProvError.bmp");
            this.imglStatus.Images.SetKeyName(4, "HospError.bmp");
            this.imglStatus.Images.SetKeyName(5, "HospWarn.bmp");
            this.imglStatus.Images.SetKeyName(6, "CIHISubmit.bmp");
            this.imglStatus.Images.SetKeyName(7, "ProvSubmit.bmp");
            // 
            // imglTrigger
            // 
            this.imglTrigger.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglTrigger.ImageStream")));
            this.imglTrigger.TransparentColor = System.Drawing.Color.Transparent;
            this.imglTrigger.Images.SetKeyName(0, "SqGreen.bmp");
            this.imglTrigger.Images.SetKeyName(1, "SqBlue.bmp");
            this.imglTrigger.Images.SetKeyName(2, "SqGreenBlue.bmp");
            this.imglTrigger.Images.SetKeyName(3, "SqRed.bmp");
            this.imglTrigger.Images.SetKeyName(4, "SqGreenRed.bmp");
            this.imglTrigger.Images.SetKeyName(5, "SqBlueRed.bmp");
            this.imglTrigger.Images.SetKeyName(6, "SqGreenBlueRed.bmp");
            this.imglTrigger.Images.SetKeyName(7, "SqYellow.bmp");
            this.imglTrigger.Images.SetKeyName(8, "SqGreenYellow.bmp");
            this.imglTrigger.Images.SetKeyName(9, "SqBlueYellow.bmp");
            this.imglTrigger.Images.SetKeyName(10, "SqGreenBlueYellow.bmp");
            this.imglTrigger.Images.SetKeyName(11, "SqRedYellow.bmp");
            this.imglTrigger.Images.SetKeyName(12, "SqGreenRedYellow.bmp");
            this.imglTrigger.Images.SetKeyName(13, "SqBlueRedYellow.bmp");
            this.imglTrigger.Images.SetKeyName(14, "SqGreenBlueRedYellow.bmp");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.maintenanceInterchange1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(311, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(227, 663);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(227, 663);
            this.maintenanceInterchange1.TabIndex = 0;
            // 
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(8, 48);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(42, 13);
            this.lblUserDisplayCode.TabIndex = 4;
            this.lblUserDisplayCode.Text = "HA CCI";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(8, 73);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 6;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(8, 123);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 10;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(8, 98);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(98, 13);
            this.lblUserDescription.TabIndex = 8;
            this.lblUserDescription.Text = "HA CCI Description";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(8, 148);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 12;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(8, 173);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 14;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(8, 198);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 16;
            this.lblValidTo.Text = "Valid To";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.wbtnProfileLinks);
            this.panel1.Controls.Add(this.mibCCIDesc);
            this.panel1.Controls.Add(this.lblCCIDesc);
            this.panel1.Controls.Add(this.mibCCICode);
            this.panel1.Controls.Add(this.lblCCICode);
            this.panel1.Controls.Add(this.mibSNOMEDDescID);
            this.panel1.Controls.Add(this.lblSNOMEDDescID);
            this.panel1.Controls.Add(this.mibSNOMEDConceptID);
            this.panel1.Controls.Add(this.lblSNOMEDConceptID);
            this.panel1.Controls.Add(this.mibSPRProcName);
            this.panel1.Controls.Add(this.lblSPRProcName);
            this.panel1.Controls.Add(this.mibSPRProcCode);
            this.panel1.Controls.Add(this.lblSPRProcCode);
            this.panel1.Controls.Add(this.mibCCI);
            this.panel1.Controls.Add(this.lblCCI);
            this.panel1.Controls.Add(this.mibAttributeExtent);
            this.panel1.Controls.Add(this.lblAttributeExtent);
            this.panel1.Controls.Add(this.mibAttributeLocation);
            this.panel1.Controls.Add(this.lblAttributeLocation);
            this.panel1.Controls.Add(this.mibAttributeStatus);
            this.panel1.Controls.Add(this.lblAttributeStatus);
            this.panel1.Controls.Add(this.mibVerified);
            this.panel1.Controls.Add(this.lblVerified);
            this.panel1.Controls.Add(this.mibAttribute2);
            this.panel1.Controls.Add(this.lblAttribute2);
            this.panel1.Controls.Add(this.mibCCIQualifier);
            this.panel1.Controls.Add(this.lblCCIQualifier);
            this.panel1.Controls.Add(this.mibCCIIntervention);
            this.panel1.Controls.Add(this.lblCCIIntervention);
            this.panel1.Controls.Add(this.mibCCIGroup);
            this.panel1.Controls.Add(this.lblCCIGroup);
            this.panel1.Controls.Add(this.mibCCISection);
            this.panel1.Controls.Add(this.lblCCISection);
            this.panel1.Controls.Add(this.mibAttribute1);
            this.panel1.Controls.Add(this.lblAttribute1);
            this.panel1.Controls.Add(this.mibValidTo);
            this.panel1.Controls.Add(this.mibValidFrom);
            this.panel1.Controls.Add(this.mibLookUpNote);
            this.panel1.Controls.Add(this.mibDefaultDescription);
            this.panel1.Controls.Add(this.mibUserDescription);
            this.panel1.Controls.Add(this.mibValidationCode);
            this.panel1.Controls.Add(this.mibUserDisplayCode);
            this.panel1.Controls.Add(this.lblValidTo);
            this.panel1.Controls.Add(this.lblValidFrom);
            this.panel1.Controls.Add(this.lblLookUpNote);
            this.panel1.Controls.Add(this.lblUserDescription);
            this.panel1.Controls.Add(this.lblDefaultDescription);
            this.panel1.Controls.Add(this.lblValidationCode);
            this.panel1.Controls.Add(this.lblUserDisplayCode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(308, 663);
            this.panel1.TabIndex = 0;
            // 
            // wbtnProfileLinks
            // 
            this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
            this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnProfileLinks.Location = new System.Drawing.Point(163, 3);
            this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            this.wbtnProfileLinks.Name = "wbtnProfileLinks";
            this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            this.wbtnProfileLinks.TabIndex = 52;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibCCIDesc
            // 
            this.mibCCIDesc.BackColor = System.Drawing.SystemColors.Window;
            this.mibCCIDesc.InputText = "";
            this.mibCCIDesc.Location = new System.Drawing.Point(126, 400);
            this.mibCCIDesc.MaintenanceInputProperty = null;
            this.mibCCIDesc.MaxLength = 0;
            this.mibCCIDesc.Name = "mibCCIDesc";
            this.mibCCIDesc.Size = new System.Drawing.Size(159, 20);
            this.mibCCIDesc.TabIndex = 33;
            this.mibCCIDesc.TagText = "";
            // 
            // lblCCIDesc
            // 
            this.lblCCIDesc.AutoSize = true;
            this.lblCCIDesc.Location = new System.Drawing.Point(8, 404);
            this.lblCCIDesc.Name = "lblCCIDesc";
            this.lblCCIDesc.Size = new System.Drawing.Size(80, 13);
            this.lblCCIDesc.TabIndex = 32;
            this.lblCCIDesc.Text = "CCI Description";
            // 
            // mibCCICode
            // 
            this.mibCCICode.BackColor = System.Drawing.SystemColors.Window;
            this.mibCCICode.InputText = "";
            this.mibCCICode.Location = new System.Drawing.Point(126, 220);
            this.mibCCICode.MaintenanceInputProperty = null;
            this.mibCCICode.MaxLength = 0;
            this.mibCCICode.Name = "mibCCICode";
            this.mibCCICode.Size = new System.Drawing.Size(159, 20);
            this.mibCCICode.TabIndex = 19;
            this.mibCCICode.TagText = "";
            // 
            // lblCCICode
            // 
            this.lblCCICode.AutoSize = true;
            this.lblCCICode.Location = new System.Drawing.Point(8, 224);
            this.lblCCICode.Name = "lblCCICode";
            this.lblCCICode.Size = new System.Drawing.Size(52, 13);
            this.lblCCICode.TabIndex = 18;
            this.lblCCICode.Text = "CCI Code";
            // 
            // mibSNOMEDDescID
            // 
            this.mibSNOMEDDescID.BackColor = System.Drawing.SystemColors.Window;
            this.mibSNOMEDDescID.InputText = "";
            this.mibSNOMEDDescID.Location = new System.Drawing.Point(126, 633);
            this.mibSNOMEDDescID.MaintenanceInputProperty = null;
            this.mibSNOMEDDescID.MaxLength = 0;
            this.mibSNOMEDDescID.Name = "mibSNOMEDDescID";
            this.mibSNOMEDDescID.Size = new System.Drawing.Size(159, 20);
            this.mibSNOMEDDescID.TabIndex = 51;
            this.mibSNOMEDDescID.TagText = "";
            this.mibSNOMEDDescID.Visible = false;
            // 
            // lblSNOMEDDescID
            // 
            this.lblSNOMEDDescID.AutoSize = true;
            this.lblSNOMEDDescID.Location = new System.Drawing.Point(8, 637);
            this.lblSNOMEDDescID.Name = "lblSNOMEDDescID";
            this.lblSNOMEDDescID.Size = new System.Drawing.Size(96, 13);
            this.lblSNOMEDDescID.TabIndex = 50;
            this.lblSNOMEDDescID.Text = "SNOMED Desc ID";
            this.lblSNOMEDDescID.Visible = false;
            // 
            // mibSNOMEDConceptID
            // 
            this.mibSNOMEDConceptID.BackColor = System.Drawing.SystemColors.Window;
            this.mibSNOMEDConceptID.InputText = "";
            this.mibSNOMEDConceptID.Location = new System.Drawing.Point(126, 607);
            this.mibSNOMEDConceptID.MaintenanceInputProperty = null;
            this.mibSNOMEDConceptID.MaxLength = 0;
            this.mibSNOMEDConceptID.Name = "mibSNOMEDConceptID";
            this.mibSNOMEDConceptID.Size = new System.Drawing.Size(159, 20);
            this.mibSNOMEDConceptID.TabIndex = 49;
            this.mibSNOMEDConceptID.TagText = "";
            this.mibSNOMEDConceptID.Visible = false;
            // 
            // lblSNOMEDConceptID
            // 
            this.lblSNOMEDConceptID.AutoSize = true;
            this.lblSNOMEDConceptID.Location = new System.Drawing.Point(8, 611);
            this.lblSNOMEDConceptID.Name = "lblSNOMEDConceptID";
            this.lblSNOMEDConceptID.Size = new System.Drawing.Size(111, 13);
            this.lblSNOMEDConceptID.TabIndex = 48;
            this.lblSNOMEDConceptID.Text = "SNOMED Concept ID";
            this.lblSNOMEDConceptID.Visible = false;
            // 
            // mibSPRProcName
            // 
            this.mibSPRProcName.BackColor = System.Drawing.SystemColors.Window;
            this.mibSPRProcName.InputText = "";
            this.mibSPRProcName.Location = new System.Drawing.Point(126, 581);
            this.mibSPRProcName.MaintenanceInputProperty = null;
            this.mibSPRProcName.MaxLength = 0;
            this.mibSPRProcName.Name = "mibSPRProcName";
            this.mibSPRProcName.Size = new System.Drawing.Size(159, 20);
            this.mibSPRProcName.TabIndex = 47;
            this.mibSPRProcName.TagText = "";
            // 
            // lblSPRProcName
            // 
            this.lblSPRProcName.AutoSize = true;
            this.lblSPRProcName.Location = new System.Drawing.Point(8, 585);
            this.lblSPRProcName.Name = "lblSPRProcName";
            this.lblSPRProcName.Size = new System.Drawing.Size(112, 13);
            this.lblSPRProcName.TabIndex = 46;
            this.lblSPRProcName.Text = "SPR Procedure Name";
            // 
            // mibSPRProcCode
            // 
            this.mibSPRProcCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibSPRProcCode.InputText = "";
            this.mibSPRProcCode.Location = new System.Drawing.Point(126, 555);
            this.mibSPRProcCode.MaintenanceInputProperty = null;
            this.mibSPRProcCode.MaxLength = 0;
            this.mibSPRProcCode.Name = "mibSPRProcCode";
            this.mibSPRProcCode.Size = new System.Drawing.Size(159, 20);
            this.mibSPRProcCode.TabIndex = 45;
            this.mibSPRProcCode.TagText = "";
            // 
            // lblSPRProcCode
            // 
            this.lblSPRProcCode.AutoSize = true;
            this.lblSPRProcCode.Location = new System.Drawing.Point(8, 559);
            this.lblSPRProcCode.Name = "lblSPRProcCode";
            this.lblSPRProcCode.Size = new System.Drawing.Size(109, 13);
            this.lblSPRProcCode.TabIndex = 44;
            this.lblSPRProcCode.Text = "SPR Procedure Code";
            // 
            // mibCCI
            // 
            this.mibCCI.BackColor = System.Drawing.SystemColors.Window;
            this.mibCCI.InputText = "";
            this.mibCCI.Location = new System.Drawing.Point(126, 530);
            this.mibCCI.MaintenanceInputProperty = null;
            this.mibCCI.MaxLength = 0;
            this.mibCCI.Name = "mibCCI";
            this.mibCCI.Size = new System.Drawing.Size(159, 20);
            this.mibCCI.TabIndex = 43;
            this.mibCCI.TagText = "";
            // 
            // lblCCI
            // 
            this.lblCCI.AutoSize = true;
            this.lblCCI.Location = new System.Drawing.Point(8, 534);
            this.lblCCI.Name = "lblCCI";
            this.lblCCI.Size = new System.Drawing.Size(76, 13);
            this.lblCCI.TabIndex = 42;
            this.lblCCI.Text = "CIHI CCI Code";
            // 
            // mibAttributeExtent
            // 
            this.mibAttributeExtent.BackColor = System.Drawing.SystemColors.Window;
            this.mibAttributeExtent.InputText = "";
            this.mibAttributeExtent.Location = new System.Drawing.Point(126, 504);
            this.mibAttributeExtent.MaintenanceInputProperty = null;
            this.mibAttributeExtent.MaxLength = 0;
            this.mibAttributeExtent.Name = "mibAttributeExtent";
            this.mibAttributeExtent.Size = new System.Drawing.Size(159, 20);
            this.mibAttributeExtent.TabIndex = 41;
            this.mibAttributeExtent.TagText = "";
            // 
            // lblAttributeExtent
            // 
            this.lblAttributeExtent.AutoSize = true;
            this.lblAttributeExtent.Location = new System.Drawing.Point(8, 508);
            this.lblAttributeExtent.Name = "lblAttributeExtent";
            this.lblAttributeExtent.Size = new System.Drawing.Size(76, 13);
            this.lblAttributeExtent.TabIndex = 40;
            this.lblAttributeExtent.Text = "AttributeExtent";
            // 
            // mibAttributeLocation
            // 
            this.mibAttributeLocation.BackColor = System.Drawing.SystemColors.Window;
            this.mibAttributeLocation.InputText = "";
            this.mibAttributeLocation.Location = new System.Drawing.Point(126, 478);
            this.mibAttributeLocation.MaintenanceInputProperty = null;
            this.mibAttributeLocation.MaxLength = 0;
            this.mibAttributeLocation.Name = "mibAttributeLocation";
            this.mibAttributeLocation.Size = new System.Drawing.Size(159, 20);
            this.mibAttributeLocation.TabIndex = 39;
            this.mibAttributeLocation.TagText = "";
            // 
            // lblAttributeLocation
            // 
            this.lblAttributeLocation.AutoSize = true;
            this.lblAttributeLocation.Location = new System.Drawing.Point(8, 482);
            this.lblAttributeLocation.Name = "lblAttributeLocation";
            this.lblAttributeLocation.Size = new System.Drawing.Size(90, 13);
            this.lblAttributeLocation.TabIndex = 38;
            this.lblAttributeLocation.Text = "Attribute Location";
            // 
            // mibAttributeStatus
            // 
            this.mibAttributeStatus.BackColor = System.Drawing.SystemColors.Window;
            this.mibAttributeStatus.InputText = "";
            this.mibAttributeStatus.Location = new System.Drawing.Point(126, 452);
            this.mibAttributeStatus.MaintenanceInputProperty = null;
            this.mibAttributeStatus.MaxLength = 0;
            this.mibAttributeStatus.Name = "mibAttributeStatus";
            this.mibAttributeStatus.Size = new System.Drawing.Size(159, 20);
            this.mibAttributeStatus.TabIndex = 37;
            this.mibAttributeStatus.TagText = "";
            // 
            // lblAttributeStatus
            // 
            this.lblAttributeStatus.AutoSize = true;
            this.lblAttributeStatus.Location = new System.Drawing.Point(8, 456);
            this.lblAttributeStatus.Name = "lblAttributeStatus";
            this.lblAttributeStatus.Size = new System.Drawing.Size(79, 13);
            this.lblAttributeStatus.TabIndex = 36;
            this.lblAttributeStatus.Text = "Attribute Status";
            // 
            // mibVerified
            // 
            this.mibVerified.BackColor = System.Drawing.SystemColors.Window;
            this.mibVerified.InputText = "";
            this.mibVerified.Location = new System.Drawing.Point(126, 426);
            this.mibVerified.MaintenanceInputProperty = null;
            this.mibVerified.MaxLength = 0;
            this.mibVerified.Name = "mibVerified";
            this.mibVerified.Size = new System.Drawing.Size(159, 20);
            this.mibVerified.TabIndex = 35;
            this.mibVerified.TagText = "";
            // 
            // lblVerified
            // 
            this.lblVerified.AutoSize = true;
            this.lblVerified.Location = new System.Drawing.Point(8, 430);
            this.lblVerified.Name = "lblVerified";
            this.lblVerified.Size = new System.Drawing.Size(42, 13);
            this.lblVerified.TabIndex = 34;
            this.lblVerified.Text = "Verified";
            // 
            // mibAttribute2
            // 
            this.mibAttribute2.BackColor = System.Drawing.SystemColors.Window;
            this.mibAttribute2.InputText = "";
            this.mibAttribute2.Location = new System.Drawing.Point(126, 374);
            this.mibAttribute2.MaintenanceInputProperty = null;
            this.mibAttribute2.MaxLength = 0;
            this.mibAttribute2.Name = "mibAttribute2";
            this.mibAttribute2.Size = new System.Drawing.Size(159, 20);
            this.mibAttribute2.TabIndex = 31;
            this.mibAttribute2.TagText = "";
            // 
            // lblAttribute2
            // 
            this.lblAttribute2.AutoSize = true;
            this.lblAttribute2.Location = new System.Drawing.Point(8, 378);
            this.lblAttribute2.Name = "lblAttribute2";
            this.lblAttribute2.Size = new System.Drawing.Size(55, 13);
            this.lblAttribute2.TabIndex = 30;
            this.lblAttribute2.Text = "Attribute 2";
            // 
            // mibCCIQualifier
            // 
            this.mibCCIQualifier.BackColor = System.Drawing.SystemColors.Window;
            this.mibCCIQualifier.InputText = "";
            this.mibCCIQualifier.Location = new System.Drawing.Point(126, 348);
            this.mibCCIQualifier.MaintenanceInputProperty = null;
            this.mibCCIQualifier.MaxLength = 0;
            this.mibCCIQualifier.Name = "mibCCIQualifier";
            this.mibCCIQualifier.Size = new System.Drawing.Size(159, 20);
            this.mibCCIQualifier.TabIndex = 29;
            this.mibCCIQualifier.TagText = "";
            // 
            // lblCCIQualifier
            // 
            this.lblCCIQualifier.AutoSize = true;
            this.lblCCIQualifier.Location = new System.Drawing.Point(8, 352);
            this.lblCCIQualifier.Name = "lblCCIQualifier";
            this.lblCCIQualifier.Size = new System.Drawing.Size(65, 13);
            this.lblCCIQualifier.TabIndex = 28;
            this.lblCCIQualifier.Text = "CCI Qualifier";
            // 
            // mibCCIIntervention
            // 
            this.mibCCIIntervention.BackColor = System.Drawing.SystemColors.Window;
            this.mibCCIIntervention.InputText = "";
            this.mibCCIIntervention.Location = new System.Drawing.Point(126, 322);
            this.mibCCIIntervention.MaintenanceInputProperty = null;
            this.mibCCIIntervention.MaxLength = 0;
            this.mibCCIIntervention.Name = "mibCCIIntervention";
            this.mibCCIIntervention.Size = new System.Drawing.Size(159, 20);
            this.mibCCIIntervention.TabIndex = 27;
            this.mibCCIIntervention.TagText = "";
            // 
            // lblCCIIntervention
            // 
            this.lblCCIIntervention.AutoSize = true;
            this.lblCCIIntervention.Location = new System.Drawing.Point(8, 326);
            this.lblCCIIntervention.Name = "lblCCIIntervention";
            this.lblCCIIntervention.Size = new System.Drawing.Size(83, 13);
            this.lblCCIIntervention.TabIndex = 26;
            this.lblCCIIntervention.Text = "CCI Intervention";
            // 
            // mibCCIGroup
            // 
            this.mibCCIGroup.BackColor = System.Drawing.SystemColors.Window;
            this.mibCCIGroup.InputText = "";
            this.mibCCIGroup.Location = new System.Drawing.Point(126, 296);
            this.mibCCIGroup.MaintenanceInputProperty = null;
            this.mibCCIGroup.MaxLength = 0;
            this.mibCCIGroup.Name = "mibCCIGroup";
            this.mibCCIGroup.Size = new System.Drawing.Size(159, 20);
            this.mibCCIGroup.TabIndex = 25;
            this.mibCCIGroup.TagText = "";
            // 
            // lblCCIGroup
            // 
            this.lblCCIGroup.AutoSize = true;
            this.lblCCIGroup.Location = new System.Drawing.Point(8, 300);
            this.lblCCIGroup.Name = "lblCCIGroup";
            this.lblCCIGroup.Size = new System.Drawing.Size(56, 13);
            this.lblCCIGroup.TabIndex = 24;
            this.lblCCIGroup.Text = "CCI Group";
            // 
            // mibCCISection
            // 
            this.mibCCISection.BackColor = System.Drawing.SystemColors.Window;
            this.mibCCISection.InputText = "";
            this.mibCCISection.Location = new System.Drawing.Point(126, 270);
            this.mibCCISection.MaintenanceInputProperty = null;
            this.mibCCISection.MaxLength = 0;
            this.mibCCISection.Name = "mibCCISection";
            this.mibCCISection.Size = new System.Drawing.Size(159, 20);
            this.mibCCISection.TabIndex = 23;
            this.mibCCISection.TagText = "";
            // 
            // lblCCISection
            // 
            this.lblCCISection.AutoSize = true;
            this.lblCCISection.Location = new System.Drawing.Point(8, 274);
            this.lblCCISection.Name = "lblCCISection";
            this.lblCCISection.Size = new System.Drawing.Size(63, 13);
            this.lblCCISection.TabIndex = 22;
            this.lblCCISection.Text = "CCI Section";
            // 
            // mibAttribute1
            // 
            this.mibAttribute1.BackColor = System.Drawing.SystemColors.Window;
            this.mibAttribute1.InputText = "";
            this.mibAttribute1.Location = new System.Drawing.Point(126, 244);
            this.mibAttribute1.MaintenanceInputProperty = null;
            this.mibAttribute1.MaxLength = 0;
            this.mibAttribute1.Name = "mibAttribute1";
            this.mibAttribute1.Size = new System.Drawing.Size(159, 20);
            this.mibAttribute1.TabIndex = 21;
            this.mibAttribute1.TagText = "";
            // 
            // lblAttribute1
            // 
            this.lblAttribute1.AutoSize = true;
            this.lblAttribute1.Location = new System.Drawing.Point(8, 248);
            this.lblAttribute1.Name = "lblAttribute1";
            this.lblAttribute1.Size = new System.Drawing.Size(55, 13);
            this.lblAttribute1.TabIndex = 20;
            this.lblAttribute1.Text = "Attribute 1";
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(126, 194);
            this.mibValidTo.MaintenanceInputProperty = null;
            this.mibValidTo.MaxLength = 0;
            this.mibValidTo.Name = "mibValidTo";
            this.mibValidTo.Size = new System.Drawing.Size(159, 20);
            this.mibValidTo.TabIndex = 17;
            this.mibValidTo.TagText = "";
            // 
            // mibValidFrom
            // 
            this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidFrom.InputText = "";
            this.mibValidFrom.Location = new System.Drawing.Point(126, 169);
            this.mibValidFrom.MaintenanceInputProperty = null;
            this.mibValidFrom.MaxLength = 0;
            this.mibValidFrom.Name = "mibValidFrom";
            this.mibValidFrom.Size = new System.Drawing.Size(159, 20);
            this.mibValidFrom.TabIndex = 15;
            this.mibValidFrom.TagText = "";
            // 
            // mibLookUpNote
            // 
            this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
            this.mibLookUpNote.InputText = "";
            this.mibLookUpNote.Location = new System.Drawing.Point(126, 144);
            this.mibLookUpNote.MaintenanceInputProperty = null;
            this.mibLookUpNote.MaxLength = 0;
            this.mibLookUpNote.Name = "mibLookUpNote";
            this.mibLookUpNote.Size = new System.Drawing.Size(159, 20);
            this.mibLookUpNote.TabIndex = 13;
            this.mibLookUpNote.TagText = "";
            // 
            // mibDefaultDescription
            // 
            this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibDefaultDescription.InputText = "";
            this.mibDefaultDescription.Location = new System.Drawing.Point(126, 119);
            this.mibDefaultDescription.MaintenanceInputProperty = null;
            this.mibDefaultDescription.MaxLength = 0;
            this.mibDefaultDescription.Name = "mibDefaultDescription";
            this.mibDefaultDescription.Size = new System.Drawing.Size(159, 20);
            this.mibDefaultDescription.TabIndex = 11;
            this.mibDefaultDescription.TagText = "";
            // 
            // mibUserDescription
            // 
            this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDescription.InputText = "";
            this.mibUserDescription.Location = new System.Drawing.Point(126, 94);
            this.mibUserDescription.MaintenanceInputProperty = null;
            this.mibUserDescription.MaxLength = 0;
            this.mibUserDescription.Name = "mibUserDescription";
            this.mibUserDescription.Size = new System.Drawing.Size(159, 20);
            this.mibUserDescription.TabIndex = 9;
            this.mibUserDescription.TagText = "";
            // 
            // mibValidationCode
            // 
            this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidationCode.InputText = "";
            this.mibValidationCode.Location = new System.Drawing.Point(126, 69);
            this.mibValidationCode.MaintenanceInputProperty = null;
            this.mibValidationCode.MaxLength = 0;
            this.mibValidationCode.Name = "mibValidationCode";
            this.mibValidationCode.Size = new System.Drawing.Size(159, 20);
            this.mibValidationCode.TabIndex = 7;
            this.mibValidationCode.TagText = "";
            // 
            // mibUserDisplayCode
            // 
            this.mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDisplayCode.InputText = "";
            this.mibUserDisplayCode.Location = new System.Drawing.Point(126, 44);
            this.mibUserDisplayCode.MaintenanceInputProperty = null;
            this.mibUserDisplayCode.MaxLength = 0;
            this.mibUserDisplayCode.Name = "mibUserDisplayCode";
            this.mibUserDisplayCode.Size = new System.Drawing.Size(159, 20);
            this.mibUserDisplayCode.TabIndex = 5;
            this.mibUserDisplayCode.TagText = "";
            // 
            // MaintLookUpFHAORProcedureMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpFHAORProcedureMapping";
            this.Size = new System.Drawing.Size(538, 663);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
