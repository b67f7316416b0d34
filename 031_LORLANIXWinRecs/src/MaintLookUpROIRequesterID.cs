/*
 * A maintenance work area for one look-up record with requester details: codes, descriptions,
 * validity dates, address, billing address, phone and fax, and several list-driven levels and
 * types. The host drives it through ExecuteAction. Fill copies values from the shared
 * IMaintenanceElements collection into the input boxes and locks or unlocks them by record state.
 * New and Edit unlock them, Keep writes every box back into the collection, and Cancel refills
 * from the collection. The value-changed handlers set IsUpdated, and some of them also mirror
 * typed values into dependent boxes, such as the billing address copying the main address while
 * "Billing Same Address" is checked.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.BatchInterchange;
using LORLANIX.DynamicLoad;
using LORLANIX.Encryption;
using LORLANIX.Tools;
using LORLANIX.Zipper;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Maintenance work area for ROI requester look-up entries.
	/// </summary>
	public class MaintLookUpROIRequesterID : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary>
		/// Container for designer-created components such as the image lists; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ImageList imglStatus;
		private System.Windows.Forms.ImageList imglTrigger;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Interchange panel on the right-hand side. It is built from the element collection in
		/// Fill, cleared in New, saved and locked in Keep, and re-enabled in Edit; its list-change
		/// event marks the record as updated.
		/// </summary>
		private MaintenanceInterchange maintenanceInterchange1;
		private System.Windows.Forms.Label lblUserDisplayCode;
		private System.Windows.Forms.Label lblValidationCode;
		private System.Windows.Forms.Label lblDefaultDescription;
		private System.Windows.Forms.Label lblUserDescription;
		private System.Windows.Forms.Label lblLookUpNote;
		private System.Windows.Forms.Label lblValidFrom;
		private System.Windows.Forms.Label lblValidTo;
		private System.Windows.Forms.Label lblCity;
		private System.Windows.Forms.Label lblProvience;
		private System.Windows.Forms.Label lblCountry;
		private System.Windows.Forms.Panel panel1;
		private MaintenanceInputBox mibCity;
		private MaintenanceInputBox mibValidTo;
		private MaintenanceInputBox mibValidFrom;
		private MaintenanceInputBox mibLookUpNote;
		private MaintenanceInputBox mibDefaultDescription;
		private MaintenanceInputBox mibUserDescription;
		private MaintenanceInputBox mibValidationCode;
		private MaintenanceInputBox mibUserDisplayCode;
		private MaintenanceInputBox mibCountry;
		private MaintenanceInputBox mibProvince;
		private MaintenanceInputBox mibAddress;
		private System.Windows.Forms.Label lblAddress;
		/// <summary>
		/// Check-type box. The handlers treat an InputText of "1" as checked, and while it is
		/// checked the five billing boxes follow the main address boxes and are disabled.
		/// </summary>
		private MaintenanceInputBox mibBillingSame;
		private System.Windows.Forms.Label lblBillingSame;
		private MaintenanceInputBox mibPostalCode;
		private System.Windows.Forms.Label lblPostalCode;
		private MaintenanceInputBox mibBillingPostalCode;
		private System.Windows.Forms.Label lblBillingPostalCode;
		private MaintenanceInputBox mibBillingCountry;
		private System.Windows.Forms.Label lblBillingCountry;
		private MaintenanceInputBox mibBillingProvince;
		private System.Windows.Forms.Label lblBillingProvince;
		private MaintenanceInputBox mibBillingCity;
		private System.Windows.Forms.Label lblBillingCity;
		private MaintenanceInputBox mibBillingAddress;
		private System.Windows.Forms.Label lblBillingAddress;
		private MaintenanceInputBox mibCostLevel;
		private System.Windows.Forms.Label lblCostLevel;
		private MaintenanceInputBox mibMaxTaxLevel;
		private System.Windows.Forms.Label lblMaxTaxLevel;
		private MaintenanceInputBox mibRequesterType;
		private System.Windows.Forms.Label lblRequesterType;
		private MaintenanceInputBox mibFax;
		private System.Windows.Forms.Label lblFax;
		private MaintenanceInputBox mibPhoneExt;
		private System.Windows.Forms.Label lblPhoneExt;
		private MaintenanceInputBox mibPhone;
		private System.Windows.Forms.Label lblPhone;
		private Xceed.Editors.WinButton wbtnProfileLinks;
		private MaintenanceInputBox mibInterfaceOut;
		private System.Windows.Forms.Label lblInterfaceOut;

		/// <summary>
		/// The order of the steps matters: the controls must exist before MaintenanceElements is
		/// set, and Build reads CoreController from MaintenanceElements, so the assignment must
		/// come first. Fill, Keep and Print later read column names and the table name from the
		/// same MaintenanceWorkAreaTypeAttributes that is passed to the layout fetch here.
		/// </summary>
		public MaintLookUpROIRequesterID(IMaintenanceElements maintenanceElements)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Set wim element
			MaintenanceElements = maintenanceElements;

			// Initile controls
			Build();

			// Fetch layout from database
			cFetchLookUpLayout.Execute(304, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

			// Every input box reports focus through one shared handler, which forwards the box to
			// OnMaintenanceFieldFocus.
			mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

			mibAddress.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibCity.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibProvince.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibPostalCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibCountry.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibBillingSame.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibBillingAddress.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibBillingCity.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibBillingProvince.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibBillingPostalCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibBillingCountry.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibPhone.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibPhoneExt.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibFax.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibRequesterType.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibMaxTaxLevel.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibCostLevel.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

			// The user display code, validation code, user description, main address boxes,
			// billing-same box and billing postal code have their own handlers for copying or
			// uppercasing. All other boxes only set IsUpdated.
			mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
			mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
			mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
			mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

			mibAddress.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibAddress_MaintenanceInputValueChanged);
			mibCity.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibCity_MaintenanceInputValueChanged);
			mibProvince.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibProvince_MaintenanceInputValueChanged);
			mibPostalCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibPostalCode_MaintenanceInputValueChanged);
			mibCountry.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibCoutry_MaintenanceInputValueChanged);
			mibBillingSame.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibBillingSame_MaintenanceInputValueChanged);
			mibBillingAddress.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibBillingCity.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibBillingProvince.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibBillingPostalCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibBillingPostalCode_MaintenanceInputValueChanged);
			mibBillingCountry.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibPhone.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibPhoneExt.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibFax.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibRequesterType.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibMaxTaxLevel.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibCostLevel.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			// Changes to lists in the interchange panel also count as edits.
			maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);
			wbtnProfileLinks.Click += new System.EventHandler(wbtnProfileLinks_Click);
		}

		// Maintenance workarea element collection
		private IMaintenanceElements MaintenanceElements{ get; set; }

		/// <summary>
		/// Gives each input box its data type and limits. String boxes get a MaxLength of 30, 50 or
		/// 255, and the two date boxes get none. Combo boxes are filled from the "LU_LookUps" table
		/// by a code string. Province and billing province share one code, and so do country and
		/// billing country, so each pair offers the same choices.
		/// </summary>
		private void Build()
		{
			// Set visibe of control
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
			mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibInterfaceOut.MaxLength = 50;

			mibAddress.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibAddress.MaxLength = 255;
			mibCity.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibCity.MaxLength = 30;
			mibProvince.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_LookUps", "2080307"));
			mibPostalCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibPostalCode.MaxLength = 50;
			mibCountry.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_LookUps", "2080308"));
			mibBillingSame.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibBillingAddress.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibBillingAddress.MaxLength = 255;
			mibBillingCity.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibBillingCity.MaxLength = 30;
			mibBillingProvince.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_LookUps", "2080307"));
			mibBillingPostalCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibBillingPostalCode.MaxLength = 50;
			mibBillingCountry.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_LookUps", "2080308"));

			mibPhone.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibPhone.MaxLength = 50;
			mibPhoneExt.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibPhoneExt.MaxLength = 50;
			mibFax.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibFax.MaxLength = 50;
			mibRequesterType.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_LookUps", "2080317"));
			mibMaxTaxLevel.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_LookUps", "2080909"));
			mibCostLevel.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_LookUps", "2080412"));
		}

		/// <summary>
		/// Rebuilds the interchange panel from the current element collection; Fill calls it after
		/// the input boxes are loaded.
		/// </summary>
		private void FillInterfaceValue()
		{
			maintenanceInterchange1.Build(MaintenanceElements);
		}
		/// <summary>
		/// Saves the interchange panel's values and then disables the panel, so after a Keep it
		/// stays read-only until Edit or New enables it again.
		/// </summary>
		private void KeepInterfaceValue()
		{
			maintenanceInterchange1.Keep();
			maintenanceInterchange1.EnableControl(false);
		}

		/// <summary>
		/// Saves the boxes through Keep and reports success. Keep always returns true, so Release
		/// does too.
		/// </summary>
		private bool Release()
		{
			// Keep all of the data in the maintenance element collection
			Keep();
			return true;
		}

		/// <summary>
		/// Reloads the form from the element collection. The first eight boxes read keys that are
		/// looked up in the layout attributes: for example, the element key is the value of
		/// attribute "UserCodeColumn". The remaining boxes use fixed element names.
		/// </summary>
		private void Fill()
		{
			//Clean all the controls
			cClearXceedControls.Execute(this.Controls);

			// Fill each control with information from database.
			mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
			mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
			mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
			mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
			mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
			mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
			mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
			mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
			// These boxes use fixed element names instead of attribute-mapped ones; Keep writes
			// the same names, so the two lists must stay in step.
			mibAddress.InputText = MaintenanceElements["Address"];
			mibCity.InputText = MaintenanceElements["City"];
			mibProvince.InputText = MaintenanceElements["Province"];
			mibPostalCode.InputText = MaintenanceElements["PostalCode"];
			mibCountry.InputText = MaintenanceElements["Country"];
			mibBillingAddress.InputText = MaintenanceElements["BillingAddress"];
			mibBillingCity.InputText = MaintenanceElements["BillingCity"];
			mibBillingProvince.InputText = MaintenanceElements["BillingProvince"];
			mibBillingPostalCode.InputText = MaintenanceElements["BillingPostalCode"];
			mibBillingCountry.InputText = MaintenanceElements["BillingCountry"];
			mibPhone.InputText = MaintenanceElements["Phone"];
			mibPhoneExt.InputText = MaintenanceElements["PhoneExt"];
			mibFax.InputText = MaintenanceElements["Fax"];
			mibRequesterType.InputText = MaintenanceElements["RequesterType"];
			mibMaxTaxLevel.InputText = MaintenanceElements["MaxTaxLevel"];
			mibCostLevel.InputText = MaintenanceElements["CostLevel"];

			// The interchange panel is built only after the fields are loaded, so it sees the same
			// element collection state.
			FillInterfaceValue();

			// Set recordstate to all control on the panel within parent, then depends on recordstate to deciede enable or disable
			cSetXceedControlsRecordState.Execute(this.Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));

			// For an existing record, users who are not LORLANIX coders cannot change the
			// validation code or default description. This runs after the record-state call, which
			// would otherwise leave the two boxes enabled in Edit state.
			if (MaintenanceElements.RecordState != eMaintRecordState.New)
			{
				if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
				{
					mibValidationCode.EnableControl(false);
					mibDefaultDescription.EnableControl(false);
				}
			}

			// Then remove the indicator of updated
			IsUpdated = false;
		}

		/// <summary>
		/// Starts a blank record: it clears the input boxes and the interchange panel and unlocks
		/// everything. It does not touch the element collection, so a later Cancel refills from
		/// whatever the collection still holds.
		/// </summary>
		private void New()
		{
			//Clean all the controls
			cClearXceedControls.Execute(this.Controls);

			// Clear the interchange values
			maintenanceInterchange1.Clear();

			// Keep disables the interchange panel, so it has to be re-enabled here for the new
			// record.
			maintenanceInterchange1.EnableControl(true);
        
			// Set recordstate to all control on the panel within parent, then depends on recordstate to deciede enable or disable
			cSetXceedControlsRecordState.Execute(this.Controls, true);
		}

		/// <summary>
		/// Unlocks the current values for editing without reloading them. Both the interchange
		/// panel's control and its values are enabled, unlike New, which enables only the control.
		/// </summary>
		private void Edit()
		{
			maintenanceInterchange1.EnableControl(true);
			maintenanceInterchange1.EnableValue(true);
			// Set recordstate to all control on the panel within parent, then depends on recordstate to deciede enable or disable
			cSetXceedControlsRecordState.Execute(this.Controls, true);
			// This must follow the record-state call, which enables all controls; it then locks
			// the two coder-only boxes for other users.
			if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				mibValidationCode.EnableControl(false);
				mibDefaultDescription.EnableControl(false);
			}
		}

		/// <summary>
		/// Writes every input box back into the element collection under the same keys that Fill
		/// reads, then stores and locks the interchange panel. The billing-same box is neither
		/// written here nor read in Fill.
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
			MaintenanceElements["Address"] = mibAddress.InputText;
			MaintenanceElements["City"] = mibCity.InputText;
			MaintenanceElements["Province"] = mibProvince.InputText;
			MaintenanceElements["PostalCode"] = mibPostalCode.InputText;
			MaintenanceElements["Country"] = mibCountry.InputText;
			MaintenanceElements["BillingAddress"] = mibBillingAddress.InputText;
			MaintenanceElements["BillingCity"] = mibBillingCity.InputText;
			MaintenanceElements["BillingProvince"] = mibBillingProvince.InputText;
			MaintenanceElements["BillingPostalCode"] = mibBillingPostalCode.InputText;
			MaintenanceElements["BillingCountry"] = mibBillingCountry.InputText;
			MaintenanceElements["Phone"] = mibPhone.InputText;
			MaintenanceElements["PhoneExt"] = mibPhoneExt.InputText;
			MaintenanceElements["Fax"] = mibFax.InputText;
			MaintenanceElements["RequesterType"] = mibRequesterType.InputText;
			MaintenanceElements["MaxTaxLevel"] = mibMaxTaxLevel.InputText;
			MaintenanceElements["CostLevel"] = mibCostLevel.InputText;

			// Store the interchange values and lock the panel
			KeepInterfaceValue();

			// For a new record only, cDefaultInterfaceValue is given the user display code. When
			// it returns true, the interchange panel is rebuilt so that it shows the updated
			// element values.
			if (MaintenanceElements.RecordState == eMaintRecordState.New)
			{
				if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
				{
					maintenanceInterchange1.Build(MaintenanceElements);
				}
			}
			
			return true;
		}

		/// <summary>
		/// Refills from the element collection, so it restores whatever Keep last wrote or the
		/// values first loaded.
		/// </summary>
		private void Cancel()
		{
			// If "Cancel" was bottom clicked, the data could be refilled. But it hasn't made reload from databse.
			Fill();
		}

		/// <summary>
		/// Maintenance workare action
		/// </summary>
		/// <param name="maintenanceAction"></param>
		/// <returns></returns>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			// Release, Keep and Verify return their own result. Fill, New, Edit, Cancel, Print and
			// any unlisted action end with false.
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
				// Opens report selection for this record, passing its RecordID, the look-up table
				// name from the layout attributes, and the "LookUp" category.
				case eMaintenanceAction.Print:
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null,  MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
					break;
				// This work area has no field checks, so verification always passes.
				case eMaintenanceAction.Verify:
					return true;
			}
			return false;
		}

		// Process the tab keypress if one of the input boxes on the current panel.
		// ProcessKeyPreview does not get called unless there is a child of this component with no child controls focused
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			// Process when the Enter key is pressed
			if (m.Msg == 256 && (int)m.WParam == 13)
			{
				// Process the next one between two input box
				this.ProcessTabKey(true);
			}

			// 256 is the Win32 WM_KEYDOWN message and 13 is the Enter key code. The message is
			// still passed to the base, so Enter is processed normally in addition to moving
			// focus.
			return base.ProcessKeyPreview(ref m);
		}

		/// <summary>
		/// Raised when a list in the interchange panel changes; edits there count the same as edits
		/// in the input boxes.
		/// </summary>
		private void maintenanceInterchange1_MaintenanceMultipleListChanged()
		{
			// Set up to indicator data has been updated
			IsUpdated = true;
		}

		/// <summary>
		/// Shared focus handler; the host learns which field has focus through
		/// OnMaintenanceFieldFocus.
		/// </summary>
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			// FocusChanged
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		/// <summary>
		/// Shared handler for boxes that need no side effects beyond marking the record as changed.
		/// </summary>
		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			// Set up to indicator data has been updated
			IsUpdated = true;
		}

		private void mibRegionLink_MaintenanceInputValueChanged(string value)
		{
			// Set up to indicator data has been updated
			IsUpdated = true;
		}

		/// <summary>
		/// Fills in defaults from the display code only while the stored element is empty. For
		/// example, on a new record, typing "abc" copies "abc" into the validation code and
		/// interface-out boxes. Once a record has a non-empty "ValidateCode" or "InterfaceOut"
		/// element in the collection, the corresponding box is left alone.
		/// </summary>
		private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
		{
			// Set up to indicator data has been updated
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
		/// Validation codes are kept in uppercase, so typing "abc" leaves "ABC" in the box.
		/// </summary>
		private void mibValidationCode_MaintenanceInputValueChanged(string value)
		{
			// Set up to indicator data has been updated
			IsUpdated = true;
			// Convert to uppercase
			mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
		}


		/// <summary>
		/// The default description follows the user description only while the stored
		/// "ValidateDescription" element is empty.
		/// </summary>
		private void mibUserDescription_MaintenanceInputValueChanged(string value)
		{
			// Set up to indicator data has been updated
			IsUpdated = true;

			if (MaintenanceElements["ValidateDescription"].Length == 0)
			{
				mibDefaultDescription.InputText = mibUserDescription.InputText;
			}
		}
		
		/// <summary>
		/// When the box is checked ("1"), the five main address parts are copied into the billing
		/// boxes and those boxes are locked. Any other value unlocks them but leaves the copied
		/// values in place.
		/// </summary>
		private void mibBillingSame_MaintenanceInputValueChanged(string value)
		{
			// Set up to indicator data has been updated
			IsUpdated = true;

			if(mibBillingSame.InputText == "1")
			{
				mibBillingAddress.InputText = mibAddress.InputText;
				mibBillingCity.InputText = mibCity.InputText;
				mibBillingProvince.InputText = mibProvince.InputText;
				mibBillingPostalCode.InputText = mibPostalCode.InputText;
				mibBillingCountry.InputText = mibCountry.InputText;

				mibBillingAddress.EnableControl(false);
				mibBillingCity.EnableControl(false);
				mibBillingProvince.EnableControl(false);
				mibBillingPostalCode.EnableControl(false);
				mibBillingCountry.EnableControl(false);
			}
			else
			{
				mibBillingAddress.EnableControl(true);
				mibBillingCity.EnableControl(true);
				mibBillingProvince.EnableControl(true);
				mibBillingPostalCode.EnableControl(true);
				mibBillingCountry.EnableControl(true);
			}
		}

		/// <summary>
		/// Each of the main address handlers below keeps its billing counterpart equal while
		/// billing-same is checked.
		/// </summary>
		private void mibAddress_MaintenanceInputValueChanged(string value)
		{
			// Set up to indicator data has been updated
			IsUpdated = true;
			if (mibBillingSame.InputText == "1")
			{
				mibBillingAddress.InputText = mibAddress.InputText;
			}
		}
		private void mibCity_MaintenanceInputValueChanged(string value)
		{
			// Set up to indicator data has been updated
			IsUpdated = true;
			if (mibBillingSame.InputText == "1")
			{
				mibBillingCity.InputText = mibCity.InputText;
			}
		}
		private void mibProvince_MaintenanceInputValueChanged(string value)
		{
			// Set up to indicator data has been updated
			IsUpdated = true;
			if (mibBillingSame.InputText == "1")
			{
				mibBillingProvince.InputText = mibProvince.InputText;
			}
		}
		/// <summary>
		/// The postal code is uppercased before it is copied, so "ab1 2cd" becomes "AB1 2CD" in
		/// both the main and billing boxes.
		/// </summary>
		private void mibPostalCode_MaintenanceInputValueChanged(string value)
		{
			// Set up to indicator data has been updated
			IsUpdated = true;
			mibPostalCode.InputText = mibPostalCode.InputText.ToUpper();
			if (mibBillingSame.InputText == "1")
			{
				mibBillingPostalCode.InputText = mibPostalCode.InputText;
			}
		}
		private void mibCoutry_MaintenanceInputValueChanged(string value)
		{
			// Set up to indicator data has been updated
			IsUpdated = true;
			if (mibBillingSame.InputText == "1")
			{
				mibBillingCountry.InputText = mibCountry.InputText;
			}
		}
		/// <summary>
		/// The billing postal code is uppercased. While billing-same is checked, it is then
		/// replaced by the main postal code, so billing keeps following the main value.
		/// </summary>
		private void mibBillingPostalCode_MaintenanceInputValueChanged(string value)
		{
			// Set up to indicator data has been updated
			IsUpdated = true;
			mibBillingPostalCode.InputText = mibBillingPostalCode.InputText.ToUpper();
			if (mibBillingSame.InputText == "1")
			{
				mibBillingPostalCode.InputText = mibPostalCode.InputText;
			}
		}

		/// <summary>
		/// Opens the profile links view for the current element collection.
		/// </summary>
		private void wbtnProfileLinks_Click(object sender, System.EventArgs e)
		{
			cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit dispose; base disposal always runs.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpROIRequesterID));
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
			this.lblCity = new System.Windows.Forms.Label();
			this.lblProvience = new System.Windows.Forms.Label();
			this.lblCountry = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.mibInterfaceOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblInterfaceOut = new System.Windows.Forms.Label();
			this.wbtnProfileLinks = new Xceed.Editors.WinButton();
			this.mibCostLevel = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblCostLevel = new System.Windows.Forms.Label();
			this.mibMaxTaxLevel = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblMaxTaxLevel = new System.Windows.Forms.Label();
			this.mibRequesterType = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblRequesterType = new System.Windows.Forms.Label();
			this.mibFax = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblFax = new System.Windows.Forms.Label();
			this.mibPhoneExt = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblPhoneExt = new System.Windows.Forms.Label();
			this.mibPhone = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblPhone = new System.Windows.Forms.Label();
			this.mibBillingPostalCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblBillingPostalCode = new System.Windows.Forms.Label();
			this.mibBillingCountry = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblBillingCountry = new System.Windows.Forms.Label();
			this.mibBillingProvince = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblBillingProvince = new System.Windows.Forms.Label();
			this.mibBillingCity = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblBillingCity = new System.Windows.Forms.Label();
			this.mibBillingAddress = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblBillingAddress = new System.Windows.Forms.Label();
			this.mibBillingSame = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblBillingSame = new System.Windows.Forms.Label();
			this.mibPostalCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblPostalCode = new System.Windows.Forms.Label();
			this.mibAddress = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblAddress = new System.Windows.Forms.Label();
			this.mibCountry = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibProvince = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibCity = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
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
			this.splitter1.Size = new System.Drawing.Size(3, 691);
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
			this.panel2.Size = new System.Drawing.Size(313, 691);
			this.panel2.TabIndex = 1;
			// 
			// maintenanceInterchange1
			// 
			this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
			this.maintenanceInterchange1.Name = "maintenanceInterchange1";
			this.maintenanceInterchange1.Size = new System.Drawing.Size(313, 691);
			this.maintenanceInterchange1.TabIndex = 0;
			// 
			// lblUserDisplayCode
			// 
			this.lblUserDisplayCode.AutoSize = true;
			this.lblUserDisplayCode.Location = new System.Drawing.Point(19, 48);
			this.lblUserDisplayCode.Name = "lblUserDisplayCode";
			this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
			this.lblUserDisplayCode.TabIndex = 0;
			this.lblUserDisplayCode.Text = "User Display Code";
			// 
			// lblValidationCode
			// 
			this.lblValidationCode.AutoSize = true;
			this.lblValidationCode.Location = new System.Drawing.Point(19, 73);
			this.lblValidationCode.Name = "lblValidationCode";
			this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
			this.lblValidationCode.TabIndex = 2;
			this.lblValidationCode.Text = "Validation Code";
			// 
			// lblDefaultDescription
			// 
			this.lblDefaultDescription.AutoSize = true;
			this.lblDefaultDescription.Location = new System.Drawing.Point(19, 123);
			this.lblDefaultDescription.Name = "lblDefaultDescription";
			this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
			this.lblDefaultDescription.TabIndex = 6;
			this.lblDefaultDescription.Text = "Default Description";
			// 
			// lblUserDescription
			// 
			this.lblUserDescription.AutoSize = true;
			this.lblUserDescription.Location = new System.Drawing.Point(19, 98);
			this.lblUserDescription.Name = "lblUserDescription";
			this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
			this.lblUserDescription.TabIndex = 4;
			this.lblUserDescription.Text = "User Description";
			// 
			// lblLookUpNote
			// 
			this.lblLookUpNote.AutoSize = true;
			this.lblLookUpNote.Location = new System.Drawing.Point(19, 148);
			this.lblLookUpNote.Name = "lblLookUpNote";
			this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
			this.lblLookUpNote.TabIndex = 8;
			this.lblLookUpNote.Text = "Look Up Note";
			// 
			// lblValidFrom
			// 
			this.lblValidFrom.AutoSize = true;
			this.lblValidFrom.Location = new System.Drawing.Point(19, 173);
			this.lblValidFrom.Name = "lblValidFrom";
			this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
			this.lblValidFrom.TabIndex = 10;
			this.lblValidFrom.Text = "Valid From";
			// 
			// lblValidTo
			// 
			this.lblValidTo.AutoSize = true;
			this.lblValidTo.Location = new System.Drawing.Point(19, 198);
			this.lblValidTo.Name = "lblValidTo";
			this.lblValidTo.Size = new System.Drawing.Size(46, 13);
			this.lblValidTo.TabIndex = 12;
			this.lblValidTo.Text = "Valid To";
			// 
			// lblCity
			// 
			this.lblCity.AutoSize = true;
			this.lblCity.Location = new System.Drawing.Point(19, 250);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(24, 13);
			this.lblCity.TabIndex = 16;
			this.lblCity.Text = "City";
			// 
			// lblProvience
			// 
			this.lblProvience.AutoSize = true;
			this.lblProvience.Location = new System.Drawing.Point(19, 276);
			this.lblProvience.Name = "lblProvience";
			this.lblProvience.Size = new System.Drawing.Size(49, 13);
			this.lblProvience.TabIndex = 18;
			this.lblProvience.Text = "Province";
			// 
			// lblCountry
			// 
			this.lblCountry.AutoSize = true;
			this.lblCountry.Location = new System.Drawing.Point(19, 328);
			this.lblCountry.Name = "lblCountry";
			this.lblCountry.Size = new System.Drawing.Size(43, 13);
			this.lblCountry.TabIndex = 22;
			this.lblCountry.Text = "Country";
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.mibInterfaceOut);
			this.panel1.Controls.Add(this.lblInterfaceOut);
			this.panel1.Controls.Add(this.wbtnProfileLinks);
			this.panel1.Controls.Add(this.mibCostLevel);
			this.panel1.Controls.Add(this.lblCostLevel);
			this.panel1.Controls.Add(this.mibMaxTaxLevel);
			this.panel1.Controls.Add(this.lblMaxTaxLevel);
			this.panel1.Controls.Add(this.mibRequesterType);
			this.panel1.Controls.Add(this.lblRequesterType);
			this.panel1.Controls.Add(this.mibFax);
			this.panel1.Controls.Add(this.lblFax);
			this.panel1.Controls.Add(this.mibPhoneExt);
			this.panel1.Controls.Add(this.lblPhoneExt);
			this.panel1.Controls.Add(this.mibPhone);
			this.panel1.Controls.Add(this.lblPhone);
			this.panel1.Controls.Add(this.mibBillingPostalCode);
			this.panel1.Controls.Add(this.lblBillingPostalCode);
			this.panel1.Controls.Add(this.mibBillingCountry);
			this.panel1.Controls.Add(this.lblBillingCountry);
			this.panel1.Controls.Add(this.mibBillingProvince);
			this.panel1.Controls.Add(this.lblBillingProvince);
			this.panel1.Controls.Add(this.mibBillingCity);
			this.panel1.Controls.Add(this.lblBillingCity);
			this.panel1.Controls.Add(this.mibBillingAddress);
			this.panel1.Controls.Add(this.lblBillingAddress);
			this.panel1.Controls.Add(this.mibBillingSame);
			this.panel1.Controls.Add(this.lblBillingSame);
			this.panel1.Controls.Add(this.mibPostalCode);
			this.panel1.Controls.Add(this.lblPostalCode);
			this.panel1.Controls.Add(this.mibAddress);
			this.panel1.Controls.Add(this.lblAddress);
			this.panel1.Controls.Add(this.mibCountry);
			this.panel1.Controls.Add(this.mibProvince);
			this.panel1.Controls.Add(this.mibCity);
			this.panel1.Controls.Add(this.mibValidTo);
			this.panel1.Controls.Add(this.mibValidFrom);
			this.panel1.Controls.Add(this.mibLookUpNote);
			this.panel1.Controls.Add(this.mibDefaultDescription);
			this.panel1.Controls.Add(this.mibUserDescription);
			this.panel1.Controls.Add(this.mibValidationCode);
			this.panel1.Controls.Add(this.mibUserDisplayCode);
			this.panel1.Controls.Add(this.lblCountry);
			this.panel1.Controls.Add(this.lblProvience);
			this.panel1.Controls.Add(this.lblCity);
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
			this.panel1.Size = new System.Drawing.Size(308, 691);
			this.panel1.TabIndex = 0;
			// 
			// mibInterfaceOut
			// 
			this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
			this.mibInterfaceOut.InputText = "";
			this.mibInterfaceOut.Location = new System.Drawing.Point(130, 662);
			this.mibInterfaceOut.MaintenanceInputProperty = null;
			this.mibInterfaceOut.MaxLength = 0;
			this.mibInterfaceOut.Name = "mibInterfaceOut";
			this.mibInterfaceOut.Size = new System.Drawing.Size(159, 20);
			this.mibInterfaceOut.TabIndex = 49;
			this.mibInterfaceOut.TagText = "";
			// 
			// lblInterfaceOut
			// 
			this.lblInterfaceOut.AutoSize = true;
			this.lblInterfaceOut.Location = new System.Drawing.Point(19, 666);
			this.lblInterfaceOut.Name = "lblInterfaceOut";
			this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
			this.lblInterfaceOut.TabIndex = 48;
			this.lblInterfaceOut.Text = "Interface Out";
			// 
			// wbtnProfileLinks
			// 
			this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
			this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.wbtnProfileLinks.Location = new System.Drawing.Point(167, 3);
			this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
			this.wbtnProfileLinks.Name = "wbtnProfileLinks";
			this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
			this.wbtnProfileLinks.TabIndex = 50;
			this.wbtnProfileLinks.Text = "Profile Links";
			this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mibCostLevel
			// 
			this.mibCostLevel.BackColor = System.Drawing.SystemColors.Window;
			this.mibCostLevel.InputText = "";
			this.mibCostLevel.Location = new System.Drawing.Point(130, 636);
			this.mibCostLevel.MaintenanceInputProperty = null;
			this.mibCostLevel.MaxLength = 0;
			this.mibCostLevel.Name = "mibCostLevel";
			this.mibCostLevel.Size = new System.Drawing.Size(159, 20);
			this.mibCostLevel.TabIndex = 47;
			this.mibCostLevel.TagText = "";
			// 
			// lblCostLevel
			// 
			this.lblCostLevel.AutoSize = true;
			this.lblCostLevel.Location = new System.Drawing.Point(19, 640);
			this.lblCostLevel.Name = "lblCostLevel";
			this.lblCostLevel.Size = new System.Drawing.Size(57, 13);
			this.lblCostLevel.TabIndex = 46;
			this.lblCostLevel.Text = "Cost Level";
			// 
			// mibMaxTaxLevel
			// 
			this.mibMaxTaxLevel.BackColor = System.Drawing.SystemColors.Window;
			this.mibMaxTaxLevel.InputText = "";
			this.mibMaxTaxLevel.Location = new System.Drawing.Point(130, 610);
			this.mibMaxTaxLevel.MaintenanceInputProperty = null;
			this.mibMaxTaxLevel.MaxLength = 0;
			this.mibMaxTaxLevel.Name = "mibMaxTaxLevel";
			this.mibMaxTaxLevel.Size = new System.Drawing.Size(159, 20);
			this.mibMaxTaxLevel.TabIndex = 45;
			this.mibMaxTaxLevel.TagText = "";
			// 
			// lblMaxTaxLevel
			// 
			this.lblMaxTaxLevel.AutoSize = true;
			this.lblMaxTaxLevel.Location = new System.Drawing.Point(19, 614);
			this.lblMaxTaxLevel.Name = "lblMaxTaxLevel";
			this.lblMaxTaxLevel.Size = new System.Drawing.Size(77, 13);
			this.lblMaxTaxLevel.TabIndex = 44;
			this.lblMaxTaxLevel.Text = "Max Tax Level";
			// 
			// mibRequesterType
			// 
			this.mibRequesterType.BackColor = System.Drawing.SystemColors.Window;
			this.mibRequesterType.InputText = "";
			this.mibRequesterType.Location = new System.Drawing.Point(130, 584);
			this.mibRequesterType.MaintenanceInputProperty = null;
			this.mibRequesterType.MaxLength = 0;
			this.mibRequesterType.Name = "mibRequesterType";
			this.mibRequesterType.Size = new System.Drawing.Size(159, 20);
			this.mibRequesterType.TabIndex = 43;
			this.mibRequesterType.TagText = "";
			// 
			// lblRequesterType
			// 
			this.lblRequesterType.AutoSize = true;
			this.lblRequesterType.Location = new System.Drawing.Point(19, 588);
			this.lblRequesterType.Name = "lblRequesterType";
			this.lblRequesterType.Size = new System.Drawing.Size(83, 13);
			this.lblRequesterType.TabIndex = 42;
			this.lblRequesterType.Text = "Requester Type";
			// 
			// mibFax
			// 
			this.mibFax.BackColor = System.Drawing.SystemColors.Window;
			this.mibFax.InputText = "";
			this.mibFax.Location = new System.Drawing.Point(130, 558);
			this.mibFax.MaintenanceInputProperty = null;
			this.mibFax.MaxLength = 0;
			this.mibFax.Name = "mibFax";
			this.mibFax.Size = new System.Drawing.Size(159, 20);
			this.mibFax.TabIndex = 41;
			this.mibFax.TagText = "";
			// 
			// lblFax
			// 
			this.lblFax.AutoSize = true;
			this.lblFax.Location = new System.Drawing.Point(19, 562);
			this.lblFax.Name = "lblFax";
			this.lblFax.Size = new System.Drawing.Size(24, 13);
			this.lblFax.TabIndex = 40;
			this.lblFax.Text = "Fax";
			// 
			// mibPhoneExt
			// 
			this.mibPhoneExt.BackColor = System.Drawing.SystemColors.Window;
			this.mibPhoneExt.InputText = "";
			this.mibPhoneExt.Location = new System.Drawing.Point(130, 532);
			this.mibPhoneExt.MaintenanceInputProperty = null;
			this.mibPhoneExt.MaxLength = 0;
			this.mibPhoneExt.Name = "mibPhoneExt";
			this.mibPhoneExt.Size = new System.Drawing.Size(159, 20);
			this.mibPhoneExt.TabIndex = 39;
			this.mibPhoneExt.TagText = "";
			// 
			// lblPhoneExt
			// 
			this.lblPhoneExt.AutoSize = true;
			this.lblPhoneExt.Location = new System.Drawing.Point(19, 536);
			this.lblPhoneExt.Name = "lblPhoneExt";
			this.lblPhoneExt.Size = new System.Drawing.Size(87, 13);
			this.lblPhoneExt.TabIndex = 38;
			this.lblPhoneExt.Text = "Phone Extension";
			// 
			// mibPhone
			// 
			this.mibPhone.BackColor = System.Drawing.SystemColors.Window;
			this.mibPhone.InputText = "";
			this.mibPhone.Location = new System.Drawing.Point(130, 506);
			this.mibPhone.MaintenanceInputProperty = null;
			this.mibPhone.MaxLength = 0;
			this.mibPhone.Name = "mibPhone";
			this.mibPhone.Size = new System.Drawing.Size(159, 20);
			this.mibPhone.TabIndex = 37;
			this.mibPhone.TagText = "";
			// 
			// lblPhone
			// 
			this.lblPhone.AutoSize = true;
			this.lblPhone.Location = new System.Drawing.Point(19, 510);
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Size = new System.Drawing.Size(38, 13);
			this.lblPhone.TabIndex = 36;
			this.lblPhone.Text = "Phone";
			// 
			// mibBillingPostalCode
			// 
			this.mibBillingPostalCode.BackColor = System.Drawing.SystemColors.Window;
			this.mibBillingPostalCode.InputText = "";
			this.mibBillingPostalCode.Location = new System.Drawing.Point(130, 454);
			this.mibBillingPostalCode.MaintenanceInputProperty = null;
			this.mibBillingPostalCode.MaxLength = 0;
			this.mibBillingPostalCode.Name = "mibBillingPostalCode";
			this.mibBillingPostalCode.Size = new System.Drawing.Size(159, 20);
			this.mibBillingPostalCode.TabIndex = 33;
			this.mibBillingPostalCode.TagText = "";
			// 
			// lblBillingPostalCode
			// 
			this.lblBillingPostalCode.AutoSize = true;
			this.lblBillingPostalCode.Location = new System.Drawing.Point(19, 458);
			this.lblBillingPostalCode.Name = "lblBillingPostalCode";
			this.lblBillingPostalCode.Size = new System.Drawing.Size(94, 13);
			this.lblBillingPostalCode.TabIndex = 32;
			this.lblBillingPostalCode.Text = "Billing Postal Code";
			// 
			// mibBillingCountry
			// 
			this.mibBillingCountry.BackColor = System.Drawing.SystemColors.Window;
			this.mibBillingCountry.InputText = "";
			this.mibBillingCountry.Location = new System.Drawing.Point(130, 480);
			this.mibBillingCountry.MaintenanceInputProperty = null;
			this.mibBillingCountry.MaxLength = 0;
			this.mibBillingCountry.Name = "mibBillingCountry";
			this.mibBillingCountry.Size = new System.Drawing.Size(159, 20);
			this.mibBillingCountry.TabIndex = 35;
			this.mibBillingCountry.TagText = "";
			// 
			// lblBillingCountry
			// 
			this.lblBillingCountry.AutoSize = true;
			this.lblBillingCountry.Location = new System.Drawing.Point(19, 484);
			this.lblBillingCountry.Name = "lblBillingCountry";
			this.lblBillingCountry.Size = new System.Drawing.Size(73, 13);
			this.lblBillingCountry.TabIndex = 34;
			this.lblBillingCountry.Text = "Billing Country";
			// 
			// mibBillingProvince
			// 
			this.mibBillingProvince.BackColor = System.Drawing.SystemColors.Window;
			this.mibBillingProvince.InputText = "";
			this.mibBillingProvince.Location = new System.Drawing.Point(130, 428);
			this.mibBillingProvince.MaintenanceInputProperty = null;
			this.mibBillingProvince.MaxLength = 0;
			this.mibBillingProvince.Name = "mibBillingProvince";
			this.mibBillingProvince.Size = new System.Drawing.Size(159, 20);
			this.mibBillingProvince.TabIndex = 31;
			this.mibBillingProvince.TagText = "";
			// 
			// lblBillingProvince
			// 
			this.lblBillingProvince.AutoSize = true;
			this.lblBillingProvince.Location = new System.Drawing.Point(19, 432);
			this.lblBillingProvince.Name = "lblBillingProvince";
			this.lblBillingProvince.Size = new System.Drawing.Size(79, 13);
			this.lblBillingProvince.TabIndex = 30;
			this.lblBillingProvince.Text = "Billing Province";
			// 
			// mibBillingCity
			// 
			this.mibBillingCity.BackColor = System.Drawing.SystemColors.Window;
			this.mibBillingCity.InputText = "";
			this.mibBillingCity.Location = new System.Drawing.Point(130, 402);
			this.mibBillingCity.MaintenanceInputProperty = null;
			this.mibBillingCity.MaxLength = 0;
			this.mibBillingCity.Name = "mibBillingCity";
			this.mibBillingCity.Size = new System.Drawing.Size(159, 20);
			this.mibBillingCity.TabIndex = 29;
			this.mibBillingCity.TagText = "";
			// 
			// lblBillingCity
			// 
			this.lblBillingCity.AutoSize = true;
			this.lblBillingCity.Location = new System.Drawing.Point(19, 406);
			this.lblBillingCity.Name = "lblBillingCity";
			this.lblBillingCity.Size = new System.Drawing.Size(54, 13);
			this.lblBillingCity.TabIndex = 28;
			this.lblBillingCity.Text = "Billing City";
			// 
			// mibBillingAddress
			// 
			this.mibBillingAddress.BackColor = System.Drawing.SystemColors.Window;
			this.mibBillingAddress.InputText = "";
			this.mibBillingAddress.Location = new System.Drawing.Point(130, 376);
			this.mibBillingAddress.MaintenanceInputProperty = null;
			this.mibBillingAddress.MaxLength = 0;
			this.mibBillingAddress.Name = "mibBillingAddress";
			this.mibBillingAddress.Size = new System.Drawing.Size(159, 20);
			this.mibBillingAddress.TabIndex = 27;
			this.mibBillingAddress.TagText = "";
			// 
			// lblBillingAddress
			// 
			this.lblBillingAddress.AutoSize = true;
			this.lblBillingAddress.Location = new System.Drawing.Point(19, 380);
			this.lblBillingAddress.Name = "lblBillingAddress";
			this.lblBillingAddress.Size = new System.Drawing.Size(75, 13);
			this.lblBillingAddress.TabIndex = 26;
			this.lblBillingAddress.Text = "Billing Address";
			// 
			// mibBillingSame
			// 
			this.mibBillingSame.BackColor = System.Drawing.SystemColors.Window;
			this.mibBillingSame.InputText = "";
			this.mibBillingSame.Location = new System.Drawing.Point(130, 350);
			this.mibBillingSame.MaintenanceInputProperty = null;
			this.mibBillingSame.MaxLength = 0;
			this.mibBillingSame.Name = "mibBillingSame";
			this.mibBillingSame.Size = new System.Drawing.Size(159, 20);
			this.mibBillingSame.TabIndex = 25;
			this.mibBillingSame.TagText = "";
			// 
			// lblBillingSame
			// 
			this.lblBillingSame.AutoSize = true;
			this.lblBillingSame.Location = new System.Drawing.Point(19, 354);
			this.lblBillingSame.Name = "lblBillingSame";
			this.lblBillingSame.Size = new System.Drawing.Size(105, 13);
			this.lblBillingSame.TabIndex = 24;
			this.lblBillingSame.Text = "Billing Same Address";
			// 
			// mibPostalCode
			// 
			this.mibPostalCode.BackColor = System.Drawing.SystemColors.Window;
			this.mibPostalCode.InputText = "";
			this.mibPostalCode.Location = new System.Drawing.Point(130, 298);
			this.mibPostalCode.MaintenanceInputProperty = null;
			this.mibPostalCode.MaxLength = 0;
			this.mibPostalCode.Name = "mibPostalCode";
			this.mibPostalCode.Size = new System.Drawing.Size(159, 20);
			this.mibPostalCode.TabIndex = 21;
			this.mibPostalCode.TagText = "";
			// 
			// lblPostalCode
			// 
			this.lblPostalCode.AutoSize = true;
			this.lblPostalCode.Location = new System.Drawing.Point(19, 302);
			this.lblPostalCode.Name = "lblPostalCode";
			this.lblPostalCode.Size = new System.Drawing.Size(64, 13);
			this.lblPostalCode.TabIndex = 20;
			this.lblPostalCode.Text = "Postal Code";
			// 
			// mibAddress
			// 
			this.mibAddress.BackColor = System.Drawing.SystemColors.Window;
			this.mibAddress.InputText = "";
			this.mibAddress.Location = new System.Drawing.Point(130, 220);
			this.mibAddress.MaintenanceInputProperty = null;
			this.mibAddress.MaxLength = 0;
			this.mibAddress.Name = "mibAddress";
			this.mibAddress.Size = new System.Drawing.Size(159, 20);
			this.mibAddress.TabIndex = 15;
			this.mibAddress.TagText = "";
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.Location = new System.Drawing.Point(19, 224);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(45, 13);
			this.lblAddress.TabIndex = 14;
			this.lblAddress.Text = "Address";
			// 
			// mibCountry
			// 
			this.mibCountry.BackColor = System.Drawing.SystemColors.Window;
			this.mibCountry.InputText = "";
			this.mibCountry.Location = new System.Drawing.Point(130, 324);
			this.mibCountry.MaintenanceInputProperty = null;
			this.mibCountry.MaxLength = 0;
			this.mibCountry.Name = "mibCountry";
			this.mibCountry.Size = new System.Drawing.Size(159, 20);
			this.mibCountry.TabIndex = 23;
			this.mibCountry.TagText = "";
			// 
			// mibProvince
			// 
			this.mibProvince.BackColor = System.Drawing.SystemColors.Window;
			this.mibProvince.InputText = "";
			this.mibProvince.Location = new System.Drawing.Point(130, 272);
			this.mibProvince.MaintenanceInputProperty = null;
			this.mibProvince.MaxLength = 0;
			this.mibProvince.Name = "mibProvince";
			this.mibProvince.Size = new System.Drawing.Size(159, 20);
			this.mibProvince.TabIndex = 19;
			this.mibProvince.TagText = "";
			// 
			// mibCity
			// 
			this.mibCity.BackColor = System.Drawing.SystemColors.Window;
			this.mibCity.InputText = "";
			this.mibCity.Location = new System.Drawing.Point(130, 246);
			this.mibCity.MaintenanceInputProperty = null;
			this.mibCity.MaxLength = 0;
			this.mibCity.Name = "mibCity";
			this.mibCity.Size = new System.Drawing.Size(159, 20);
			this.mibCity.TabIndex = 17;
			this.mibCity.TagText = "";
			// 
			// mibValidTo
			// 
			this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidTo.InputText = "";
			this.mibValidTo.Location = new System.Drawing.Point(130, 194);
			this.mibValidTo.MaintenanceInputProperty = null;
			this.mibValidTo.MaxLength = 0;
			this.mibValidTo.Name = "mibValidTo";
			this.mibValidTo.Size = new System.Drawing.Size(159, 20);
			this.mibValidTo.TabIndex = 13;
			this.mibValidTo.TagText = "";
			// 
			// mibValidFrom
			// 
			this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidFrom.InputText = "";
			this.mibValidFrom.Location = new System.Drawing.Point(130, 169);
			this.mibValidFrom.MaintenanceInputProperty = null;
			this.mibValidFrom.MaxLength = 0;
			this.mibValidFrom.Name = "mibValidFrom";
			this.mibValidFrom.Size = new System.Drawing.Size(159, 20);
			this.mibValidFrom.TabIndex = 11;
			this.mibValidFrom.TagText = "";
			// 
			// mibLookUpNote
			// 
			this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
			this.mibLookUpNote.InputText = "";
			this.mibLookUpNote.Location = new System.Drawing.Point(130, 144);
			this.mibLookUpNote.MaintenanceInputProperty = null;
			this.mibLookUpNote.MaxLength = 0;
			this.mibLookUpNote.Name = "mibLookUpNote";
			this.mibLookUpNote.Size = new System.Drawing.Size(159, 20);
			this.mibLookUpNote.TabIndex = 9;
			this.mibLookUpNote.TagText = "";
			// 
			// mibDefaultDescription
			// 
			this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
			this.mibDefaultDescription.InputText = "";
			this.mibDefaultDescription.Location = new System.Drawing.Point(130, 119);
			this.mibDefaultDescription.MaintenanceInputProperty = null;
			this.mibDefaultDescription.MaxLength = 0;
			this.mibDefaultDescription.Name = "mibDefaultDescription";
			this.mibDefaultDescription.Size = new System.Drawing.Size(159, 20);
			this.mibDefaultDescription.TabIndex = 7;
			this.mibDefaultDescription.TagText = "";
			// 
			// mibUserDescription
			// 
			this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
			this.mibUserDescription.InputText = "";
			this.mibUserDescription.Location = new System.Drawing.Point(130, 94);
			this.mibUserDescription.MaintenanceInputProperty = null;
			this.mibUserDescription.MaxLength = 0;
			this.mibUserDescription.Name = "mibUserDescription";
			this.mibUserDescription.Size = new System.Drawing.Size(159, 20);
			this.mibUserDescription.TabIndex = 5;
			this.mibUserDescription.TagText = "";
			// 
			// mibValidationCode
			// 
			this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidationCode.InputText = "";
			this.mibValidationCode.Location = new System.Drawing.Point(130, 69);
			this.mibValidationCode.MaintenanceInputProperty = null;
			this.mibValidationCode.MaxLength = 0;
			this.mibValidationCode.Name = "mibValidationCode";
			this.mibValidationCode.Size = new System.Drawing.Size(159, 20);
			this.mibValidationCode.TabIndex = 3;
			this.mibValidationCode.TagText = "";
			// 
			// mibUserDisplayCode
			// 
			this.mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
			this.mibUserDisplayCode.InputText = "";
			this.mibUserDisplayCode.Location = new System.Drawing.Point(130, 44);
			this.mibUserDisplayCode.MaintenanceInputProperty = null;
			this.mibUserDisplayCode.MaxLength = 0;
			this.mibUserDisplayCode.Name = "mibUserDisplayCode";
			this.mibUserDisplayCode.Size = new System.Drawing.Size(159, 20);
			this.mibUserDisplayCode.TabIndex = 1;
			this.mibUserDisplayCode.TagText = "";
			// 
			// MaintLookUpROIRequesterID
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Name = "MaintLookUpROIRequesterID";
			this.Size = new System.Drawing.Size(624, 691);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
