/*
 * Edits one diagnosis look-up record in a WinForms maintenance panel: values move from the record
 * held by IMaintenanceElements into input boxes and back, and boxes are locked or unlocked by
 * record state and by whether the current user is a coder. The host drives the panel through
 * ExecuteAction, which sends Release, Fill, New, Edit, Keep, Cancel, Print and Verify to private
 * methods. Fill and Keep mirror each other: eight columns are found by name through the work area
 * type attributes and six by fixed column names, so a field added to one must be added to the
 * other. Any value change, interchange list change or updated link dialog sets IsUpdated, and Fill
 * clears it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using LORLANIX.Common;
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.DataAccess;
using LORLANIX.Tools;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using LORLANIX.WinRecs.EditEngineControls;


namespace LORLANIX.WinRecs
{
	public class MaintLookUpDiagnosis : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		#region Constructor and Destructor

		/// <summary>
		/// The order here matters: InitializeComponent creates the controls, MaintenanceElements
		/// must be set before Build because Build reads CoreControlDetail from it, and the layout
		/// fetch runs with the work area attributes only after Build.
		/// </summary>
		public MaintLookUpDiagnosis( IMaintenanceElements maintenanceElements )
		{
			InitializeComponent();

			MaintenanceElements = maintenanceElements;
			Build();
			cFetchLookUpLayout.Execute( 212, MaintenanceElements.MaintenanceWorkAreaTypeAttributes );

			wbtnProjectLink.ToolTipText = "Project Links";
			wbtnDiagnosisLinks.ToolTipText = "Diagnosis Links";
			wbtnInterventionLinks.ToolTipText = "Intervention Links";

			// add event handling below
			wbtnProjectLink.Click += new EventHandler( wbtnProjectLink_Click );
			wbtnDiagnosisLinks.Click += new EventHandler( wbtnDiagnosisLinks_Click );
			wbtnInterventionLinks.Click += new EventHandler( wbtnInterventionLinks_Click );

			// All fourteen input boxes share one focus handler, which passes the focused box to
			// the base class.
			mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
			mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
			mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
			mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
			mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
			mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
			mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
			mibICDNotes.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
			mibMostResponsible.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
			mibGender.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
			mibAgeFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
			mibAgeTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
    		mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent( MaintenanceInputFocus_EventHandler );
			mibEDFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			// Only these three boxes have their own value-changed handlers. Of the three, only the
			// user description handler does more than set IsUpdated. The other eleven share the
			// generic handler.
			mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( mibUserDisplayCode_MaintenanceInputValueChanged );
			mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( mibValidationCode_MaintenanceInputValueChanged );
			mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( mibUserDescription_MaintenanceInputValueChanged );
			mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
			mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
			mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
			mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
			mibICDNotes.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
			mibMostResponsible.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
			mibGender.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
			mibAgeFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
			mibAgeTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
			mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent( MaintenanceInputValueChanged_EventHandler );
			mibEDFlag.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent( maintenanceInterchange1_MaintenanceMultipleListChanged );
		}

		#endregion

		#region Properties
		/// <summary>
		/// Every read and write of record values, and the record state and user checks, go through
		/// this object. It is set once in the constructor.
		/// </summary>
		private IMaintenanceElements MaintenanceElements { get; set; }

		/// <summary>
		/// Gives each box its data type. MaxLength is set after each Build call. The two date boxes
		/// and the check box get no MaxLength. The age, gender and flag fields are typed as
		/// strings, so their values are stored as text.
		/// </summary>
		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			this.mibUserDisplayCode.Build(
				MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(
					eMaintenanceInputDataType.String ) );
			this.mibUserDisplayCode.MaxLength = 50;

			this.mibValidationCode.Build(
				MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(
					eMaintenanceInputDataType.String ) );
			this.mibValidationCode.MaxLength = 7;

			this.mibUserDescription.Build(
				MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(
					eMaintenanceInputDataType.String ) );
			this.mibUserDescription.MaxLength = 255;

			this.mibDefaultDescription.Build(
				MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(
					eMaintenanceInputDataType.String ) );
			this.mibDefaultDescription.MaxLength = 255;

			this.mibLookUpNote.Build(
				MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(
					eMaintenanceInputDataType.String ) );
			this.mibLookUpNote.MaxLength = 255;

			this.mibValidFrom.Build(
				MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(
					eMaintenanceInputDataType.Date ) );

			this.mibValidTo.Build(
				MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(
					eMaintenanceInputDataType.Date ) );

			this.mibInterfaceOut.Build(
				MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(
					eMaintenanceInputDataType.String ) );
			this.mibInterfaceOut.MaxLength = 50;

			this.mibICDNotes.Build( 
				MaintenanceElements.CoreController.CoreControlDetail, 
				new cMaintenanceInputProperty( 
					eMaintenanceInputDataType.String ) );
			this.mibICDNotes.MaxLength = 255;

			this.mibMostResponsible.Build( 
				MaintenanceElements.CoreController.CoreControlDetail, 
				new cMaintenanceInputProperty(
				eMaintenanceInputDataType.String ) );
			this.mibMostResponsible.MaxLength = 50;

			this.mibGender.Build( 
				MaintenanceElements.CoreController.CoreControlDetail, 
				new cMaintenanceInputProperty(
					eMaintenanceInputDataType.String ) );
			this.mibGender.MaxLength = 50;

			this.mibAgeFrom.Build( 
				MaintenanceElements.CoreController.CoreControlDetail, 
				new cMaintenanceInputProperty(
					eMaintenanceInputDataType.String ) );
			this.mibAgeFrom.MaxLength = 50;

			this.mibAgeTo.Build( 
				MaintenanceElements.CoreController.CoreControlDetail, 
				new cMaintenanceInputProperty(
					eMaintenanceInputDataType.String ) );
			this.mibAgeTo.MaxLength = 50;
			
			this.mibEDFlag.Build( 
				MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(
					eMaintenanceInputDataType.Check ) );
		}
		

		/// <summary>
		/// Rebuilds the interchange list from the current record and leaves it disabled. New and
		/// Edit enable it again.
		/// </summary>
		private void FillInterfaceValue()
		{
			this.maintenanceInterchange1.Build(
				MaintenanceElements);
			this.maintenanceInterchange1.EnableControl(false);
		}

		private void KeepInterfaceValue()
		{
			this.maintenanceInterchange1.Keep();
		}

		/// <summary>
		/// Writes the boxes back into the record through Keep, but ignores Keep's result and
		/// returns true.
		/// </summary>
		private Boolean Release()
		{
			Keep();

			return true;
		}

		/// <summary>
		/// Loads the record into the boxes in this order: clear, retype the validation code, copy
		/// values, rebuild the interchange, set the editable state, lock fields for non-coders,
		/// then clear IsUpdated.
		/// </summary>
		private void Fill()
		{
			
			// Clear
			cClearXceedControls.Execute(Controls);
			
			// For an existing record and a non-coder, the validation code goes back to a plain
			// string box. This undoes the combo box that New installs, so a record saved from New
			// does not keep showing the combo.
			if ((MaintenanceElements.RecordState != eMaintRecordState.New) && (!(MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)))
			{
				mibValidationCode.Build(
					MaintenanceElements.CoreController.CoreControlDetail,
					new cMaintenanceInputProperty(
					eMaintenanceInputDataType.String));
				mibValidationCode.MaxLength = 7;
			}

			// Fill

			this.mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
			this.mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
			this.mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
			this.mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
			this.mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
			this.mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
			this.mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
			this.mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

			// These six columns use fixed names and do not depend on the work area attributes.
			this.mibICDNotes.InputText = MaintenanceElements["ICDNotes"];
			this.mibMostResponsible.InputText = MaintenanceElements["MRDxFlag"];
			this.mibGender.InputText = MaintenanceElements["Gender"];
			this.mibAgeFrom.InputText = MaintenanceElements["AgeLow"];
			this.mibAgeTo.InputText = MaintenanceElements["AgeHigh"];
			this.mibEDFlag.InputText = MaintenanceElements["IsDischarge"];

			FillInterfaceValue();

			// Set control state
			cSetXceedControlsRecordState.Execute(Controls, 
				(MaintenanceElements.RecordState == eMaintRecordState.Edit) || 
				(MaintenanceElements.RecordState == eMaintRecordState.New));
			
			// Runs after the bulk record-state call, so these per-field locks are applied last.
			// Non-coders then see these seven fields read-only even when the record is being
			// edited.
			if ((MaintenanceElements.RecordState != eMaintRecordState.New) && (!(MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)))
			{
				mibValidationCode.EnableControl(false);
				mibDefaultDescription.EnableControl(false);
				this.mibMostResponsible.EnableControl(false);
				this.mibGender.EnableControl(false);
				this.mibAgeFrom.EnableControl(false);
				this.mibAgeTo.EnableControl(false);
				this.mibEDFlag.EnableControl(false);
			}
			// Cleared after all values are loaded, so the record starts unmodified even if loading
			// raised change events.
			IsUpdated = false;
		}

		/// <summary>
		/// Prepares blank boxes for a new record. IsUpdated is not reset here.
		/// </summary>
		private void New()
		{
			// Clear
			cClearXceedControls.Execute(Controls);
			this.maintenanceInterchange1.Clear();
			this.maintenanceInterchange1.EnableControl(true);

			// Set control state
			cSetXceedControlsRecordState.Execute(Controls, true);

			// Non-coders choose the validation code from a combo validated against the
			// ICD_Diagnosis10 list instead of typing it, and cannot set the ED discharge flag.
			if (!(MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder))
			{
				this.mibValidationCode.Build(
					MaintenanceElements.CoreController.CoreControlDetail,
					new cMaintenanceInputProperty(
					eMaintenanceInputDataType.ComboValidation,
					eMaintenanceComboDisplay.ValidateCode,
					40,
					"ICD_Diagnosis10",
					""));
				this.mibEDFlag.EnableControl(false);
			}

		}
		
		/// <summary>
		/// Unlocks the panel without reloading values, so it edits whatever Fill last loaded.
		/// </summary>
		private void Edit()
		{
			this.maintenanceInterchange1.EnableControl(true);
			this.maintenanceInterchange1.EnableValue(true);

			// Set control state
			cSetXceedControlsRecordState.Execute(Controls, true);

			// Applies the same seven non-coder locks as Fill.
			if (!(MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder))
			{
				this.mibValidationCode.EnableControl(false);
				this.mibDefaultDescription.EnableControl(false);
				this.mibMostResponsible.EnableControl(false);
				this.mibGender.EnableControl(false);
				this.mibAgeFrom.EnableControl(false);
				this.mibAgeTo.EnableControl(false);
				this.mibEDFlag.EnableControl(false);
			}
		}

		/// <summary>
		/// Copies every box back into the record using the same column mapping as Fill, then saves
		/// the interchange list.
		/// </summary>
		private Boolean Keep()
		{
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = this.mibUserDisplayCode.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = this.mibValidationCode.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = this.mibUserDescription.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = this.mibDefaultDescription.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = this.mibLookUpNote.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = this.mibValidFrom.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = this.mibValidTo.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = this.mibInterfaceOut.InputText;

			MaintenanceElements["ICDNotes"] = this.mibICDNotes.InputText;
			MaintenanceElements["MRDxFlag"] = this.mibMostResponsible.InputText;
			MaintenanceElements["Gender"] = this.mibGender.InputText;
			MaintenanceElements["AgeLow"] = this.mibAgeFrom.InputText;
			MaintenanceElements["AgeHigh"] = this.mibAgeTo.InputText;
			MaintenanceElements["IsDischarge"] = this.mibEDFlag.InputText;


			// The && short-circuits, so cDefaultInterfaceValue is only called for new records.
			// When it returns true, the interchange is rebuilt from the record first, so
			// KeepInterfaceValue saves the rebuilt list rather than the one on screen.
			if (MaintenanceElements.RecordState == eMaintRecordState.New
				&& cDefaultInterfaceValue.Execute(
				MaintenanceElements,
				this.mibUserDisplayCode.InputText))
			{
				this.maintenanceInterchange1.Build(
					MaintenanceElements);
			}

			KeepInterfaceValue();

			return true;
		}

		/// <summary>
		/// Discards unsaved box edits by reloading from the record. This only restores old values
		/// if Keep has not already written the edits into it.
		/// </summary>
		private void Cancel()
		{
			Fill();
		}

		/// <summary>
		/// Release, Keep and Verify return true. Fill, New, Edit, Cancel and Print do their work
		/// and then fall through to return false, as does any action not listed here.
		/// </summary>
		public override Boolean ExecuteAction(eMaintenanceAction maintenanceAction)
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

					// Opens report selection for this record, passing the look-up table name from
					// the work area attributes and the fixed report kind "LookUp".
					cLaunchReportSelect.Execute(
						MaintenanceElements.CoreController,
						null,
						MaintenanceElements.RecordID,
						MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
						"LookUp",
						null);

					break;
				case eMaintenanceAction.Verify:
					return true;
			}
			return false;
		}
		
		#endregion

		#region Member Variables

		/// <summary>
		/// Owns the two image lists, so Dispose releases them through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ImageList imglStatus;
		private System.Windows.Forms.ImageList imglTrigger;
		private MaintenanceInterchange maintenanceInterchange1;
		private System.Windows.Forms.Label lblUserDisplayCode;
		private System.Windows.Forms.Label lblValidationCode;
		private System.Windows.Forms.Label lblDefaultDescription;
		private System.Windows.Forms.Label lblUserDescription;
		private System.Windows.Forms.Label lblLookUpNote;
		private System.Windows.Forms.Label lblValidFrom;
		private System.Windows.Forms.Label lblValidTo;
		private System.Windows.Forms.Label lblICDNotes;
		private System.Windows.Forms.Label lblMostResponsible;
		private System.Windows.Forms.Label lblLotGender;
		private System.Windows.Forms.Label lblAgeFrom;
		private System.Windows.Forms.Label lblAgeTo;
		private MaintenanceInputBox mibUserDisplayCode;
		private MaintenanceInputBox mibValidationCode;
		private MaintenanceInputBox mibUserDescription;
		private MaintenanceInputBox mibDefaultDescription;
		private MaintenanceInputBox mibLookUpNote;
		private MaintenanceInputBox mibValidFrom;
		private MaintenanceInputBox mibValidTo;
		private MaintenanceInputBox mibICDNotes;
		private MaintenanceInputBox mibMostResponsible;
		private MaintenanceInputBox mibGender;
		private MaintenanceInputBox mibAgeFrom;
		private MaintenanceInputBox mibAgeTo;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlButtons;
		private WinRecsButton wbtnInterventionLinks;
		private WinRecsButton wbtnDiagnosisLinks;
		private WinRecsButton wbtnProjectLink;
		private MaintenanceInputBox mibInterfaceOut;
		private System.Windows.Forms.Label lblInterfaceOut;
		private MaintenanceInputBox mibEDFlag;
		private System.Windows.Forms.Label lblEDFlag;

		#endregion

		/// <summary>
		/// Moves focus to the next control when Enter is pressed.
		/// </summary>
		protected override Boolean ProcessKeyPreview( ref Message m )
		{
			// 256 is the Windows WM_KEYDOWN message and 13 is the Enter key code. Enter therefore
			// moves focus forward like Tab. The key is still passed to the base method afterwards.
			if( m.Msg == 256 && m.WParam.ToInt32() == 13)
				ProcessTabKey( true );

			return base.ProcessKeyPreview( ref m );
		}
		#region Corresponding Property Events
		/// <summary>
		/// Additions or removals in the interchange list count as unsaved changes.
		/// </summary>
		private void maintenanceInterchange1_MaintenanceMultipleListChanged()
		{
			IsUpdated = true;
		}

		/// <summary>
		/// Does nothing while the record is idle or missing. The links dialog is modal and works on
		/// the same MaintenanceElements. Its IsUpdated can only set this panel's flag, never clear
		/// it.
		/// </summary>
		private void wbtnProjectLink_Click( object sender, EventArgs e )
		{
			if (MaintenanceElements is null || MaintenanceElements.RecordState == eMaintRecordState.Idle)
			{
				return;
			}

			fMaintenanceProjectLinks frmMaintlookupProjectLinks = new fMaintenanceProjectLinks(MaintenanceElements);
			frmMaintlookupProjectLinks.ShowDialog();
			if (frmMaintlookupProjectLinks.IsUpdated)
			{
				IsUpdated = true;
			}
		}

		/// <summary>
		/// Same guard and modal flow as the project links button, using the diagnosis links dialog.
		/// </summary>
		private void wbtnDiagnosisLinks_Click( object sender, EventArgs e )
		{
			if (MaintenanceElements is null || MaintenanceElements.RecordState == eMaintRecordState.Idle)
			{
				return;
			}

			fMaintenanceDiagnosisLinks frmMaintenanceDiagnosisLinks = new fMaintenanceDiagnosisLinks(MaintenanceElements);
			frmMaintenanceDiagnosisLinks.ShowDialog();
			if (frmMaintenanceDiagnosisLinks.IsUpdated)
			{
				IsUpdated = true;
			}
		}

		/// <summary>
		/// Same guard and modal flow as the project links button, using the intervention links
		/// dialog.
		/// </summary>
		private void wbtnInterventionLinks_Click( object sender, EventArgs e )
		{
			if (MaintenanceElements is null || MaintenanceElements.RecordState == eMaintRecordState.Idle)
			{
				return;
			}

			fMaintenanceInterventionLinks frmMaintenanceInterventionLinks = new fMaintenanceInterventionLinks(MaintenanceElements);
			frmMaintenanceInterventionLinks.ShowDialog();
			if (frmMaintenanceInterventionLinks.IsUpdated)
			{
				IsUpdated = true;
			}
		}

		/// <summary>
		/// Lets the base panel track which field has focus.
		/// </summary>
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			base.OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		private void MaintenanceInputValueChanged_EventHandler( String value )
		{
			IsUpdated = true;
		}

		private void mibRegionLink_MaintenanceInputValueChanged( String value )
		{
			IsUpdated = true;
		}

		private void mibUserDisplayCode_MaintenanceInputValueChanged(String value)
		{
			IsUpdated = true;
		}

		private void mibValidationCode_MaintenanceInputValueChanged( String value )
		{
			IsUpdated = true;
		}

		/// <summary>
		/// The check reads the record's stored ValidateDescription value, not the default
		/// description box. While that stored value is empty, the default box follows every change:
		/// typing "Asthma" into the user description also shows "Asthma" as the default
		/// description.
		/// </summary>
		private void mibUserDescription_MaintenanceInputValueChanged( String value )
		{
			IsUpdated = true;

			if (MaintenanceElements["ValidateDescription"].Length == 0)
			{
				this.mibDefaultDescription.InputText = this.mibUserDescription.InputText;
			}
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed disposal (disposing true) releases the component container. The base
			// class always runs last.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion Windows Form Designer generated code

		#region Windows Form Designer generated code
		/// <summary>
		/// Places the field labels and boxes in a left panel with a scrollbar, and the interchange
		/// list in a right panel, separated by a splitter. The input boxes start with no input
		/// property and MaxLength 0, so Build must run after this method to give them types and
		/// limits.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpDiagnosis));
            splitter1 = new System.Windows.Forms.Splitter();
            panel2 = new System.Windows.Forms.Panel();
            maintenanceInterchange1 = new MaintenanceInterchange();
            imglStatus = new System.Windows.Forms.ImageList(components);
            imglTrigger = new System.Windows.Forms.ImageList(components);
            lblUserDisplayCode = new System.Windows.Forms.Label();
            lblValidationCode = new System.Windows.Forms.Label();
            lblDefaultDescription = new System.Windows.Forms.Label();
            lblUserDescription = new System.Windows.Forms.Label();
            lblLookUpNote = new System.Windows.Forms.Label();
            lblValidFrom = new System.Windows.Forms.Label();
            lblValidTo = new System.Windows.Forms.Label();
            lblICDNotes = new System.Windows.Forms.Label();
            lblMostResponsible = new System.Windows.Forms.Label();
            lblLotGender = new System.Windows.Forms.Label();
            lblAgeFrom = new System.Windows.Forms.Label();
            lblAgeTo = new System.Windows.Forms.Label();
            mibUserDisplayCode = new MaintenanceInputBox();
            mibValidationCode = new MaintenanceInputBox();
            mibUserDescription = new MaintenanceInputBox();
            mibDefaultDescription = new MaintenanceInputBox();
            mibLookUpNote = new MaintenanceInputBox();
            mibValidFrom = new MaintenanceInputBox();
            mibValidTo = new MaintenanceInputBox();
            mibICDNotes = new MaintenanceInputBox();
            mibMostResponsible = new MaintenanceInputBox();
            mibGender = new MaintenanceInputBox();
            mibAgeFrom = new MaintenanceInputBox();
            mibAgeTo = new MaintenanceInputBox();
            panel1 = new System.Windows.Forms.Panel();
            mibInterfaceOut = new MaintenanceInputBox();
            lblInterfaceOut = new System.Windows.Forms.Label();
            mibEDFlag = new MaintenanceInputBox();
            lblEDFlag = new System.Windows.Forms.Label();
            pnlButtons = new System.Windows.Forms.Panel();
            wbtnInterventionLinks = new WinRecsButton();
            wbtnDiagnosisLinks = new WinRecsButton();
            wbtnProjectLink = new WinRecsButton();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            pnlButtons.SuspendLayout();
            SuspendLayout();
            // 
            // splitter1
            // 
            splitter1.Location = new System.Drawing.Point(330, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(3, 388);
            splitter1.TabIndex = 23;
            splitter1.TabStop = false;
            // 
            // panel2
            // 
            panel2.Controls.Add(maintenanceInterchange1);
            panel2.Dock = System.Windows.Forms.DockStyle.Right;
            panel2.Location = new System.Drawing.Point(333, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(347, 388);
            panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Right;
            maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            maintenanceInterchange1.Name = "maintenanceInterchange1";
            maintenanceInterchange1.Size = new System.Drawing.Size(347, 388);
            maintenanceInterchange1.TabIndex = 0;
            // 
            // imglStatus
            // 
            imglStatus.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imglStatus.ImageStream");
            imglStatus.TransparentColor = System.Drawing.Color.Transparent;
            imglStatus.Images.SetKeyName(0, "SysRequire.bmp");
            imglStatus.Images.SetKeyName(1, "HospRequire.bmp");
            imglStatus.Images.SetKeyName(2, "RENVAVANError.bmp");
            imglStatus.Images.SetKeyName(3, "ProvError.bmp");
            imglStatus.Images.SetKeyName(4, "HospError.bmp");
            imglStatus.Images.SetKeyName(5, "HospWarn.bmp");
            imglStatus.Images.SetKeyName(6, "RENVAVANSubmit.bmp");
            imglStatus.Images.SetKeyName(7, "ProvSubmit.bmp");
            // 
            // imglTrigger
            // 
            imglTrigger.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imglTrigger.ImageStream");
            imglTrigger.TransparentColor = System.Drawing.Color.Transparent;
            imglTrigger.Images.SetKeyName(0, "SqGreen.bmp");
            imglTrigger.Images.SetKeyName(1, "SqBlue.bmp");
            imglTrigger.Images.SetKeyName(2, "SqGreenBlue.bmp");
            imglTrigger.Images.SetKeyName(3, "SqRed.bmp");
            imglTrigger.Images.SetKeyName(4, "SqGreenRed.bmp");
            imglTrigger.Images.SetKeyName(5, "SqBlueRed.bmp");
            imglTrigger.Images.SetKeyName(6, "SqGreenBlueRed.bmp");
            imglTrigger.Images.SetKeyName(7, "SqYellow.bmp");
            imglTrigger.Images.SetKeyName(8, "SqGreenYellow.bmp");
            imglTrigger.Images.SetKeyName(9, "SqBlueYellow.bmp");
            imglTrigger.Images.SetKeyName(10, "SqGreenBlueYellow.bmp");
            imglTrigger.Images.SetKeyName(11, "SqRedYellow.bmp");
            imglTrigger.Images.SetKeyName(12, "SqGreenRedYellow.bmp");
            imglTrigger.Images.SetKeyName(13, "SqBlueRedYellow.bmp");
            imglTrigger.Images.SetKeyName(14, "SqGreenBlueRedYellow.bmp");
            // 
            // lblUserDisplayCode
            // 
            lblUserDisplayCode.AutoSize = true;
            lblUserDisplayCode.Location = new System.Drawing.Point(10, 42);
            lblUserDisplayCode.Name = "lblUserDisplayCode";
            lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            lblUserDisplayCode.TabIndex = 0;
            lblUserDisplayCode.Text = "User Display Code";
            // 
            // lblValidationCode
            // 
            lblValidationCode.AutoSize = true;
            lblValidationCode.Location = new System.Drawing.Point(10, 68);
            lblValidationCode.Name = "lblValidationCode";
            lblValidationCode.Size = new System.Drawing.Size(81, 13);
            lblValidationCode.TabIndex = 2;
            lblValidationCode.Text = "Validation Code";
            // 
            // lblDefaultDescription
            // 
            lblDefaultDescription.AutoSize = true;
            lblDefaultDescription.Location = new System.Drawing.Point(10, 120);
            lblDefaultDescription.Name = "lblDefaultDescription";
            lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            lblDefaultDescription.TabIndex = 6;
            lblDefaultDescription.Text = "Default Description";
            // 
            // lblUserDescription
            // 
            lblUserDescription.AutoSize = true;
            lblUserDescription.Location = new System.Drawing.Point(10, 94);
            lblUserDescription.Name = "lblUserDescription";
            lblUserDescription.Size = new System.Drawing.Size(85, 13);
            lblUserDescription.TabIndex = 4;
            lblUserDescription.Text = "User Description";
            // 
            // lblLookUpNote
            // 
            lblLookUpNote.AutoSize = true;
            lblLookUpNote.Location = new System.Drawing.Point(10, 146);
            lblLookUpNote.Name = "lblLookUpNote";
            lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            lblLookUpNote.TabIndex = 8;
            lblLookUpNote.Text = "Look Up Note";
            // 
            // lblValidFrom
            // 
            lblValidFrom.AutoSize = true;
            lblValidFrom.Location = new System.Drawing.Point(10, 172);
            lblValidFrom.Name = "lblValidFrom";
            lblValidFrom.Size = new System.Drawing.Size(56, 13);
            lblValidFrom.TabIndex = 10;
            lblValidFrom.Text = "Valid From";
            // 
            // lblValidTo
            // 
            lblValidTo.AutoSize = true;
            lblValidTo.Location = new System.Drawing.Point(10, 198);
            lblValidTo.Name = "lblValidTo";
            lblValidTo.Size = new System.Drawing.Size(46, 13);
            lblValidTo.TabIndex = 12;
            lblValidTo.Text = "Valid To";
            // 
            // lblICDNotes
            // 
            lblICDNotes.AutoSize = true;
            lblICDNotes.Location = new System.Drawing.Point(10, 224);
            lblICDNotes.Name = "lblICDNotes";
            lblICDNotes.Size = new System.Drawing.Size(56, 13);
            lblICDNotes.TabIndex = 14;
            lblICDNotes.Text = "ICD Notes";
            // 
            // lblMostResponsible
            // 
            lblMostResponsible.AutoSize = true;
            lblMostResponsible.Location = new System.Drawing.Point(10, 250);
            lblMostResponsible.Name = "lblMostResponsible";
            lblMostResponsible.Size = new System.Drawing.Size(91, 13);
            lblMostResponsible.TabIndex = 16;
            lblMostResponsible.Text = "Most Responsible";
            // 
            // lblLotGender
            // 
            lblLotGender.AutoSize = true;
            lblLotGender.Location = new System.Drawing.Point(10, 276);
            lblLotGender.Name = "lblLotGender";
            lblLotGender.Size = new System.Drawing.Size(42, 13);
            lblLotGender.TabIndex = 18;
            lblLotGender.Text = "Gender";
            // 
            // lblAgeFrom
            // 
            lblAgeFrom.AutoSize = true;
            lblAgeFrom.Location = new System.Drawing.Point(10, 302);
            lblAgeFrom.Name = "lblAgeFrom";
            lblAgeFrom.Size = new System.Drawing.Size(52, 13);
            lblAgeFrom.TabIndex = 20;
            lblAgeFrom.Text = "Age From";
            // 
            // lblAgeTo
            // 
            lblAgeTo.AutoSize = true;
            lblAgeTo.Location = new System.Drawing.Point(10, 328);
            lblAgeTo.Name = "lblAgeTo";
            lblAgeTo.Size = new System.Drawing.Size(42, 13);
            lblAgeTo.TabIndex = 22;
            lblAgeTo.Text = "Age To";
            // 
            // mibUserDisplayCode
            // 
            mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
            mibUserDisplayCode.InputText = "";
            mibUserDisplayCode.Location = new System.Drawing.Point(124, 38);
            mibUserDisplayCode.MaintenanceInputProperty = null;
            mibUserDisplayCode.MaxLength = 0;
            mibUserDisplayCode.Name = "mibUserDisplayCode";
            mibUserDisplayCode.Size = new System.Drawing.Size(172, 20);
            mibUserDisplayCode.TabIndex = 1;
            mibUserDisplayCode.TagText = "";
            // 
            // mibValidationCode
            // 
            mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
            mibValidationCode.InputText = "";
            mibValidationCode.Location = new System.Drawing.Point(124, 64);
            mibValidationCode.MaintenanceInputProperty = null;
            mibValidationCode.MaxLength = 0;
            mibValidationCode.Name = "mibValidationCode";
            mibValidationCode.Size = new System.Drawing.Size(172, 20);
            mibValidationCode.TabIndex = 3;
            mibValidationCode.TagText = "";
            // 
            // mibUserDescription
            // 
            mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
            mibUserDescription.InputText = "";
            mibUserDescription.Location = new System.Drawing.Point(124, 90);
            mibUserDescription.MaintenanceInputProperty = null;
            mibUserDescription.MaxLength = 0;
            mibUserDescription.Name = "mibUserDescription";
            mibUserDescription.Size = new System.Drawing.Size(172, 20);
            mibUserDescription.TabIndex = 5;
            mibUserDescription.TagText = "";
            // 
            // mibDefaultDescription
            // 
            mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
            mibDefaultDescription.InputText = "";
            mibDefaultDescription.Location = new System.Drawing.Point(124, 116);
            mibDefaultDescription.MaintenanceInputProperty = null;
            mibDefaultDescription.MaxLength = 0;
            mibDefaultDescription.Name = "mibDefaultDescription";
            mibDefaultDescription.Size = new System.Drawing.Size(172, 20);
            mibDefaultDescription.TabIndex = 7;
            mibDefaultDescription.TagText = "";
            // 
            // mibLookUpNote
            // 
            mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
            mibLookUpNote.InputText = "";
            mibLookUpNote.Location = new System.Drawing.Point(124, 142);
            mibLookUpNote.MaintenanceInputProperty = null;
            mibLookUpNote.MaxLength = 0;
            mibLookUpNote.Name = "mibLookUpNote";
            mibLookUpNote.Size = new System.Drawing.Size(172, 20);
            mibLookUpNote.TabIndex = 9;
            mibLookUpNote.TagText = "";
            // 
            // mibValidFrom
            // 
            mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            mibValidFrom.InputText = "";
            mibValidFrom.Location = new System.Drawing.Point(124, 168);
            mibValidFrom.MaintenanceInputProperty = null;
            mibValidFrom.MaxLength = 0;
            mibValidFrom.Name = "mibValidFrom";
            mibValidFrom.Size = new System.Drawing.Size(172, 20);
            mibValidFrom.TabIndex = 11;
            mibValidFrom.TagText = "";
            // 
            // mibValidTo
            // 
            mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            mibValidTo.InputText = "";
            mibValidTo.Location = new System.Drawing.Point(124, 194);
            mibValidTo.MaintenanceInputProperty = null;
            mibValidTo.MaxLength = 0;
            mibValidTo.Name = "mibValidTo";
            mibValidTo.Size = new System.Drawing.Size(172, 20);
            mibValidTo.TabIndex = 13;
            mibValidTo.TagText = "";
            // 
            // mibICDNotes
            // 
            mibICDNotes.BackColor = System.Drawing.SystemColors.Window;
            mibICDNotes.InputText = "";
            mibICDNotes.Location = new System.Drawing.Point(124, 220);
            mibICDNotes.MaintenanceInputProperty = null;
            mibICDNotes.MaxLength = 0;
            mibICDNotes.Name = "mibICDNotes";
            mibICDNotes.Size = new System.Drawing.Size(172, 20);
            mibICDNotes.TabIndex = 15;
            mibICDNotes.TagText = "";
            // 
            // mibMostResponsible
            // 
            mibMostResponsible.BackColor = System.Drawing.SystemColors.Window;
            mibMostResponsible.InputText = "";
            mibMostResponsible.Location = new System.Drawing.Point(124, 246);
            mibMostResponsible.MaintenanceInputProperty = null;
            mibMostResponsible.MaxLength = 0;
            mibMostResponsible.Name = "mibMostResponsible";
            mibMostResponsible.Size = new System.Drawing.Size(172, 20);
            mibMostResponsible.TabIndex = 17;
            mibMostResponsible.TagText = "";
            // 
            // mibGender
            // 
            mibGender.BackColor = System.Drawing.SystemColors.Window;
            mibGender.InputText = "";
            mibGender.Location = new System.Drawing.Point(124, 272);
            mibGender.MaintenanceInputProperty = null;
            mibGender.MaxLength = 0;
            mibGender.Name = "mibGender";
            mibGender.Size = new System.Drawing.Size(172, 20);
            mibGender.TabIndex = 19;
            mibGender.TagText = "";
            // 
            // mibAgeFrom
            // 
            mibAgeFrom.BackColor = System.Drawing.SystemColors.Window;
            mibAgeFrom.InputText = "";
            mibAgeFrom.Location = new System.Drawing.Point(124, 298);
            mibAgeFrom.MaintenanceInputProperty = null;
            mibAgeFrom.MaxLength = 0;
            mibAgeFrom.Name = "mibAgeFrom";
            mibAgeFrom.Size = new System.Drawing.Size(172, 20);
            mibAgeFrom.TabIndex = 21;
            mibAgeFrom.TagText = "";
            // 
            // mibAgeTo
            // 
            mibAgeTo.BackColor = System.Drawing.SystemColors.Window;
            mibAgeTo.InputText = "";
            mibAgeTo.Location = new System.Drawing.Point(124, 324);
            mibAgeTo.MaintenanceInputProperty = null;
            mibAgeTo.MaxLength = 0;
            mibAgeTo.Name = "mibAgeTo";
            mibAgeTo.Size = new System.Drawing.Size(172, 20);
            mibAgeTo.TabIndex = 23;
            mibAgeTo.TagText = "";
            // 
            // mibInterfaceOut
            // 
            mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            mibInterfaceOut.InputText = "";
            mibInterfaceOut.Location = new System.Drawing.Point(124, 350);
            mibInterfaceOut.MaintenanceInputProperty = null;
            mibInterfaceOut.MaxLength = 0;
            mibInterfaceOut.Name = "mibInterfaceOut";
            mibInterfaceOut.Size = new System.Drawing.Size(172, 20);
            mibInterfaceOut.TabIndex = 29;
            mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            lblInterfaceOut.AutoSize = true;
            lblInterfaceOut.Location = new System.Drawing.Point(10, 354);
            lblInterfaceOut.Name = "lblInterfaceOut";
            lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            lblInterfaceOut.TabIndex = 28;
            lblInterfaceOut.Text = "Interface Out";
            // 
            // mibEDFlag
            // 
            mibEDFlag.BackColor = System.Drawing.SystemColors.Window;
            mibEDFlag.InputText = "";
            mibEDFlag.Location = new System.Drawing.Point(124, 376);
            mibEDFlag.MaintenanceInputProperty = null;
            mibEDFlag.MaxLength = 0;
            mibEDFlag.Name = "mibEDFlag";
            mibEDFlag.Size = new System.Drawing.Size(172, 20);
            mibEDFlag.TabIndex = 31;
            mibEDFlag.TagText = "";
            // 
            // lblEDFlag
            // 
            lblEDFlag.AutoSize = true;
            lblEDFlag.Location = new System.Drawing.Point(10, 380);
            lblEDFlag.Name = "lblEDFlag";
            lblEDFlag.Size = new System.Drawing.Size(69, 13);
            lblEDFlag.TabIndex = 30;
            lblEDFlag.Text = "ED Discharge";
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.Controls.Add(mibEDFlag);
            panel1.Controls.Add(lblEDFlag);
            panel1.Controls.Add(mibInterfaceOut);
            panel1.Controls.Add(lblInterfaceOut);
            panel1.Controls.Add(pnlButtons);
            panel1.Controls.Add(mibAgeTo);
            panel1.Controls.Add(mibAgeFrom);
            panel1.Controls.Add(mibGender);
            panel1.Controls.Add(mibMostResponsible);
            panel1.Controls.Add(mibICDNotes);
            panel1.Controls.Add(mibValidTo);
            panel1.Controls.Add(mibValidFrom);
            panel1.Controls.Add(mibLookUpNote);
            panel1.Controls.Add(mibDefaultDescription);
            panel1.Controls.Add(mibUserDescription);
            panel1.Controls.Add(mibValidationCode);
            panel1.Controls.Add(mibUserDisplayCode);
            panel1.Controls.Add(lblAgeTo);
            panel1.Controls.Add(lblAgeFrom);
            panel1.Controls.Add(lblLotGender);
            panel1.Controls.Add(lblMostResponsible);
            panel1.Controls.Add(lblICDNotes);
            panel1.Controls.Add(lblValidTo);
            panel1.Controls.Add(lblValidFrom);
            panel1.Controls.Add(lblLookUpNote);
            panel1.Controls.Add(lblUserDescription);
            panel1.Controls.Add(lblDefaultDescription);
            panel1.Controls.Add(lblValidationCode);
            panel1.Controls.Add(lblUserDisplayCode);
            panel1.Dock = System.Windows.Forms.DockStyle.Left;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(330, 388);
            panel1.TabIndex = 0;
            // 
            // pnlButtons
            // 
            pnlButtons.Controls.Add(wbtnInterventionLinks);
            pnlButtons.Controls.Add(wbtnDiagnosisLinks);
            pnlButtons.Controls.Add(wbtnProjectLink);
            pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            pnlButtons.Location = new System.Drawing.Point(0, 0);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new System.Drawing.Size(330, 32);
            pnlButtons.TabIndex = 32;
            // 
            // wbtnInterventionLinks
            // 
            wbtnInterventionLinks.Image = (System.Drawing.Image)resources.GetObject("wbtnInterventionLinks.Image");
            wbtnInterventionLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            wbtnInterventionLinks.Location = new System.Drawing.Point(65, 3);
            wbtnInterventionLinks.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            wbtnInterventionLinks.Name = "wbtnInterventionLinks";
            wbtnInterventionLinks.Size = new System.Drawing.Size(25, 25);
            wbtnInterventionLinks.TabIndex = 2;
            wbtnInterventionLinks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wbtnDiagnosisLinks
            // 
            wbtnDiagnosisLinks.Image = (System.Drawing.Image)resources.GetObject("wbtnDiagnosisLinks.Image");
            wbtnDiagnosisLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            wbtnDiagnosisLinks.Location = new System.Drawing.Point(34, 3);
            wbtnDiagnosisLinks.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            wbtnDiagnosisLinks.Name = "wbtnDiagnosisLinks";
            wbtnDiagnosisLinks.Size = new System.Drawing.Size(25, 25);
            wbtnDiagnosisLinks.TabIndex = 1;
            wbtnDiagnosisLinks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wbtnProjectLink
            // 
            wbtnProjectLink.Image = (System.Drawing.Image)resources.GetObject("wbtnProjectLink.Image");
            wbtnProjectLink.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            wbtnProjectLink.Location = new System.Drawing.Point(3, 3);
            wbtnProjectLink.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            wbtnProjectLink.Name = "wbtnProjectLink";
            wbtnProjectLink.Size = new System.Drawing.Size(25, 25);
            wbtnProjectLink.TabIndex = 0;
            wbtnProjectLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MaintLookUpDiagnosis
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel2);
            Controls.Add(splitter1);
            Controls.Add(panel1);
            Name = "MaintLookUpDiagnosis";
            Size = new System.Drawing.Size(793, 474);
            panel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            pnlButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
		#endregion Windows Form Designer generated code
	}
}
