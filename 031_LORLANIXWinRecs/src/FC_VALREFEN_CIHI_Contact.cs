/*
 * Edits one institution's facility and contact details in a WinForms panel, checks each field, and
 * turns them into a single fixed-width text record. Initialize fills the lookup combo boxes and
 * reselects the institution kept in user settings. Choosing an institution runs Fill, which loads
 * that institution's stored elements into the controls, and any later edit marks the panel as
 * updated. SyncSettings builds the batch file settings, and Execute then checks login, runs
 * Validation, checks the sequence number, saves through Save and returns the text from
 * GetFileContent. FileElements is the shared store: Keep copies the controls into it before
 * validation and saving, and GetFileContent reads most fields from it. Check results reach the
 * host only through the MaintenanceMessageShow and MaintenanceMessageHide events.
 */
using System.Windows.Forms;
using static LORLANIX.Common.cCommonMethods;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Most members depend on objects that Initialize creates, so the host must call Initialize
	/// once, after construction and before SyncSettings, Verify, Execute or Save. Until an
	/// institution has been loaded through Fill, FileElements stays null and Save returns false.
	/// </summary>
	public class FC_VALREFEN_CIHI_Contact : UserControl, IFileCreateSettingsPanel
	{
		/// <summary>
		/// The Dispose override releases this container when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each label's Text is passed to the matching validator together with the value. Changing
		/// a label's text in the designer therefore changes what the validation calls receive.
		/// </summary>
		private System.Windows.Forms.Label lblInstNum;
		private System.Windows.Forms.Label lblBatchYear;
		private System.Windows.Forms.Label lblFacilityAddress;
		private System.Windows.Forms.Label lblFacilityPostal;
		private System.Windows.Forms.ComboBox cboFacilityProvince;
		/// <summary>
		/// Each item's key is the numeric institution id from the lookup. That key drives Fill,
		/// Clear and CheckFileSettings, while the item's value is what the facility-number checks
		/// validate.
		/// </summary>
		private System.Windows.Forms.ComboBox cboInstNum;
		private System.Windows.Forms.TextBox txtBatchYear;
		private System.Windows.Forms.TextBox txtFacilityAddress1;
		private System.Windows.Forms.TextBox txtFacilityPostal;
		private System.Windows.Forms.TextBox txtFacilityCity;
		private System.Windows.Forms.Label lblFacilityProvince;
		private System.Windows.Forms.Label lblFacilityCity;
		private System.Windows.Forms.TextBox txtFacilityExt;
		private System.Windows.Forms.TextBox txtFacilityPhoneP;
		private System.Windows.Forms.Label lblFacilityExt;
		private System.Windows.Forms.Label lblFacilityPhone;
		private System.Windows.Forms.TextBox txtFacilityAdmin;
		private System.Windows.Forms.Label lblFacilityAdmin;
		private System.Windows.Forms.TextBox txtFacilityName;
		private System.Windows.Forms.Label lblFacilityName;
		private System.Windows.Forms.TextBox txtBedsAprove;
		private System.Windows.Forms.Label lblBedsAprove;
		private System.Windows.Forms.TextBox txtFacilityFax;
		private System.Windows.Forms.Label lblFacilityFax;
		private System.Windows.Forms.TextBox txtSiteFax;
		private System.Windows.Forms.Label lblSiteFax;
		private System.Windows.Forms.TextBox txtSiteEmail;
		private System.Windows.Forms.Label lblSiteEmail;
		private System.Windows.Forms.TextBox txtSiteExt;
		private System.Windows.Forms.TextBox txtSitePhone;
		private System.Windows.Forms.Label lblSiteExt;
		private System.Windows.Forms.TextBox txtSiteContact;
		private System.Windows.Forms.Label lblSiteContact;
		private System.Windows.Forms.Label lblSitePhone;
		private System.Windows.Forms.TextBox txtPrimaryFax;
		private System.Windows.Forms.Label lblPrimaryFax;
		private System.Windows.Forms.TextBox txtPrimaryEmail;
		private System.Windows.Forms.Label lblPrimaryEmail;
		private System.Windows.Forms.TextBox txtPrimaryExt;
		private System.Windows.Forms.TextBox txtPrimaryPhone;
		private System.Windows.Forms.Label lblPrimaryExt;
		private System.Windows.Forms.Label lblPrimaryPhone;
		private System.Windows.Forms.TextBox txtPrimaryContact;
		private System.Windows.Forms.Label lblPrimaryContact;
		private System.Windows.Forms.Label lblFacilityType;
		private System.Windows.Forms.ComboBox cboFacilityType;
		private System.Windows.Forms.TextBox txtCorpRegion;
		private System.Windows.Forms.Label lblCorpRegion;
		private System.Windows.Forms.TextBox txtCorpCEO;
		private System.Windows.Forms.Label lblCorpCEO;
		private System.Windows.Forms.TextBox txtBedsOperate;
		private System.Windows.Forms.Label lblBedsOperate;
		private System.Windows.Forms.TextBox txtSecondFax;
		private System.Windows.Forms.Label lblSecondFax;
		private System.Windows.Forms.TextBox txtSecondEmail;
		private System.Windows.Forms.Label lblSecondEmail;
		private System.Windows.Forms.TextBox txtSecondExt;
		private System.Windows.Forms.TextBox txtSecondPhone;
		private System.Windows.Forms.Label lblSecondExt;
		private System.Windows.Forms.Label lblSecondPhone;
		private System.Windows.Forms.TextBox txtSecondContact;
		private System.Windows.Forms.Label lblSecondContact;
		/// <summary>
		/// CheckMessage raises this for each failed check. It passes the control name, message
		/// number and text taken from the validator's result, and the host decides how to display
		/// them.
		/// </summary>
		public event MaintenanceMessageShowEvent MaintenanceMessageShow;
		/// <summary>
		/// Raised with only the message number when a check passes, so the host can withdraw a
		/// message that an earlier run showed for that number.
		/// </summary>
		public event MaintenanceMessageHideEvent MaintenanceMessageHide;
		private System.Windows.Forms.ToolTip ToolTip = new System.Windows.Forms.ToolTip();

		/// <summary>
		/// Sets typing limits and connects the change handlers. IsUpdated is reset right after
		/// InitializeComponent, so a new panel starts out as unchanged.
		/// </summary>
		public FC_VALREFEN_CIHI_Contact()
		{
			InitializeComponent();
			IsUpdated = false;
			// Most limits equal the width GetFileContent gives the same field, for example 80 for
			// the name and 15 for the city, so typed text fits its slot. MaxLength limits only
			// what the user types, not text assigned in code as Fill does.
			txtBatchYear.MaxLength = 4;
			txtFacilityName.MaxLength = 80;
			txtFacilityAdmin.MaxLength = 35;

			txtCorpRegion.MaxLength = 35;
			txtCorpCEO.MaxLength = 35;

			// Each bed count gets three characters, matching the two three-character slots that
			// follow the facility type in the record.
			txtBedsAprove.MaxLength = 3;
			txtBedsOperate.MaxLength = 3;

			txtFacilityAddress1.MaxLength = 35;
			txtFacilityCity.MaxLength = 15;
			txtFacilityPostal.MaxLength = 6;
			txtFacilityPhoneP.MaxLength = 10;
			txtFacilityExt.MaxLength = 6;
			txtFacilityFax.MaxLength = 10;

			txtSiteContact.MaxLength = 35;
			txtSitePhone.MaxLength = 10;
			txtSiteExt.MaxLength = 6;
			txtSiteFax.MaxLength = 10;
			txtSiteEmail.MaxLength = 50;

			txtPrimaryContact.MaxLength = 35;
			txtPrimaryPhone.MaxLength = 10;
			txtPrimaryExt.MaxLength = 6;
			txtPrimaryFax.MaxLength = 10;
			txtPrimaryEmail.MaxLength = 50;

			txtSecondContact.MaxLength = 35;
			txtSecondPhone.MaxLength = 10;
			txtSecondExt.MaxLength = 6;
			txtSecondFax.MaxLength = 10;
			txtSecondEmail.MaxLength = 50;

			// The institution combo has two handlers of its own. A new selection loads that
			// institution through Fill, and blanking its text clears the whole panel.
			cboInstNum.SelectedIndexChanged += cboInstNum_SelectedIndexChanged;
			cboInstNum.TextChanged += cboInstNum_TextChanged;
			// Every other input shares one handler, which only marks the panel as changed. A new
			// input needs a line here plus matching entries in Clear, Fill and Keep to take part
			// fully.
			txtBatchYear.TextChanged += EventShare_TextChanged;
			cboFacilityType.TextChanged += EventShare_TextChanged;
			txtFacilityName.TextChanged += EventShare_TextChanged;
			txtFacilityAdmin.TextChanged += EventShare_TextChanged;

			txtCorpRegion.TextChanged += EventShare_TextChanged;
			txtCorpCEO.TextChanged += EventShare_TextChanged;

			txtBedsAprove.TextChanged += EventShare_TextChanged;
			txtBedsOperate.TextChanged += EventShare_TextChanged;

			txtFacilityAddress1.TextChanged += EventShare_TextChanged;
			txtFacilityCity.TextChanged += EventShare_TextChanged;
			cboFacilityProvince.TextChanged += EventShare_TextChanged;
			txtFacilityPostal.TextChanged += EventShare_TextChanged;
			txtFacilityPhoneP.TextChanged += EventShare_TextChanged;
			txtFacilityExt.TextChanged += EventShare_TextChanged;
			txtFacilityFax.TextChanged += EventShare_TextChanged;

			txtSiteContact.TextChanged += EventShare_TextChanged;
			txtSitePhone.TextChanged += EventShare_TextChanged;
			txtSiteExt.TextChanged += EventShare_TextChanged;
			txtSiteFax.TextChanged += EventShare_TextChanged;
			txtSiteEmail.TextChanged += EventShare_TextChanged;

			txtPrimaryContact.TextChanged += EventShare_TextChanged;
			txtPrimaryPhone.TextChanged += EventShare_TextChanged;
			txtPrimaryExt.TextChanged += EventShare_TextChanged;
			txtPrimaryFax.TextChanged += EventShare_TextChanged;
			txtPrimaryEmail.TextChanged += EventShare_TextChanged;

			txtSecondContact.TextChanged += EventShare_TextChanged;
			txtSecondPhone.TextChanged += EventShare_TextChanged;
			txtSecondExt.TextChanged += EventShare_TextChanged;
			txtSecondFax.TextChanged += EventShare_TextChanged;
			txtSecondEmail.TextChanged += EventShare_TextChanged;
		}

		/// <summary>
		/// Assigned in Initialize and handed on to the validator, the batch settings, the
		/// institution lookup and each new FileElements.
		/// </summary>
		LORLANIX.ClassInterfaces.ICoreController CoreController { get; set; }
		/// <summary>
		/// Per-institution element store, replaced on every Fill. It is null until the first
		/// institution loads, and Save checks for that before writing.
		/// </summary>
		private cFC_ContactFileElementsVALREFEN FileElements { get; set; }
		/// <summary>
		/// Validator built in Initialize. Every v-wrapper below sends it a control value and a
		/// label text, then passes its result to CheckMessage.
		/// </summary>
		private cFileContactValidateVALREFEN ValidateElements { get; set; }
		/// <summary>
		/// Set to true by any text change in a shared input, including text written by code. Clear,
		/// Fill and a successful Save set it back to false.
		/// </summary>
		public bool IsUpdated { get; private set; }
		/// <summary>
		/// Created in Initialize for this module and built by SyncSettings. Execute reads its
		/// sequence number, and GetFileContent reads its institution values.
		/// </summary>
		public cBatchFileSettings BatchFileSettings { get; private set; }

		/// <summary>
		/// The order here matters. CoreController must be set before the validator, the batch
		/// settings and the institution lookup use it, and all three combo lists must be filled
		/// before the saved institution key can be selected.
		/// </summary>
		public void Initialize(LORLANIX.ClassInterfaces.ICoreController coreController)
		{
			CoreController = coreController;
			ValidateElements = new cFileContactValidateVALREFEN(CoreController);

			BatchFileSettings = new cBatchFileSettings(coreController, LORLANIX.ClassInterfaces.eModuleType.VALREFEN);
			FillInstitution();
			FillProvince();
			FillFacilityType();
			// Reads the same user setting that SyncSettings writes, so the panel reopens on the
			// last institution a file was set up for. If selecting it changes the combo's
			// selection, the SelectedIndexChanged handler loads that institution's elements.
			var initInstitution = LORLANIX.Common.cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["fcInstNumNRSF"]);
			
			// Only a positive parsed value is restored. Zero or a negative value leaves the combo
			// unselected and the panel empty.
			if(initInstitution > 0)
				cSetWinRecsComboBoxKey.Execute(cboInstNum,  initInstitution);
		}

		/// <summary>
		/// Blanks every input and resets the facility type and province combos to key 0.
		/// includeInst decides whether the institution combo is reset as well; Fill passes false so
		/// the institution being loaded stays selected.
		/// </summary>
		public void Clear(bool includeInst)
		{
			txtBatchYear.Text = "";
			// Combo boxes are reset by key rather than by text, matching how they are filled.
			cSetWinRecsComboBoxKey.Execute(cboFacilityType, 0);
			txtFacilityName.Text = "";
			txtFacilityAdmin.Text = "";

			txtCorpRegion.Text = "";
			txtCorpCEO.Text = "";

			txtBedsAprove.Text = "";
			txtBedsOperate.Text = "";

			txtFacilityAddress1.Text = "";
			txtFacilityCity.Text = "";
			cSetWinRecsComboBoxKey.Execute(cboFacilityProvince, 0);
			txtFacilityPostal.Text = "";
			txtFacilityPhoneP.Text = "";
			txtFacilityExt.Text = "";
			txtFacilityFax.Text = "";

			txtSiteContact.Text = "";
			txtSitePhone.Text = "";
			txtSiteExt.Text = "";
			txtSiteFax.Text = "";
			txtSiteEmail.Text = "";

			txtPrimaryContact.Text = "";
			txtPrimaryPhone.Text = "";
			txtPrimaryExt.Text = "";
			txtPrimaryFax.Text = "";
			txtPrimaryEmail.Text = "";

			txtSecondContact.Text = "";
			txtSecondPhone.Text = "";
			txtSecondExt.Text = "";
			txtSecondFax.Text = "";
			txtSecondEmail.Text = "";

			if (includeInst)
			{
				cSetWinRecsComboBoxKey.Execute(cboInstNum, 0);
			}

			// Setting the text above fires the shared handler and marks the panel as updated. The
			// flag therefore has to be reset after those assignments, not before them.
			IsUpdated = false;
		}

		/// <summary>
		/// Returns false only when no institution is chosen. Otherwise it returns true, whether or
		/// not the settings were built on this call.
		/// </summary>
		public bool SyncSettings(bool isCreate)
		{
			// The create flag is updated on every call, even when the settings were already built.
			BatchFileSettings.IsFileCreate = isCreate;
			// Build runs only while the status is NotLoaded; any other status goes straight to
			// returning true. This means the fiscal year and institution passed to Build are the
			// ones on screen at that moment.
			if (BatchFileSettings.SettingStatus == eFileSettingStatus.NotLoaded)
			{
				// This check runs before Build so a missing institution never reaches the
				// settings. CheckFileSettings shows the message window itself.
				if (!CheckFileSettings()) return false;

				// The sequence name joins the fiscal year between a fixed prefix and suffix; for
				// example, year 2024 gives "VALREFEN_Submit_Sequence_2024FI".
				BatchFileSettings.Build(
					LORLANIX.ClassInterfaces.eFileCreateType.VALREFEN_CIHI_Facility,
					string.Concat("VALREFEN_Submit_Sequence_", txtBatchYear.Text, "FI"),
					LORLANIX.ClassInterfaces.eEditLibrary.System,
					false,
					false,
					false,
					"", cGetWinRecsComboBoxKey.Execute(cboInstNum), cGetWinRecsComboBoxValue.Execute(cboInstNum),
					txtBatchYear.Text, txtBatchYear.Text,
					"FI", "", "", "", "", "",
					@"\VALREFEN\Submit",
					eMaintenanceWorkType.FileVALREFEN_CIHI_Contact,
					"FI");

				// Stores the built institution in the user settings so that Initialize can
				// reselect it the next time the panel opens.
				CoreController.CoreControlDetail.User.UserSettings["fcInstNumNRSF"] = BatchFileSettings.InstitutionSystem.ToString();
			}

			return true;
		}

		/// <summary>
		/// Returns false when the login check fails. Otherwise it returns the result of a full
		/// validation, which also shows the summary popup when any field fails.
		/// </summary>
		public bool Verify()
		{
			// The login check comes first, so no field messages are raised for a session that
			// fails it.
			if (!cCheckLogInStatus.GetInstance().Execute())
					return false;

			return Validation(true);
		}
		/// <summary>
		/// Returns the record text, or an empty string when any step fails, so callers must treat
		/// an empty result as failure. The steps run in order and stop at the first one that fails.
		/// </summary>
		public string Execute()
		{
			if (!cCheckLogInStatus.GetInstance().Execute()) return "";
			// Validation also runs Keep, so FileElements holds the on-screen values before the
			// later steps use them.
			if (!Validation(true)) return "";

            // The sequence check reads BatchFileSettings, which Initialize creates and
            // SyncSettings builds.
            if (!cCheckSequenceNumberOneFC.Execute(BatchFileSettings.SequenceNumber)) { return ""; }
            // Saving before the text is built means the stored elements match the record. A panel
            // whose FileElements is missing or has RecordID 0 stops here and produces no output.
            if (Save() == false) return "";

			return GetFileContent();
		}

		/// <summary>
		/// Writes the on-screen values for the loaded institution. It returns false without saving
		/// when nothing has been loaded or the element record has RecordID 0.
		/// </summary>
		public bool Save()
		{
			if (FileElements == null || FileElements.RecordID == 0) return false;
			// Copies the controls into FileElements first, so edits made since the last Validation
			// are included.
			Keep();
			cFC_SaveContactElements_VALREFEN.Execute(FileElements);
			// Only a successful save clears the changed flag; the early false return leaves it as
			// it was.
			IsUpdated = false;
			return true;
		}

		#region Control Methods

		/// <summary>
		/// Searches only this panel's direct children and acts on the first one whose Name matches.
		/// Controls nested inside containers are not searched, and an unknown name does nothing.
		/// </summary>
		public void ControlSetFocus(string controlName)
		{
			foreach (Control item in Controls)
			{
				if (item.Name == controlName)
				{
					// Select makes the control active and Focus gives it keyboard input. The break
					// stops the search at the first match.
					item.Select();
					item.Focus();
					break;
				}
			}
		}

		/// <summary>
		/// Column 0 holds the key, and columns 1–2 and 3–4 are two text pairs. Columns 3 and 4 are
		/// used unless either is blank, in which case both come from columns 1 and 2, so code and
		/// description always come from the same pair.
		/// </summary>
		private void FillInstitution()
		{
			// The list is cleared before filling, so calling Initialize again does not duplicate
			// items.
			cboInstNum.DropDownHeight = 500;
			cboInstNum.Items.Clear();
			// The second argument is the number 100000 converted to text and passed to the lookup
			// unchanged.
			var ds = cGetLookUpTable.Execute("INST_LookUp", 100000.ToString(), CoreController);
			using (ds)
			{
				// A null data set or an empty first table leaves the combo empty. A using block
				// accepts a null resource, so returning inside it does not throw.
				if (ds == null || ds.Tables[0].Rows.Count == 0) return;

				foreach(System.Data.DataRow row in ds.Tables[0].Rows)
				{
					// Columns 3 and 4 are trimmed before the blank test, so text made only of
					// spaces counts as blank. For example, a row (7, "A1", "Alpha", " ", "Beta")
					// yields code "A1" and description "Alpha", because the trimmed column 3 is
					// empty.
					var code = row[3].ToString().Trim();
					var description = row[4].ToString().Trim();
					if (code.Length == 0 || description.Length == 0)
					{
						code = row[1].ToString().Trim();
						description = row[2].ToString().Trim();
					}
					// The item key is column 0 parsed as an integer. That key is what
					// CheckFileSettings, Fill and the batch settings use.
					cboInstNum.Items.Add(new WRComboBoxItem(LORLANIX.Common.cCommonMethods.ParseInteger(row[0].ToString()), code, description));
				}
			}
		}
		/// <summary>
		/// Province items take their key from column 0 and their two texts from columns 1 and 2,
		/// without trimming. Fill selects an item and Keep reads it back by value, not by key.
		/// </summary>
		private void FillProvince()
		{
			cboFacilityProvince.DropDownHeight = 500;
			cboFacilityProvince.Items.Clear();
			var ds = cGetLookUpList.Execute("ReportingProvince", "");
			using (ds)
			{
				if (ds == null || ds.Tables[0].Rows.Count == 0) return;

				// Rows are added in the order the lookup returns them; no blank entry is added.
				foreach (System.Data.DataRow row in ds.Tables[0].Rows)
					cboFacilityProvince.Items.Add(new WRComboBoxItem(LORLANIX.Common.cCommonMethods.ParseInteger(row[0].ToString()), row[1].ToString(), row[2].ToString()));
			}
		}

		/// <summary>
		/// Built the same way as the province list, from its own lookup. Clear resets it to key 0,
		/// and Fill selects an item by its stored value.
		/// </summary>
		private void FillFacilityType()
		{
			cboFacilityType.DropDownHeight = 500;
			cboFacilityType.Items.Clear();
			var ds = cGetLookUpList.Execute("VALREFENFacilityType", "");
			using (ds)
			{
				// A null or empty result leaves the list empty, so the facility type checks then
				// see no selection.
				if (ds == null || ds.Tables[0].Rows.Count == 0) return;

				foreach(System.Data.DataRow row in ds.Tables[0].Rows)
					cboFacilityType.Items.Add(new WRComboBoxItem(LORLANIX.Common.cCommonMethods.ParseInteger(row[0].ToString()), row[1].ToString(), row[2].ToString()));
			}
		}

		#endregion Control Methods

		#region Keep, Fill, File Methods

		/// <summary>
		/// Any key of zero or less, including no selection at all, shows a critical message and
		/// returns false. SyncSettings and Validation both call this first, so neither builds
		/// settings nor runs field checks without an institution.
		/// </summary>
		private bool CheckFileSettings()
		{
			if (cGetWinRecsComboBoxKey.Execute(cboInstNum) <= 0)
			{
				cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Critical, "Cannot create CIHI VALREFEN Contact Information file without Institution Number");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Loads one institution into the panel. It clears the inputs but keeps the combo, creates
		/// a fresh element store, lets the builder populate it, copies each element into its
		/// control, and then validates without the popup.
		/// </summary>
		private void Fill(long institution)
		{
			// Passing false keeps the institution combo on the entry being loaded.
			Clear(false);

			// A new store is created for each load, so nothing from the previously loaded
			// institution carries over.
			FileElements = new cFC_ContactFileElementsVALREFEN(CoreController, institution);
			cFC_BuildContactElements_VALREFEN.Execute(FileElements, institution);

			txtBatchYear.Text = FileElements["FiscalYear"];
			// Combo boxes are positioned by the stored value string, which is the same kind of
			// value Keep reads back from them.
			cSetWinRecsComboBoxValue.Execute(cboFacilityType, FileElements["VALREFEN_CI_FacilityType"]);
			txtFacilityName.Text = FileElements["VALREFEN_CI_FacilityName"];
			txtFacilityAdmin.Text = FileElements["VALREFEN_CI_FaciltyCEO"];

			txtCorpRegion.Text = FileElements["VALREFEN_CI_RegionName"];
			txtCorpCEO.Text = FileElements["VALREFEN_CI_RegionCEO"];

			txtBedsAprove.Text = FileElements["VALREFEN_CI_FacilitySizeA"];
			txtBedsOperate.Text = FileElements["VALREFEN_CI_FacilitySizeO"];

			txtFacilityAddress1.Text = FileElements["VALREFEN_CI_FacilityAdd"];
			txtFacilityCity.Text = FileElements["VALREFEN_CI_FacilityCity"];
			cSetWinRecsComboBoxValue.Execute(cboFacilityProvince, FileElements["VALREFEN_CI_FacilityProv"]);
			txtFacilityPostal.Text = FileElements["VALREFEN_CI_FacilityPostal"];
			txtFacilityPhoneP.Text = FileElements["VALREFEN_CI_FacilityPhone"];
			txtFacilityExt.Text = FileElements["VALREFEN_CI_FacilityExt"];
			txtFacilityFax.Text = FileElements["VALREFEN_CI_FacilityFax"];

			txtSiteContact.Text = FileElements["VALREFEN_CI_CoordName"];
			txtSitePhone.Text = FileElements["VALREFEN_CI_CoordPhone"];
			txtSiteExt.Text = FileElements["VALREFEN_CI_CoordExt"];
			txtSiteFax.Text = FileElements["VALREFEN_CI_CoordFax"];
			txtSiteEmail.Text = FileElements["VALREFEN_CI_CoordEmail"];

			txtPrimaryContact.Text = FileElements["VALREFEN_CI_PrimName"];
			txtPrimaryPhone.Text = FileElements["VALREFEN_CI_PrimPhone"];
			txtPrimaryExt.Text = FileElements["VALREFEN_CI_PrimExt"];
			txtPrimaryFax.Text = FileElements["VALREFEN_CI_PrimFax"];
			txtPrimaryEmail.Text = FileElements["VALREFEN_CI_PrimEmail"];

			txtSecondContact.Text = FileElements["VALREFEN_CI_SecondName"];
			txtSecondPhone.Text = FileElements["VALREFEN_CI_SecondPhone"];
			txtSecondExt.Text = FileElements["VALREFEN_CI_SecondExt"];
			txtSecondFax.Text = FileElements["VALREFEN_CI_SecondFax"];
			txtSecondEmail.Text = FileElements["VALREFEN_CI_SecondEmail"];

			// Runs every field check without the summary popup, so messages for stored values that
			// fail appear as soon as an institution loads. It also calls Keep, which writes the
			// control text straight back into the new store.
			Validation(false);
			// The assignments above fire the shared text handler, so the flag is reset last to
			// mark freshly loaded data as unchanged.
			IsUpdated = false;
		}

		/// <summary>
		/// Copies every input into FileElements under the same keys that Fill reads, so the two
		/// methods must stay paired key for key. It always returns true.
		/// </summary>
		private bool Keep()
		{
			FileElements["FiscalYear"] = txtBatchYear.Text;
			// Combo boxes store their selected value, not their key.
			FileElements["VALREFEN_CI_FacilityType"] = cGetWinRecsComboBoxValue.Execute(cboFacilityType);
			FileElements["VALREFEN_CI_FacilityName"] = txtFacilityName.Text;
			FileElements["VALREFEN_CI_FaciltyCEO"] = txtFacilityAdmin.Text;

			FileElements["VALREFEN_CI_RegionName"] = txtCorpRegion.Text;
			FileElements["VALREFEN_CI_RegionCEO"] = txtCorpCEO.Text;

			FileElements["VALREFEN_CI_FacilitySizeA"] = txtBedsAprove.Text;
			FileElements["VALREFEN_CI_FacilitySizeO"] = txtBedsOperate.Text;

			FileElements["VALREFEN_CI_FacilityAdd"] = txtFacilityAddress1.Text;
			FileElements["VALREFEN_CI_FacilityCity"] = txtFacilityCity.Text;
			FileElements["VALREFEN_CI_FacilityProv"] = cGetWinRecsComboBoxValue.Execute(cboFacilityProvince);
			FileElements["VALREFEN_CI_FacilityPostal"] = txtFacilityPostal.Text;
			FileElements["VALREFEN_CI_FacilityPhone"] = txtFacilityPhoneP.Text;
			FileElements["VALREFEN_CI_FacilityExt"] = txtFacilityExt.Text;
			FileElements["VALREFEN_CI_FacilityFax"] = txtFacilityFax.Text;

			FileElements["VALREFEN_CI_CoordName"] = txtSiteContact.Text;
			FileElements["VALREFEN_CI_CoordPhone"] = txtSitePhone.Text;
			FileElements["VALREFEN_CI_CoordExt"] = txtSiteExt.Text;
			FileElements["VALREFEN_CI_CoordFax"] = txtSiteFax.Text;
			FileElements["VALREFEN_CI_CoordEmail"] = txtSiteEmail.Text;

			FileElements["VALREFEN_CI_PrimName"] = txtPrimaryContact.Text;
			FileElements["VALREFEN_CI_PrimPhone"] = txtPrimaryPhone.Text;
			FileElements["VALREFEN_CI_PrimExt"] = txtPrimaryExt.Text;
			FileElements["VALREFEN_CI_PrimFax"] = txtPrimaryFax.Text;
			FileElements["VALREFEN_CI_PrimEmail"] = txtPrimaryEmail.Text;

			FileElements["VALREFEN_CI_SecondName"] = txtSecondContact.Text;
			FileElements["VALREFEN_CI_SecondPhone"] = txtSecondPhone.Text;
			FileElements["VALREFEN_CI_SecondExt"] = txtSecondExt.Text;
			FileElements["VALREFEN_CI_SecondFax"] = txtSecondFax.Text;
			FileElements["VALREFEN_CI_SecondEmail"] = txtSecondEmail.Text;
			
			return true;
		}

		/// <summary>
		/// Builds one fixed-width record with no line ending. Each field is padded with spaces to
		/// its width and then passed through Left with that same width. The widths passed add up to
		/// 622 characters.
		/// </summary>
		private string GetFileContent()
		{
			// Returns an empty string when the settings hold no institution; Execute passes that
			// on as failure.
			long Institution = BatchFileSettings.InstitutionSystem;
			if (Institution == 0) return "";

			System.Text.StringBuilder FileContent = new System.Text.StringBuilder();

			// The record opens with the literal "I", followed by the institution display text in
			// five characters.
			FileContent.Append("I");
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(BatchFileSettings.InstitutionDisplay.PadRight(5, ' '), 5));
			// The facility type takes one character, and each bed count takes three. For example,
			// a bed count of "12" becomes "12" followed by one space.
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_FacilityType"].PadRight(1, ' '), 1));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_FacilitySizeA"].PadRight(3, ' '), 3));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_FacilitySizeO"].PadRight(3, ' '), 3));

			FileContent.Append("      "); //Number_of_Days	blank is allowed space filler

			// The name, address, city, province, postal code, phone and fax follow at widths 80,
			// 35, 15, 2, 6, 10 and 10. Then come the CEO name, the coordinator fields and the
			// primary contact fields.
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_FacilityName"].PadRight(80, ' '), 80));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_FacilityAdd"].PadRight(35, ' '), 35));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_FacilityCity"].PadRight(15, ' '), 15));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_FacilityProv"].PadRight(2, ' '), 2));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_FacilityPostal"].PadRight(6, ' '), 6));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_FacilityPhone"].PadRight(10, ' '), 10));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_FacilityFax"].PadRight(10, ' '), 10));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_FaciltyCEO"].PadRight(35, ' '), 35));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_CoordName"].PadRight(35, ' '), 35));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_CoordPhone"].PadRight(10, ' '), 10));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_CoordFax"].PadRight(10, ' '), 10));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_CoordEmail"].PadRight(50, ' '), 50));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_PrimName"].PadRight(35, ' '), 35));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_PrimPhone"].PadRight(10, ' '), 10));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_PrimFax"].PadRight(10, ' '), 10));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_PrimEmail"].PadRight(50, ' '), 50));
			// The region name and region CEO take 35 characters each and close the part built from
			// FileElements.
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_RegionName"].PadRight(35, ' '), 35));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(FileElements["VALREFEN_CI_RegionCEO"].PadRight(35, ' '), 35));
			FileContent.Append(" ");	//Filler for field 27.1
			// From here on, values come from cSelectInstitutionElement for the institution rather
			// than from FileElements. These extension and secondary-contact fields therefore
			// reflect that lookup's result, read after Save has run.
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(cSelectInstitutionElement.Execute(Institution, "VALREFEN_CI_FacilityExt").PadRight(6, ' '), 6));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(cSelectInstitutionElement.Execute(Institution, "VALREFEN_CI_CoordExt").PadRight(6, ' '), 6));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(cSelectInstitutionElement.Execute(Institution, "VALREFEN_CI_PrimExt").PadRight(6, ' '), 6));

			// The secondary name, phone, fax and email follow. The secondary extension comes last,
			// after the email, whereas the other three extensions sit together above.
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(cSelectInstitutionElement.Execute(Institution, "VALREFEN_CI_SecondName").PadRight(35, ' '), 35));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(cSelectInstitutionElement.Execute(Institution, "VALREFEN_CI_SecondPhone").PadRight(10, ' '), 10));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(cSelectInstitutionElement.Execute(Institution, "VALREFEN_CI_SecondFax").PadRight(10, ' '), 10));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(cSelectInstitutionElement.Execute(Institution, "VALREFEN_CI_SecondEmail").PadRight(50, ' '), 50));
			FileContent.Append(LORLANIX.Common.cCommonMethods.Left(cSelectInstitutionElement.Execute(Institution, "VALREFEN_CI_SecondExt").PadRight(6, ' '), 6));

			// The string is returned as is, with no trailing newline.
			return FileContent.ToString();
		}

		#endregion Keep, Fill, File Methods

		#region Validation Methods

		/// <summary>
		/// Copies the screen into FileElements and then runs every field check. showMessage
		/// controls only the closing summary popup, because each check reports through the show and
		/// hide events either way.
		/// </summary>
		private bool Validation(bool showMessage)
		{
			// A failure only sets this flag instead of returning, so every check still runs and
			// each field's message is shown or cleared in one pass.
			bool error = false;
			// Without an institution the method stops here, before Keep and before any field
			// messages are raised or cleared.
			if (!CheckFileSettings()) return false;
			// Keep needs the FileElements created by an earlier Fill, while the checks below read
			// the controls directly.
			Keep();
			
			//checks for VALREFEN_A_FacilityNumber
			//The following fields apply to whole batch, no partial validation check needed 
			if (!vFacilityNumber_1A_Mandatory())
				error = true;
			if (!vFacilityNumber_1A_MaxLength())
				error = true;
			if (!vFacilityNumber_1A_Valid())
				error = true;

			// check for VALREFEN_CIHI_FiscalYear
			if (!vFiscalYear())
				error = true;
			if (!vFiscalYearIsNumeric())
				error = true;

			//checks for VALREFEN_CI_FacilityType
			if (!vFacilityType_1B_Mandatory())
				error = true;
			if (!vFacilityType_1B_Valid())
				error = true;
			if (!vFacilityType_1B_MaxLength())
				error = true;

			//checks for VALREFEN_CI_FacilityName
			if (!vFacilityName_1F_MaxLength())
				error = true;
			if (!vFacilityName_1F_Mandatory())
				error = true;

			//checks for VALREFEN_CI_FacilitySite_CEO
			if (!vFacilitySite_CEO_1M_Mandatory())
				error = true;
			if (!vFacilityCEO_1M_MaxLength())
				error = true;

			//checks for VALREFEN_CI_Corporation/Region_Name
			if (!vFacilityCorporation_Region_CEO_Name_1V_MaxLength())
				error = true;

			//checks for VALREFEN_CI_Corporation/Region_CEO_Name
			if (!vFacilityCorporation_Region_CEO_Name_1W_MaxLength())
				error = true;

			//checks for VALREFEN_CI_FacilitySize_(Approved_Beds)
			if (!vFacilitySizeApprovedBeds_1C_Mandatory())
				error = true;
			if (!vFacilitySizeApprovedBeds_1C_MaxLength())
				error = true;
			if (!vFacilitySizeApprovedBeds_1C_Valid())
				error = true;

			//checks for VALREFEN_CI_FacilitySize_(Operating_Beds)
			if (!vFacilitySizeOperatingBeds_1D_Mandatory())
				error = true;
			if (!vFacilitySizeOperatingBeds_1D_MaxLength())
				error = true;
			if (!vFacilitySizeOperatingBeds_1D_Valid())
				error = true;

			//Checks for VALREFEN_CI_FacilityAdd
			if (!vFacilityStreetAddress_1G_Mandatory())
				error = true;
			if (!vFacilityStreetAddress_1G_MaxLength())
				error = true;

			// Checks for VALREFEN_CI_FacilityCity
			if (!vFacilityCity_1H_Mandatory())
				error = true;
			if (!vFacilityCity_1H_MaxLength())
				error = true;

			// Checks for VALREFEN_CI_FacilityProv
			if (!vFacilityProvince_1I_Mandatory())
				error = true;
			if (!vFacilityProvince_1I_MaxLength())
				error = true;
			if (!vFacilityProvince_1I_Valid())
				error = true;

			// Checks for VALREFEN_CI_FacilityPostal
			if (!vFacilityPostalCode_1J_Mandatory())
				error = true;
			if (!vFacilityPostalCode_1J_MaxLength())
				error = true;
			if (!vFacilityPostalCode_1J_Valid())
				error = true;
			if (!vFacilityPostalCode_1J_FirstDigit())
				error = true;

			// Checks for  VALREFEN_CI_FacilityPhone
			if (!vFacilityTelephoneNumber_1K_Mandatory())
				error = true;
			if (!vFacilityTelephoneNumber_1K_MaxLength())
				error = true;
			if (!vFacilityTelephoneNumber_1K_Numeric())
				error = true;
			if (!vFacilityTelephoneNumber_1K_Valid())
				error = true;

			// Checks for VALREFEN_CI_Site_FacilityExt
			if (!vFacilitySite_TelephoneExtension_1Y_MaxLength())
				error = true;
			if (!vFacilitySite_TelephoneExtension_1Y_Numeric())
				error = true;
			if (!vFacilitySite_TelephoneExtension_1Y_Valid())
				error = true;

			// Checks for VALREFEN_CI_FacilityFax
			if (!vFacilityFaxNumber_1L_MaxLength())
				error = true;
			if (!vFacilityFaxNumber_1L_Numeric())
				error = true;
			if (!vFacilityFaxNumber_1L_Valid())
				error = true;

			// Checks for VALREFEN_CI_CoordName
			if (!vFacilityCoordinatorName_1N_Mandatory())
				error = true;
			if (!vFacilityCoordinatorName_1N_MaxLength())
				error = true;

			// Checks for VALREFEN_CI_CoordPhone
			if (!vFacilityCoordinatorTelephoneNumber_1O_Mandatory())
				error = true;
			if (!vFacilityCoordinatorTelephoneNumber_1O_MaxLength())
				error = true;
			if (!vFacilityCoordinatorTelephoneNumber_1O_Numeric())
				error = true;
			if (!vFacilityCoordinatorTelephoneNumber_1O_Valid())
				error = true;

			// Checks for VALREFEN_CI_CoordExt
			if (!vFacilityCoordinator_TelephoneExtension_1Z_MaxLength())
				error = true;
			if (!vFacilityCoordinator_TelephoneExtension_1Z_Numeric())
				error = true;
			if (!vFacilityCoordinator_TelephoneExtension_1Z_Valid())
				error = true;

			// Checks for VALREFEN_CI_CoordFax
			if (!vFacilityCoordinatorFaxNumber_1P_MaxLength())
				error = true;
			if (!vFacilityCoordinatorFaxNumber_1P_Numeric())
				error = true;
			if (!vFacilityCoordinatorFaxNumber_1P_Valid())
				error = true;

			// Checks for VALREFEN_CI_CoordEmail
			if (!vCoordinatorEmail_1Q_Mandatory())
				error = true;
			if (!vCoordinatorEmail_1Q_MaxLength())
				error = true;
			if (!vCoordinatorEmail_1Q_Valid())
				error = true;

			// Checks for VALREFEN_CI_PrimName
			if (!vPrimaryDataSubmissionContactName_1R_Mandatory())
				error = true;
			if (!vPrimaryDataSubmissionContactName_1R_MaxLength())
				error = true;

			// Checks for VALREFEN_CI_PrimPhone
			if (!vPrimaryDataSubmissionContactNumber_1S_Mandatory())
				error = true;
			if (!vPrimaryDataSubmissionContactNumber_1S_MaxLength())
				error = true;
			if (!vPrimaryDataSubmissionContactNumber_1S_Numeric())
				error = true;
			if (!vPrimaryDataSubmissionContactNumber_1S_Valid())
				error = true;

			// Checks for VALREFEN_CI_PrimExt
			if (!vPrimaryDataSubmissionContact_TelephoneExtension_1AA_MaxLength())
				error = true;
			if (!vPrimaryDataSubmissionContact_TelephoneExtension_1AA_Numeric())
				error = true;
			if (!vPrimaryDataSubmissionContact_TelephoneExtension_1AA_Valid())
				error = true;

			// Checks for VALREFEN_CI_PrimFax
			if (!vPrimaryDataSubmissionContactFaxNumber_1T_MaxLength())
				error = true;
			if (!vPrimaryDataSubmissionContactFaxNumber_1T_Numeric())
				error = true;
			if (!vPrimaryDataSubmissionContactFaxNumber_1T_Valid())
				error = true;

			// Checks for VALREFEN_CI_PrimEmail
			if (!vPrimaryDataSubmissionContactEmail_1U_Mandatory())
				error = true;
			if (!vPrimaryDataSubmissionContactEmail_1U_MaxLength())
				error = true;
			if (!vPrimaryDataSubmissionContactEmail_1U_Valid())
				error = true;

			//Checks for VALREFEN_CI_SecondName
			if (!vSecondaryDataSubmissionContactName_1AB_Mandatory())
				error = true;
			if (!vSecondaryDataSubmissionContactName_1AB_MaxLength())
				error = true;

			// Checks for VALREFEN_CI_SecondPhone
			if (!vSecondaryDataSubmissionContactNumber_1AC_Mandatory())
				error = true;
			if (!vSecondaryDataSubmissionContactNumber_1AC_MaxLength())
				error = true;
			if (!vSecondaryDataSubmissionContactNumber_1AC_Numeric())
				error = true;
			if (!vSecondaryDataSubmissionContactNumber_1AC_Valid())
				error = true;

			// Check for VALREFEN_CI_SecondExt
			if (!vSecondaryDataSubmissionContact_TelephoneExtension_1AF_MaxLength())
				error = true;
			if (!vSecondaryDataSubmissionEmailAddress_1AF_Numeric())
				error = true;
			if (!vSecondaryDataSubmissionContact_TelephoneExtension_1AF_Valid())
				error = true;

			// Checks for VALREFEN_CI_SecondFax
			if (!vSecondaryDataSubmissionFaxNumber_1AD_MaxLength())
				error = true;
			if (!vSecondaryDataSubmissionFaxNumber_1AD_Numeric())
				error = true;
			if (!vSecondaryDataSubmissionFaxNumber_1AD_Valid())
				error = true;

			// Checks for VALREFEN_CI_SecondEmail
			if (!vSecondaryDataSubmissionEmailAddress_1AE_Mandatory())
				error = true;
			if (!vSecondaryDataSubmissionEmailAddress_1AE_MaxLength())
				error = true;
			if (!vSecondaryDataSubmissionEmailAddress_1AE_Valid())
				error = true;

			// The false result is returned whether or not the popup is shown. Fill ignores it, and
			// Verify and Execute pass it on.
			if (error)
			{
				if (showMessage)
					cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Critical, "Cannot create CIHI VALREFEN Contact Information file until all errors have been corrected ");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Turns a validator result into panel events and a pass/fail value. A result that asks to
		/// be shown raises MaintenanceMessageShow and fails; any other result raises
		/// MaintenanceMessageHide for its message number and passes.
		/// </summary>
		private bool CheckMessage(cMaintenanceMessage message)
		{
			if (message.ShowMessage)
			{
				OnMaintenanceMessageShow(message);
				return false;
			}

			OnMaintenanceMessageHide(message.MessageNumber);
			return true;
		}

		/// <summary>
		/// Each v-wrapper from here on reads the current control text, or a combo's selected value.
		/// It passes that value with the matching label text to the validator method for the same
		/// rule and sends the result through CheckMessage.
		/// </summary>
		private bool vFiscalYear()
		{
			return CheckMessage(ValidateElements.vFiscalYear(txtBatchYear.Text, lblBatchYear.Text));
		}

		private bool vFiscalYearIsNumeric()
		{
			return CheckMessage(ValidateElements.vFiscalYearIsNumeric(txtBatchYear.Text, lblBatchYear.Text));
		}
		/// <summary>
		/// The facility-number checks validate the institution combo's value, not its numeric key.
		/// </summary>
		private bool vFacilityNumber_1A_Mandatory()
		{
			return CheckMessage(ValidateElements.vFacilityNumber_1A_Mandatory(cGetWinRecsComboBoxValue.Execute(cboInstNum), lblInstNum.Text));
		}

		private bool vFacilityNumber_1A_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityNumber_1A_MaxLength(cGetWinRecsComboBoxValue.Execute(cboInstNum), lblInstNum.Text));
		}

		private bool vFacilityNumber_1A_Valid()
		{
			return CheckMessage(ValidateElements.vFacilityNumber_1A_Valid(cGetWinRecsComboBoxValue.Execute(cboInstNum), lblInstNum.Text));
		}
		private bool vFacilityType_1B_Mandatory()
		{
			return CheckMessage(ValidateElements.vFacilityType_1B_Mandatory(cGetWinRecsComboBoxValue.Execute(cboFacilityType), lblFacilityType.Text));
		}
		private bool vFacilityType_1B_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityType_1B_MaxLength(cGetWinRecsComboBoxValue.Execute(cboFacilityType), lblFacilityType.Text));
		}
		private bool vFacilityType_1B_Valid()
		{
			return CheckMessage(ValidateElements.vFacilityType_1B_Valid(cGetWinRecsComboBoxValue.Execute(cboFacilityType), lblFacilityType.Text));
		}
		private bool vFacilitySizeApprovedBeds_1C_Mandatory()
		{
			return CheckMessage(ValidateElements.vFacilitySizeApprovedBeds_1C_Mandatory(txtBedsAprove.Text, lblBedsAprove.Text));
		}
		private bool vFacilitySizeApprovedBeds_1C_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilitySizeApprovedBeds_1C_MaxLength(txtBedsAprove.Text, lblBedsAprove.Text));
		}
		private bool vFacilitySizeApprovedBeds_1C_Valid()
		{
			return CheckMessage(ValidateElements.vFacilitySizeApprovedBeds_1C_Valid(txtBedsAprove.Text, lblBedsAprove.Text));
		}
		private bool vFacilitySizeOperatingBeds_1D_Mandatory()
		{
			return CheckMessage(ValidateElements.vFacilitySizeOperatingBeds_1D_Mandatory(txtBedsOperate.Text, lblBedsOperate.Text));
		}
		private bool vFacilitySizeOperatingBeds_1D_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilitySizeOperatingBeds_1D_MaxLength(txtBedsOperate.Text, lblBedsOperate.Text));
		}
		private bool vFacilitySizeOperatingBeds_1D_Valid()
		{
			return CheckMessage(ValidateElements.vFacilitySizeOperatingBeds_1D_Valid(txtBedsOperate.Text, lblBedsOperate.Text));
		}
		private bool vFacilityName_1F_Mandatory()
		{
			return CheckMessage(ValidateElements.vFacilityName_1F_Mandatory(txtFacilityName.Text, lblFacilityName.Text));
		}
		private bool vFacilityName_1F_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityName_1F_MaxLength(txtFacilityName.Text, lblFacilityName.Text));
		}

		private bool vFacilityStreetAddress_1G_Mandatory()
		{
			return CheckMessage(ValidateElements.vFacilityStreetAddress_1G_Mandatory(txtFacilityAddress1.Text, lblFacilityAddress.Text));
		}
		private bool vFacilityStreetAddress_1G_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityStreetAddress_1G_MaxLength(txtFacilityAddress1.Text, lblFacilityAddress.Text));
		}
		private bool vFacilityCity_1H_Mandatory()
		{
			return CheckMessage(ValidateElements.vFacilityCity_1H_Mandatory(txtFacilityCity.Text, lblFacilityCity.Text));
		}
		private bool vFacilityCity_1H_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityCity_1H_MaxLength(txtFacilityCity.Text, lblFacilityCity.Text));
		}
		private bool vFacilityProvince_1I_Mandatory()
		{
			return CheckMessage(ValidateElements.vFacilityProvince_1I_Mandatory(cGetWinRecsComboBoxValue.Execute(cboFacilityProvince), lblFacilityProvince.Text));
		}
		private bool vFacilityProvince_1I_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityProvince_1I_MaxLength(cGetWinRecsComboBoxValue.Execute(cboFacilityProvince), lblFacilityProvince.Text));
		}
		private bool vFacilityProvince_1I_Valid()
		{
			// This check also receives the institution value, so the province is checked together
			// with the chosen institution.
			return CheckMessage(ValidateElements.vFacilityProvince_1I_Valid(cGetWinRecsComboBoxValue.Execute(cboFacilityProvince), cGetWinRecsComboBoxValue.Execute(cboInstNum), lblFacilityProvince.Text));
		}
		private bool vFacilityPostalCode_1J_Mandatory()
		{
			return CheckMessage(ValidateElements.vFacilityPostalCode_1J_Mandatory(txtFacilityPostal.Text, lblFacilityPostal.Text));
		}
		private bool vFacilityPostalCode_1J_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityPostalCode_1J_MaxLength(txtFacilityPostal.Text, lblFacilityPostal.Text));
		}
		private bool vFacilityPostalCode_1J_Valid()
		{
			return CheckMessage(ValidateElements.vFacilityPostalCode_1J_Valid(txtFacilityPostal.Text, lblFacilityPostal.Text));
		}
		private bool vFacilityPostalCode_1J_FirstDigit()
		{
			return CheckMessage(ValidateElements.vFacilityPostalCode_1J_FirstDigit(txtFacilityPostal.Text, lblFacilityPostal.Text));
		}
		private bool vFacilityTelephoneNumber_1K_Mandatory()
		{
			return CheckMessage(ValidateElements.vFacilityTelephoneNumber_1K_Mandatory(txtFacilityPhoneP.Text, lblFacilityPhone.Text));
		}
		private bool vFacilityTelephoneNumber_1K_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityTelephoneNumber_1K_MaxLength(txtFacilityPhoneP.Text, lblFacilityPhone.Text));
		}
		private bool vFacilityTelephoneNumber_1K_Numeric()
		{
			return CheckMessage(ValidateElements.vFacilityTelephoneNumber_1K_Numeric(txtFacilityPhoneP.Text, lblFacilityPhone.Text));
		}
		private bool vFacilityTelephoneNumber_1K_Valid()
		{
			return CheckMessage(ValidateElements.vFacilityTelephoneNumber_1K_Valid(txtFacilityPhoneP.Text, lblFacilityPhone.Text));
		}
		private bool vFacilityFaxNumber_1L_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityFaxNumber_1L_MaxLength(txtFacilityFax.Text, lblFacilityFax.Text));
		}
		private bool vFacilityFaxNumber_1L_Numeric()
		{
			return CheckMessage(ValidateElements.vFacilityFaxNumber_1L_Numeric(txtFacilityFax.Text, lblFacilityFax.Text));
		}
		private bool vFacilityFaxNumber_1L_Valid()
		{
			return CheckMessage(ValidateElements.vFacilityFaxNumber_1L_Valid(txtFacilityFax.Text, lblFacilityFax.Text));
		}
		private bool vFacilitySite_CEO_1M_Mandatory()
		{
			return CheckMessage(ValidateElements.vFacilitySite_CEO_1M_Mandatory(txtFacilityAdmin.Text, lblFacilityAdmin.Text));
		}
		private bool vFacilityCEO_1M_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityCEO_1M_MaxLength(txtFacilityAdmin.Text, lblFacilityAdmin.Text));
		}

		private bool vFacilityCoordinatorName_1N_Mandatory()
		{
			return CheckMessage(ValidateElements.vFacilityCoordinatorName_1N_Mandatory(txtSiteContact.Text, lblSiteContact.Text));
		}
		private bool vFacilityCoordinatorName_1N_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityCoordinatorName_1N_MaxLength(txtSiteContact.Text, lblSiteContact.Text));
		}

		private bool vFacilityCoordinatorTelephoneNumber_1O_Mandatory()
		{
			return CheckMessage(ValidateElements.vFacilityCoordinatorTelephoneNumber_1O_Mandatory(txtSitePhone.Text, lblSitePhone.Text));
		}
		private bool vFacilityCoordinatorTelephoneNumber_1O_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityCoordinatorTelephoneNumber_1O_MaxLength(txtSitePhone.Text, lblSitePhone.Text));
		}
		private bool vFacilityCoordinatorTelephoneNumber_1O_Numeric()
		{
			return CheckMessage(ValidateElements.vFacilityCoordinatorTelephoneNumber_1O_Numeric(txtSitePhone.Text, lblSitePhone.Text));
		}
		private bool vFacilityCoordinatorTelephoneNumber_1O_Valid()
		{
			return CheckMessage(ValidateElements.vFacilityCoordinatorTelephoneNumber_1O_Valid(txtSitePhone.Text, lblSitePhone.Text));
		}
		private bool vFacilityCoordinatorFaxNumber_1P_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityCoordinatorFaxNumber_1P_MaxLength(txtSiteFax.Text, lblSiteFax.Text));
		}
		private bool vFacilityCoordinatorFaxNumber_1P_Numeric()
		{
			return CheckMessage(ValidateElements.vFacilityCoordinatorFaxNumber_1P_Numeric(txtSiteFax.Text, lblSiteFax.Text));
		}
		private bool vFacilityCoordinatorFaxNumber_1P_Valid()
		{
			return CheckMessage(ValidateElements.vFacilityCoordinatorFaxNumber_1P_Valid(txtSiteFax.Text, lblSiteFax.Text));
		}
		private bool vCoordinatorEmail_1Q_Mandatory()
		{
			return CheckMessage(ValidateElements.vCoordinatorEmail_1Q_Mandatory(txtSiteEmail.Text, lblSiteEmail.Text));
		}
		private bool vCoordinatorEmail_1Q_MaxLength()
		{
			return CheckMessage(ValidateElements.vCoordinatorEmail_1Q_MaxLength(txtSiteEmail.Text, lblSiteEmail.Text));
		}
		private bool vCoordinatorEmail_1Q_Valid()
		{
			return CheckMessage(ValidateElements.vCoordinatorEmail_1Q_Valid(txtSiteEmail.Text, lblSiteEmail.Text));
		}
		private bool vPrimaryDataSubmissionContactName_1R_Mandatory()
		{
			return CheckMessage(ValidateElements.vPrimaryContactName_1R_Mandatory(txtPrimaryContact.Text, lblPrimaryContact.Text));
		}
		private bool vPrimaryDataSubmissionContactName_1R_MaxLength()
		{
			return CheckMessage(ValidateElements.vPrimaryContactName_1R_MaxLength(txtPrimaryContact.Text, lblPrimaryContact.Text));
		}
		private bool vPrimaryDataSubmissionContactNumber_1S_Mandatory()
		{
			return CheckMessage(ValidateElements.vPrimaryDataSubmissionContactNumber_1S_Mandatory(txtPrimaryPhone.Text, lblPrimaryPhone.Text));
		}
		private bool vPrimaryDataSubmissionContactNumber_1S_MaxLength()
		{
			return CheckMessage(ValidateElements.vPrimaryDataSubmissionContactNumber_1S_MaxLength(txtPrimaryPhone.Text, lblPrimaryPhone.Text));
		}
		private bool vPrimaryDataSubmissionContactNumber_1S_Numeric()
		{
			return CheckMessage(ValidateElements.vPrimaryDataSubmissionContactNumber_1S_Numeric(txtPrimaryPhone.Text, lblPrimaryPhone.Text));
		}
		private bool vPrimaryDataSubmissionContactNumber_1S_Valid()
		{
			return CheckMessage(ValidateElements.vPrimaryDataSubmissionContactNumber_1S_Valid(txtPrimaryPhone.Text, lblPrimaryPhone.Text));
		}
		private bool vPrimaryDataSubmissionContactFaxNumber_1T_MaxLength()
		{
			return CheckMessage(ValidateElements.vPrimaryDataSubmissionContactFaxNumber_1T_MaxLength(txtPrimaryFax.Text, lblPrimaryFax.Text));
		}
		private bool vPrimaryDataSubmissionContactFaxNumber_1T_Numeric()
		{
			return CheckMessage(ValidateElements.vPrimaryDataSubmissionContactFaxNumber_1T_Numeric(txtPrimaryFax.Text, lblPrimaryFax.Text));
		}
		private bool vPrimaryDataSubmissionContactFaxNumber_1T_Valid()
		{
			return CheckMessage(ValidateElements.vPrimaryDataSubmissionContactFaxNumber_1T_Valid(txtPrimaryFax.Text, lblPrimaryFax.Text));
		}
		private bool vPrimaryDataSubmissionContactEmail_1U_Mandatory()
		{
			return CheckMessage(ValidateElements.vPrimaryDataSubmissionContactEmail_1U_Mandatory(txtPrimaryEmail.Text, lblPrimaryEmail.Text));
		}
		private bool vPrimaryDataSubmissionContactEmail_1U_MaxLength()
		{
			return CheckMessage(ValidateElements.vPrimaryDataSubmissionContactEmail_1U_Mandatory(txtPrimaryEmail.Text, lblPrimaryEmail.Text));
		}
		private bool vPrimaryDataSubmissionContactEmail_1U_Valid()
		{
			return CheckMessage(ValidateElements.vPrimaryContactEmail_1U_Valid(txtPrimaryEmail.Text, lblPrimaryEmail.Text));
		}

		private bool vFacilityCorporation_Region_CEO_Name_1V_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityCorporation_Region_Name_1V_MaxLength(txtCorpRegion.Text, lblCorpRegion.Text));
		}
		private bool vFacilityCorporation_Region_CEO_Name_1W_MaxLength()
		{
			return CheckMessage(ValidateElements.vCorporation_Region_CEO_Name_1W_MaxLength(txtCorpCEO.Text, lblCorpCEO.Text));
		}
		private bool vFacilitySite_TelephoneExtension_1Y_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilitySite_TelephoneExtension_1Y_MaxLength(txtFacilityExt.Text, lblFacilityExt.Text));
		}
		private bool vFacilitySite_TelephoneExtension_1Y_Numeric()
		{
			return CheckMessage(ValidateElements.vFacilitySite_TelephoneExtension_1Y_Numeric(txtFacilityExt.Text, lblFacilityExt.Text));
		}
		private bool vFacilitySite_TelephoneExtension_1Y_Valid()
		{
			return CheckMessage(ValidateElements.vFacilitySite_TelephoneExtension_1Y_Valid(txtFacilityExt.Text, lblFacilityExt.Text));
		}

		private bool vFacilityCoordinator_TelephoneExtension_1Z_MaxLength()
		{
			return CheckMessage(ValidateElements.vFacilityCoordinator_TelephoneExtension_1Z_MaxLength(txtSiteExt.Text, lblSiteExt.Text));
		}
		private bool vFacilityCoordinator_TelephoneExtension_1Z_Numeric()
		{
			return CheckMessage(ValidateElements.vFacilityCoordinator_TelephoneExtension_1Z_Numeric(txtSiteExt.Text, lblSiteExt.Text));
		}
		private bool vFacilityCoordinator_TelephoneExtension_1Z_Valid()
		{
			return CheckMessage(ValidateElements.vFacilityCoordinator_TelephoneExtension_1Z_Valid(txtSiteExt.Text, lblSiteExt.Text));
		}

		private bool vPrimaryDataSubmissionContact_TelephoneExtension_1AA_MaxLength()
		{
			return CheckMessage(ValidateElements.vPrimaryDataSubmissionContact_TelephoneExtension_1AA_MaxLength(txtPrimaryExt.Text, lblPrimaryExt.Text));
		}
		private bool vPrimaryDataSubmissionContact_TelephoneExtension_1AA_Numeric()
		{
			return CheckMessage(ValidateElements.vPrimaryDataSubmissionContact_TelephoneExtension_1AA_Numeric(txtPrimaryExt.Text, lblPrimaryExt.Text));
		}
		private bool vPrimaryDataSubmissionContact_TelephoneExtension_1AA_Valid()
		{
			return CheckMessage(ValidateElements.vPrimaryDataSubmissionContact_TelephoneExtension_1AA_Valid(txtPrimaryExt.Text, lblPrimaryExt.Text));
		}
		private bool vSecondaryDataSubmissionContactName_1AB_Mandatory()
		{
			// Receives the label first and then all five secondary-contact inputs, so whether the
			// name is required can depend on the other secondary fields.
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionContactName_1AB_Mandatory(lblSecondContact.Text, txtSecondContact.Text, txtSecondPhone.Text, txtSecondFax.Text, txtSecondEmail.Text, txtSecondExt.Text));
		}
		private bool vSecondaryDataSubmissionContactName_1AB_MaxLength()
		{
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionContactName_1AB_MaxLength(txtSecondContact.Text, lblSecondContact.Text));
		}

		private bool vSecondaryDataSubmissionContactNumber_1AC_Mandatory()
		{
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionContactNumber_1AC_Mandatory(lblSecondPhone.Text, txtSecondPhone.Text, txtSecondPhone.Text));
		}
		private bool vSecondaryDataSubmissionContactNumber_1AC_MaxLength()
		{
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionContactNumber_1AC_MaxLength(txtSecondPhone.Text, lblSecondPhone.Text));
		}
		private bool vSecondaryDataSubmissionContactNumber_1AC_Numeric()
		{
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionContactNumber_1AC_Numeric(txtSecondPhone.Text, lblSecondPhone.Text));
		}
		private bool vSecondaryDataSubmissionContactNumber_1AC_Valid()
		{
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionContactNumber_1AC_Valid(txtSecondPhone.Text, lblSecondPhone.Text));
		}

		private bool vSecondaryDataSubmissionContact_TelephoneExtension_1AF_MaxLength()
		{
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionContact_TelephoneExtension_1AF_MaxLength(txtSecondExt.Text, lblSecondExt.Text));
		}
		private bool vSecondaryDataSubmissionEmailAddress_1AF_Numeric()
		{
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionTelephoneExtension_1AF_Numeric(txtSecondExt.Text, lblSecondExt.Text));
		}
		private bool vSecondaryDataSubmissionContact_TelephoneExtension_1AF_Valid()
		{
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionContact_TelephoneExtension_1AF_Valid(txtSecondExt.Text, lblSecondExt.Text));
		}

		private bool vSecondaryDataSubmissionFaxNumber_1AD_MaxLength()
		{
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionFaxNumber_1AD_MaxLength(txtSecondFax.Text, lblSecondFax.Text));
		}
		private bool vSecondaryDataSubmissionFaxNumber_1AD_Numeric()
		{
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionFaxNumber_1AD_Numeric(txtSecondFax.Text, lblSecondFax.Text));
		}
		private bool vSecondaryDataSubmissionFaxNumber_1AD_Valid()
		{
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionFaxNumber_1AD_Valid(txtSecondFax.Text, lblSecondFax.Text));
		}
		private bool vSecondaryDataSubmissionEmailAddress_1AE_Mandatory()
		{
			// Receives the secondary contact name along with the email, so the email requirement
			// can depend on whether a name was entered.
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionEmailAddress_1AE_Mandatory(txtSecondContact.Text, txtSecondEmail.Text, lblSecondEmail.Text));
		}
		private bool vSecondaryDataSubmissionEmailAddress_1AE_MaxLength()
		{
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionEmailAddress_1AE_MaxLength(txtSecondEmail.Text, lblSecondEmail.Text));
		}
		private bool vSecondaryDataSubmissionEmailAddress_1AE_Valid()
		{
			return CheckMessage(ValidateElements.vSecondaryDataSubmissionEmailAddress_1AE_Valid(txtSecondEmail.Text, lblSecondEmail.Text));
		}

		#endregion Validation Methods

		/// <summary>
		/// Turns the Enter key into a move to the next control, then lets normal key handling run.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			// 256 is the Windows key-down message and 13 is the Enter key code.
			// ProcessTabKey(true) moves forward through the TabIndex order set in
			// InitializeComponent.
			if (m.Msg == 256 && (int)m.WParam == 13) ProcessTabKey(true);
			// The key is not marked as handled here; the base class decides what happens to it
			// next.
			return base.ProcessKeyPreview(ref m);
		}

		#region Event Handlers

		/// <summary>
		/// Unpacks a validator result into the three event arguments.
		/// </summary>
		private void OnMaintenanceMessageShow(cMaintenanceMessage maintenanceMessage)
		{
			OnMaintenanceMessageShow(maintenanceMessage.ControlName, maintenanceMessage.MessageNumber, maintenanceMessage.MessageText);
		}
		private void OnMaintenanceMessageShow(string maintenanceInputControl, string messageKey, string messageText)
		{
			// With no subscriber the message is dropped and validation carries on.
			if (MaintenanceMessageShow != null)
			{
				MaintenanceMessageShow(maintenanceInputControl, messageKey, messageText);
			}
		}
		private void OnMaintenanceMessageHide(string messageKey)
		{
			// The null test lets the panel run before the host has attached a handler.
			if (MaintenanceMessageHide != null)
			{
				MaintenanceMessageHide(messageKey);
			}
		}

		#endregion Event Handlers

		#region Events

		#region WinRecs Event Handlers

		/// <summary>
		/// Key 0 means no institution is chosen, so the fields are cleared but the combo text is
		/// left alone. Any other key reloads the panel from that institution's stored elements,
		/// which replaces unsaved edits.
		/// </summary>
		private void cboInstNum_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			long selectedKey = cGetWinRecsComboBoxKey.Execute(cboInstNum);
			if (selectedKey == 0) { Clear(false); return; }
			Fill(selectedKey);
		}
		private void cboInstNum_TextChanged(object sender, System.EventArgs e)
		{
			// Text that is not blank, such as partly typed text, leaves the panel unchanged. Only
			// empty or whitespace-only text clears everything, including the combo itself.
			if (cboInstNum.Text.Trim().Length > 0) return;

			Clear(true);
		}

		#endregion WinRecs Event Handlers

		/// <summary>
		/// Fires for text changes made by code as well, which is why Clear and Fill reset the flag
		/// after filling controls.
		/// </summary>
		private void EventShare_TextChanged(object sender, System.EventArgs e) { IsUpdated = true; }

		#endregion Events

		#region Designer Methods

		/// <summary>
		/// Releases the component container when called with disposing true, then lets the base
		/// class release the control.
		/// </summary>
		protected override void Dispose(bool disposing)
{
if (disposing && (components != null))
{
components.Dispose();
}
base.Dispose(disposing);
}
#region Component Designer generated code

/// <summary>
/// Lays out two columns, with labels at x 3 and inputs at x 309. Each label takes an even TabIndex
/// and its input the next odd one, top to bottom, so Tab and Enter walk down the form in the order
/// the record lists most fields.
/// </summary>
private void InitializeComponent()
{
this.lblInstNum = new System.Windows.Forms.Label();
this.lblBatchYear = new System.Windows.Forms.Label();
this.lblFacilityAddress = new System.Windows.Forms.Label();
this.lblFacilityPostal = new System.Windows.Forms.Label();
this.cboFacilityProvince = new System.Windows.Forms.ComboBox();
this.cboInstNum = new System.Windows.Forms.ComboBox();
this.txtBatchYear = new System.Windows.Forms.TextBox();
this.txtFacilityAddress1 = new System.Windows.Forms.TextBox();
this.txtFacilityPostal = new System.Windows.Forms.TextBox();
this.txtFacilityCity = new System.Windows.Forms.TextBox();
this.lblFacilityProvince = new System.Windows.Forms.Label();
this.lblFacilityCity = new System.Windows.Forms.Label();
this.txtFacilityExt = new System.Windows.Forms.TextBox();
this.txtFacilityPhoneP = new System.Windows.Forms.TextBox();
this.lblFacilityExt = new System.Windows.Forms.Label();
this.lblFacilityPhone = new System.Windows.Forms.Label();
this.txtFacilityAdmin = new System.Windows.Forms.TextBox();
this.lblFacilityAdmin = new System.Windows.Forms.Label();
this.txtFacilityName = new System.Windows.Forms.TextBox();
this.lblFacilityName = new System.Windows.Forms.Label();
this.txtBedsAprove = new System.Windows.Forms.TextBox();
this.lblBedsAprove = new System.Windows.Forms.Label();
this.txtFacilityFax = new System.Windows.Forms.TextBox();
this.lblFacilityFax = new System.Windows.Forms.Label();
this.txtSiteFax = new System.Windows.Forms.TextBox();
this.lblSiteFax = new System.Windows.Forms.Label();
this.txtSiteEmail = new System.Windows.Forms.TextBox();
this.lblSiteEmail = new System.Windows.Forms.Label();
this.txtSiteExt = new System.Windows.Forms.TextBox();
this.txtSitePhone = new System.Windows.Forms.TextBox();
this.lblSiteExt = new System.Windows.Forms.Label();
this.lblSitePhone = new System.Windows.Forms.Label();
this.txtSiteContact = new System.Windows.Forms.TextBox();
this.lblSiteContact = new System.Windows.Forms.Label();
this.txtPrimaryFax = new System.Windows.Forms.TextBox();
this.lblPrimaryFax = new System.Windows.Forms.Label();
this.txtPrimaryEmail = new System.Windows.Forms.TextBox();
this.lblPrimaryEmail = new System.Windows.Forms.Label();
this.txtPrimaryExt = new System.Windows.Forms.TextBox();
this.txtPrimaryPhone = new System.Windows.Forms.TextBox();
this.lblPrimaryExt = new System.Windows.Forms.Label();
this.lblPrimaryPhone = new System.Windows.Forms.Label();
this.txtPrimaryContact = new System.Windows.Forms.TextBox();
this.lblPrimaryContact = new System.Windows.Forms.Label();
this.lblFacilityType = new System.Windows.Forms.Label();
this.cboFacilityType = new System.Windows.Forms.ComboBox();
this.txtCorpRegion = new System.Windows.Forms.TextBox();
this.lblCorpRegion = new System.Windows.Forms.Label();
this.txtCorpCEO = new System.Windows.Forms.TextBox();
this.lblCorpCEO = new System.Windows.Forms.Label();
this.txtBedsOperate = new System.Windows.Forms.TextBox();
this.lblBedsOperate = new System.Windows.Forms.Label();
this.txtSecondFax = new System.Windows.Forms.TextBox();
this.lblSecondFax = new System.Windows.Forms.Label();
this.txtSecondEmail = new System.Windows.Forms.TextBox();
this.lblSecondEmail = new System.Windows.Forms.Label();
this.txtSecondExt = new System.Windows.Forms.TextBox();
this.txtSecondPhone = new System.Windows.Forms.TextBox();
this.lblSecondExt = new System.Windows.Forms.Label();
this.lblSecondPhone = new System.Windows.Forms.Label();
this.txtSecondContact = new System.Windows.Forms.TextBox();
this.lblSecondContact = new System.Windows.Forms.Label();
this.SuspendLayout();
// 
// lblInstNum
// 
this.lblInstNum.AutoSize = true;
this.lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblInstNum.Location = new System.Drawing.Point(3, 12);
this.lblInstNum.Name = "lblInstNum";
this.lblInstNum.Size = new System.Drawing.Size(110, 13);
this.lblInstNum.TabIndex = 0;
this.lblInstNum.Text = "Institution Number";
// 
// lblBatchYear
// 
this.lblBatchYear.AutoSize = true;
this.lblBatchYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblBatchYear.Location = new System.Drawing.Point(3, 40);
this.lblBatchYear.Name = "lblBatchYear";
this.lblBatchYear.Size = new System.Drawing.Size(70, 13);
this.lblBatchYear.TabIndex = 2;
this.lblBatchYear.Text = "Fiscal Year";
// 
// lblFacilityAddress
// 
this.lblFacilityAddress.AutoSize = true;
this.lblFacilityAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblFacilityAddress.Location = new System.Drawing.Point(3, 249);
this.lblFacilityAddress.Name = "lblFacilityAddress";
this.lblFacilityAddress.Size = new System.Drawing.Size(162, 13);
this.lblFacilityAddress.TabIndex = 18;
this.lblFacilityAddress.Text = "Facility/Site Street Address";
// 
// lblFacilityPostal
// 
this.lblFacilityPostal.AutoSize = true;
this.lblFacilityPostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblFacilityPostal.Location = new System.Drawing.Point(3, 328);
this.lblFacilityPostal.Name = "lblFacilityPostal";
this.lblFacilityPostal.Size = new System.Drawing.Size(147, 13);
this.lblFacilityPostal.TabIndex = 24;
this.lblFacilityPostal.Text = "Facility/Site Postal Code";
// 
// cboFacilityProvince
// 
this.cboFacilityProvince.FormattingEnabled = true;
this.cboFacilityProvince.Location = new System.Drawing.Point(309, 297);
this.cboFacilityProvince.Name = "cboFacilityProvince";
this.cboFacilityProvince.Size = new System.Drawing.Size(322, 21);
this.cboFacilityProvince.TabIndex = 23;
// 
// cboInstNum
// 
this.cboInstNum.FormattingEnabled = true;
this.cboInstNum.Location = new System.Drawing.Point(309, 8);
this.cboInstNum.Name = "cboInstNum";
this.cboInstNum.Size = new System.Drawing.Size(322, 21);
this.cboInstNum.TabIndex = 1;
// 
// txtBatchYear
// 
this.txtBatchYear.Location = new System.Drawing.Point(309, 36);
this.txtBatchYear.Name = "txtBatchYear";
this.txtBatchYear.Size = new System.Drawing.Size(46, 20);
this.txtBatchYear.TabIndex = 3;
// 
// txtFacilityAddress1
// 
this.txtFacilityAddress1.Location = new System.Drawing.Point(309, 245);
this.txtFacilityAddress1.Name = "txtFacilityAddress1";
this.txtFacilityAddress1.Size = new System.Drawing.Size(322, 20);
this.txtFacilityAddress1.TabIndex = 19;
// 
// txtFacilityPostal
// 
this.txtFacilityPostal.Location = new System.Drawing.Point(309, 324);
this.txtFacilityPostal.Name = "txtFacilityPostal";
this.txtFacilityPostal.Size = new System.Drawing.Size(53, 20);
this.txtFacilityPostal.TabIndex = 25;
// 
// txtFacilityCity
// 
this.txtFacilityCity.Location = new System.Drawing.Point(309, 271);
this.txtFacilityCity.Name = "txtFacilityCity";
this.txtFacilityCity.Size = new System.Drawing.Size(231, 20);
this.txtFacilityCity.TabIndex = 21;
// 
// lblFacilityProvince
// 
this.lblFacilityProvince.AutoSize = true;
this.lblFacilityProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblFacilityProvince.Location = new System.Drawing.Point(3, 301);
this.lblFacilityProvince.Name = "lblFacilityProvince";
this.lblFacilityProvince.Size = new System.Drawing.Size(129, 13);
this.lblFacilityProvince.TabIndex = 22;
this.lblFacilityProvince.Text = "Facility/Site Province";
// 
// lblFacilityCity
// 
this.lblFacilityCity.AutoSize = true;
this.lblFacilityCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblFacilityCity.Location = new System.Drawing.Point(3, 275);
this.lblFacilityCity.Name = "lblFacilityCity";
this.lblFacilityCity.Size = new System.Drawing.Size(100, 13);
this.lblFacilityCity.TabIndex = 20;
this.lblFacilityCity.Text = "Facility/Site City";
// 
// txtFacilityExt
// 
this.txtFacilityExt.Location = new System.Drawing.Point(309, 376);
this.txtFacilityExt.Name = "txtFacilityExt";
this.txtFacilityExt.Size = new System.Drawing.Size(53, 20);
this.txtFacilityExt.TabIndex = 29;
// 
// txtFacilityPhoneP
// 
this.txtFacilityPhoneP.Location = new System.Drawing.Point(309, 350);
this.txtFacilityPhoneP.Name = "txtFacilityPhoneP";
this.txtFacilityPhoneP.Size = new System.Drawing.Size(79, 20);
this.txtFacilityPhoneP.TabIndex = 27;
// 
// lblFacilityExt
// 
this.lblFacilityExt.AutoSize = true;
this.lblFacilityExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblFacilityExt.Location = new System.Drawing.Point(3, 380);
this.lblFacilityExt.Name = "lblFacilityExt";
this.lblFacilityExt.Size = new System.Drawing.Size(134, 13);
this.lblFacilityExt.TabIndex = 28;
this.lblFacilityExt.Text = "Facility/Site Extension";
// 
// lblFacilityPhone
// 
this.lblFacilityPhone.AutoSize = true;
this.lblFacilityPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblFacilityPhone.Location = new System.Drawing.Point(3, 354);
this.lblFacilityPhone.Name = "lblFacilityPhone";
this.lblFacilityPhone.Size = new System.Drawing.Size(162, 13);
this.lblFacilityPhone.TabIndex = 26;
this.lblFacilityPhone.Text = "Facility/Site Phone Number";
// 
// txtFacilityAdmin
// 
this.txtFacilityAdmin.Location = new System.Drawing.Point(309, 115);
this.txtFacilityAdmin.Name = "txtFacilityAdmin";
this.txtFacilityAdmin.Size = new System.Drawing.Size(231, 20);
this.txtFacilityAdmin.TabIndex = 9;
// 
// lblFacilityAdmin
// 
this.lblFacilityAdmin.AutoSize = true;
this.lblFacilityAdmin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblFacilityAdmin.Location = new System.Drawing.Point(3, 119);
this.lblFacilityAdmin.Name = "lblFacilityAdmin";
this.lblFacilityAdmin.Size = new System.Drawing.Size(219, 13);
this.lblFacilityAdmin.TabIndex = 8;
this.lblFacilityAdmin.Text = "Facility/Site CEO/Administrator Name";
// 
// txtFacilityName
// 
this.txtFacilityName.Location = new System.Drawing.Point(309, 89);
this.txtFacilityName.Name = "txtFacilityName";
this.txtFacilityName.Size = new System.Drawing.Size(322, 20);
this.txtFacilityName.TabIndex = 7;
// 
// lblFacilityName
// 
this.lblFacilityName.AutoSize = true;
this.lblFacilityName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblFacilityName.Location = new System.Drawing.Point(3, 93);
this.lblFacilityName.Name = "lblFacilityName";
this.lblFacilityName.Size = new System.Drawing.Size(111, 13);
this.lblFacilityName.TabIndex = 6;
this.lblFacilityName.Text = "Facility/Site Name";
// 
// txtBedsAprove
// 
this.txtBedsAprove.Location = new System.Drawing.Point(309, 193);
this.txtBedsAprove.Name = "txtBedsAprove";
this.txtBedsAprove.Size = new System.Drawing.Size(53, 20);
this.txtBedsAprove.TabIndex = 15;
// 
// lblBedsAprove
// 
this.lblBedsAprove.AutoSize = true;
this.lblBedsAprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblBedsAprove.Location = new System.Drawing.Point(3, 197);
this.lblBedsAprove.Name = "lblBedsAprove";
this.lblBedsAprove.Size = new System.Drawing.Size(173, 13);
this.lblBedsAprove.TabIndex = 14;
this.lblBedsAprove.Text = "Facility Size (Approved Beds)";
// 
// txtFacilityFax
// 
this.txtFacilityFax.Location = new System.Drawing.Point(309, 402);
this.txtFacilityFax.Name = "txtFacilityFax";
this.txtFacilityFax.Size = new System.Drawing.Size(79, 20);
this.txtFacilityFax.TabIndex = 31;
// 
// lblFacilityFax
// 
this.lblFacilityFax.AutoSize = true;
this.lblFacilityFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblFacilityFax.Location = new System.Drawing.Point(3, 406);
this.lblFacilityFax.Name = "lblFacilityFax";
this.lblFacilityFax.Size = new System.Drawing.Size(146, 13);
this.lblFacilityFax.TabIndex = 30;
this.lblFacilityFax.Text = "Facility/Site Fax Number";
// 
// txtSiteFax
// 
this.txtSiteFax.Location = new System.Drawing.Point(309, 506);
this.txtSiteFax.Name = "txtSiteFax";
this.txtSiteFax.Size = new System.Drawing.Size(79, 20);
this.txtSiteFax.TabIndex = 39;
// 
// lblSiteFax
// 
this.lblSiteFax.AutoSize = true;
this.lblSiteFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblSiteFax.Location = new System.Drawing.Point(3, 510);
this.lblSiteFax.Name = "lblSiteFax";
this.lblSiteFax.Size = new System.Drawing.Size(169, 13);
this.lblSiteFax.TabIndex = 38;
this.lblSiteFax.Text = "Site Coordinator Fax Number";
// 
// txtSiteEmail
// 
this.txtSiteEmail.Location = new System.Drawing.Point(309, 532);
this.txtSiteEmail.Name = "txtSiteEmail";
this.txtSiteEmail.Size = new System.Drawing.Size(322, 20);
this.txtSiteEmail.TabIndex = 41;
// 
// lblSiteEmail
// 
this.lblSiteEmail.AutoSize = true;
this.lblSiteEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblSiteEmail.Location = new System.Drawing.Point(3, 536);
this.lblSiteEmail.Name = "lblSiteEmail";
this.lblSiteEmail.Size = new System.Drawing.Size(181, 13);
this.lblSiteEmail.TabIndex = 40;
this.lblSiteEmail.Text = "Site Coordinator Email Address";
// 
// txtSiteExt
// 
this.txtSiteExt.Location = new System.Drawing.Point(309, 480);
this.txtSiteExt.Name = "txtSiteExt";
this.txtSiteExt.Size = new System.Drawing.Size(53, 20);
this.txtSiteExt.TabIndex = 37;
// 
// txtSitePhone
// 
this.txtSitePhone.Location = new System.Drawing.Point(309, 454);
this.txtSitePhone.Name = "txtSitePhone";
this.txtSitePhone.Size = new System.Drawing.Size(79, 20);
this.txtSitePhone.TabIndex = 35;
// 
// lblSiteExt
// 
this.lblSiteExt.AutoSize = true;
this.lblSiteExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblSiteExt.Location = new System.Drawing.Point(3, 484);
this.lblSiteExt.Name = "lblSiteExt";
this.lblSiteExt.Size = new System.Drawing.Size(157, 13);
this.lblSiteExt.TabIndex = 36;
this.lblSiteExt.Text = "Site Coordinator Extension";
// 
// lblSitePhone
// 
this.lblSitePhone.AutoSize = true;
this.lblSitePhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblSitePhone.Location = new System.Drawing.Point(3, 458);
this.lblSitePhone.Name = "lblSitePhone";
this.lblSitePhone.Size = new System.Drawing.Size(185, 13);
this.lblSitePhone.TabIndex = 34;
this.lblSitePhone.Text = "Site Coordinator Phone Number";
// 
// txtSiteContact
// 
this.txtSiteContact.Location = new System.Drawing.Point(309, 428);
this.txtSiteContact.Name = "txtSiteContact";
this.txtSiteContact.Size = new System.Drawing.Size(231, 20);
this.txtSiteContact.TabIndex = 33;
// 
// lblSiteContact
// 
this.lblSiteContact.AutoSize = true;
this.lblSiteContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblSiteContact.Location = new System.Drawing.Point(3, 432);
this.lblSiteContact.Name = "lblSiteContact";
this.lblSiteContact.Size = new System.Drawing.Size(146, 13);
this.lblSiteContact.TabIndex = 32;
this.lblSiteContact.Text = "Site Coordinator Contact";
// 
// txtPrimaryFax
// 
this.txtPrimaryFax.Location = new System.Drawing.Point(309, 636);
this.txtPrimaryFax.Name = "txtPrimaryFax";
this.txtPrimaryFax.Size = new System.Drawing.Size(79, 20);
this.txtPrimaryFax.TabIndex = 49;
// 
// lblPrimaryFax
// 
this.lblPrimaryFax.AutoSize = true;
this.lblPrimaryFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblPrimaryFax.Location = new System.Drawing.Point(3, 640);
this.lblPrimaryFax.Name = "lblPrimaryFax";
this.lblPrimaryFax.Size = new System.Drawing.Size(265, 13);
this.lblPrimaryFax.TabIndex = 48;
this.lblPrimaryFax.Text = "Primary Data Submission Contact Fax Number";
// 
// txtPrimaryEmail
// 
this.txtPrimaryEmail.Location = new System.Drawing.Point(309, 662);
this.txtPrimaryEmail.Name = "txtPrimaryEmail";
this.txtPrimaryEmail.Size = new System.Drawing.Size(322, 20);
this.txtPrimaryEmail.TabIndex = 51;
// 
// lblPrimaryEmail
// 
this.lblPrimaryEmail.AutoSize = true;
this.lblPrimaryEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblPrimaryEmail.Location = new System.Drawing.Point(3, 666);
this.lblPrimaryEmail.Name = "lblPrimaryEmail";
this.lblPrimaryEmail.Size = new System.Drawing.Size(277, 13);
this.lblPrimaryEmail.TabIndex = 50;
this.lblPrimaryEmail.Text = "Primary Data Submission Contact Email Address";
// 
// txtPrimaryExt
// 
this.txtPrimaryExt.Location = new System.Drawing.Point(309, 610);
this.txtPrimaryExt.Name = "txtPrimaryExt";
this.txtPrimaryExt.Size = new System.Drawing.Size(53, 20);
this.txtPrimaryExt.TabIndex = 47;
// 
// txtPrimaryPhone
// 
this.txtPrimaryPhone.Location = new System.Drawing.Point(309, 584);
this.txtPrimaryPhone.Name = "txtPrimaryPhone";
this.txtPrimaryPhone.Size = new System.Drawing.Size(79, 20);
this.txtPrimaryPhone.TabIndex = 45;
// 
// lblPrimaryExt
// 
this.lblPrimaryExt.AutoSize = true;
this.lblPrimaryExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblPrimaryExt.Location = new System.Drawing.Point(3, 614);
this.lblPrimaryExt.Name = "lblPrimaryExt";
this.lblPrimaryExt.Size = new System.Drawing.Size(253, 13);
this.lblPrimaryExt.TabIndex = 46;
this.lblPrimaryExt.Text = "Primary Data Submission Contact Extension";
// 
// lblPrimaryPhone
// 
this.lblPrimaryPhone.AutoSize = true;
this.lblPrimaryPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblPrimaryPhone.Location = new System.Drawing.Point(3, 588);
this.lblPrimaryPhone.Name = "lblPrimaryPhone";
this.lblPrimaryPhone.Size = new System.Drawing.Size(281, 13);
this.lblPrimaryPhone.TabIndex = 44;
this.lblPrimaryPhone.Text = "Primary Data Submission Contact Phone Number";
// 
// txtPrimaryContact
// 
this.txtPrimaryContact.Location = new System.Drawing.Point(309, 558);
this.txtPrimaryContact.Name = "txtPrimaryContact";
this.txtPrimaryContact.Size = new System.Drawing.Size(231, 20);
this.txtPrimaryContact.TabIndex = 43;
// 
// lblPrimaryContact
// 
this.lblPrimaryContact.AutoSize = true;
this.lblPrimaryContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblPrimaryContact.Location = new System.Drawing.Point(3, 562);
this.lblPrimaryContact.Name = "lblPrimaryContact";
this.lblPrimaryContact.Size = new System.Drawing.Size(230, 13);
this.lblPrimaryContact.TabIndex = 42;
this.lblPrimaryContact.Text = "Primary Data Submission Contact Name";
// 
// lblFacilityType
// 
this.lblFacilityType.AutoSize = true;
this.lblFacilityType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblFacilityType.Location = new System.Drawing.Point(3, 66);
this.lblFacilityType.Name = "lblFacilityType";
this.lblFacilityType.Size = new System.Drawing.Size(79, 13);
this.lblFacilityType.TabIndex = 4;
this.lblFacilityType.Text = "Facility Type";
// 
// cboFacilityType
// 
this.cboFacilityType.FormattingEnabled = true;
this.cboFacilityType.Location = new System.Drawing.Point(309, 62);
this.cboFacilityType.Name = "cboFacilityType";
this.cboFacilityType.Size = new System.Drawing.Size(322, 21);
this.cboFacilityType.TabIndex = 5;
// 
// txtCorpRegion
// 
this.txtCorpRegion.Location = new System.Drawing.Point(309, 141);
this.txtCorpRegion.Name = "txtCorpRegion";
this.txtCorpRegion.Size = new System.Drawing.Size(231, 20);
this.txtCorpRegion.TabIndex = 11;
// 
// lblCorpRegion
// 
this.lblCorpRegion.AutoSize = true;
this.lblCorpRegion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblCorpRegion.Location = new System.Drawing.Point(3, 145);
this.lblCorpRegion.Name = "lblCorpRegion";
this.lblCorpRegion.Size = new System.Drawing.Size(235, 13);
this.lblCorpRegion.TabIndex = 10;
this.lblCorpRegion.Text = "Corporation/Region Name (if applicable)";
// 
// txtCorpCEO
// 
this.txtCorpCEO.Location = new System.Drawing.Point(309, 167);
this.txtCorpCEO.Name = "txtCorpCEO";
this.txtCorpCEO.Size = new System.Drawing.Size(231, 20);
this.txtCorpCEO.TabIndex = 13;
// 
// lblCorpCEO
// 
this.lblCorpCEO.AutoSize = true;
this.lblCorpCEO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblCorpCEO.Location = new System.Drawing.Point(3, 171);
this.lblCorpCEO.Name = "lblCorpCEO";
this.lblCorpCEO.Size = new System.Drawing.Size(264, 13);
this.lblCorpCEO.TabIndex = 12;
this.lblCorpCEO.Text = "Corporation/Region CEO Name (if applicable)";
// 
// txtBedsOperate
// 
this.txtBedsOperate.Location = new System.Drawing.Point(309, 219);
this.txtBedsOperate.Name = "txtBedsOperate";
this.txtBedsOperate.Size = new System.Drawing.Size(53, 20);
this.txtBedsOperate.TabIndex = 17;
// 
// lblBedsOperate
// 
this.lblBedsOperate.AutoSize = true;
this.lblBedsOperate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblBedsOperate.Location = new System.Drawing.Point(3, 223);
this.lblBedsOperate.Name = "lblBedsOperate";
this.lblBedsOperate.Size = new System.Drawing.Size(174, 13);
this.lblBedsOperate.TabIndex = 16;
this.lblBedsOperate.Text = "Facility Size (Operating Beds)";
// 
// txtSecondFax
// 
this.txtSecondFax.Location = new System.Drawing.Point(309, 766);
this.txtSecondFax.Name = "txtSecondFax";
this.txtSecondFax.Size = new System.Drawing.Size(79, 20);
this.txtSecondFax.TabIndex = 59;
// 
// lblSecondFax
// 
this.lblSecondFax.AutoSize = true;
this.lblSecondFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblSecondFax.Location = new System.Drawing.Point(3, 770);
this.lblSecondFax.Name = "lblSecondFax";
this.lblSecondFax.Size = new System.Drawing.Size(284, 13);
this.lblSecondFax.TabIndex = 58;
this.lblSecondFax.Text = "Secondary Data Submission Contact Fax Number";
// 
// txtSecondEmail
// 
this.txtSecondEmail.Location = new System.Drawing.Point(309, 792);
this.txtSecondEmail.Name = "txtSecondEmail";
this.txtSecondEmail.Size = new System.Drawing.Size(322, 20);
this.txtSecondEmail.TabIndex = 61;
// 
// lblSecondEmail
// 
this.lblSecondEmail.AutoSize = true;
this.lblSecondEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblSecondEmail.Location = new System.Drawing.Point(3, 796);
this.lblSecondEmail.Name = "lblSecondEmail";
this.lblSecondEmail.Size = new System.Drawing.Size(296, 13);
this.lblSecondEmail.TabIndex = 60;
this.lblSecondEmail.Text = "Secondary Data Submission Contact Email Address";
// 
// txtSecondExt
// 
this.txtSecondExt.Location = new System.Drawing.Point(309, 740);
this.txtSecondExt.Name = "txtSecondExt";
this.txtSecondExt.Size = new System.Drawing.Size(53, 20);
this.txtSecondExt.TabIndex = 57;
// 
// txtSecondPhone
// 
this.txtSecondPhone.Location = new System.Drawing.Point(309, 714);
this.txtSecondPhone.Name = "txtSecondPhone";
this.txtSecondPhone.Size = new System.Drawing.Size(79, 20);
this.txtSecondPhone.TabIndex = 55;
// 
// lblSecondExt
// 
this.lblSecondExt.AutoSize = true;
this.lblSecondExt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblSecondExt.Location = new System.Drawing.Point(3, 744);
this.lblSecondExt.Name = "lblSecondExt";
this.lblSecondExt.Size = new System.Drawing.Size(272, 13);
this.lblSecondExt.TabIndex = 56;
this.lblSecondExt.Text = "Secondary Data Submission Contact Extension";
// 
// lblSecondPhone
// 
this.lblSecondPhone.AutoSize = true;
this.lblSecondPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblSecondPhone.Location = new System.Drawing.Point(3, 718);
this.lblSecondPhone.Name = "lblSecondPhone";
this.lblSecondPhone.Size = new System.Drawing.Size(300, 13);
this.lblSecondPhone.TabIndex = 54;
this.lblSecondPhone.Text = "Secondary Data Submission Contact Phone Number";
// 
// txtSecondContact
// 
this.txtSecondContact.Location = new System.Drawing.Point(309, 688);
this.txtSecondContact.Name = "txtSecondContact";
this.txtSecondContact.Size = new System.Drawing.Size(231, 20);
this.txtSecondContact.TabIndex = 53;
// 
// lblSecondContact
// 
this.lblSecondContact.AutoSize = true;
this.lblSecondContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
this.lblSecondContact.Location = new System.Drawing.Point(3, 692);
this.lblSecondContact.Name = "lblSecondContact";
this.lblSecondContact.Size = new System.Drawing.Size(249, 13);
this.lblSecondContact.TabIndex = 52;
this.lblSecondContact.Text = "Secondary Data Submission Contact Name";
// 
// FC_VALREFEN_CIHI_Contact
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.AutoScroll = true;
this.Controls.Add(this.txtSecondFax);
this.Controls.Add(this.lblSecondFax);
this.Controls.Add(this.txtSecondEmail);
this.Controls.Add(this.lblSecondEmail);
this.Controls.Add(this.txtSecondExt);
this.Controls.Add(this.txtSecondPhone);
this.Controls.Add(this.lblSecondExt);
this.Controls.Add(this.lblSecondPhone);
this.Controls.Add(this.txtSecondContact);
this.Controls.Add(this.lblSecondContact);
this.Controls.Add(this.txtBedsOperate);
this.Controls.Add(this.lblBedsOperate);
this.Controls.Add(this.txtCorpCEO);
this.Controls.Add(this.lblCorpCEO);
this.Controls.Add(this.txtCorpRegion);
this.Controls.Add(this.lblCorpRegion);
this.Controls.Add(this.lblFacilityType);
this.Controls.Add(this.cboFacilityType);
this.Controls.Add(this.txtPrimaryFax);
this.Controls.Add(this.lblPrimaryFax);
this.Controls.Add(this.txtPrimaryEmail);
this.Controls.Add(this.lblPrimaryEmail);
this.Controls.Add(this.txtPrimaryExt);
this.Controls.Add(this.txtPrimaryPhone);
this.Controls.Add(this.lblPrimaryExt);
this.Controls.Add(this.lblPrimaryPhone);
this.Controls.Add(this.txtPrimaryContact);
this.Controls.Add(this.lblPrimaryContact);
this.Controls.Add(this.txtSiteFax);
this.Controls.Add(this.lblSiteFax);
this.Controls.Add(this.txtSiteEmail);
this.Controls.Add(this.lblSiteEmail);
this.Controls.Add(this.txtSiteExt);
this.Controls.Add(this.txtSitePhone);
this.Controls.Add(this.lblSiteExt);
this.Controls.Add(this.lblSitePhone);
this.Controls.Add(this.txtSiteContact);
this.Controls.Add(this.lblSiteContact);
this.Controls.Add(this.txtFacilityFax);
this.Controls.Add(this.lblFacilityFax);
this.Controls.Add(this.txtBedsAprove);
this.Controls.Add(this.lblBedsAprove);
this.Controls.Add(this.txtFacilityName);
this.Controls.Add(this.lblFacilityName);
this.Controls.Add(this.txtFacilityExt);
this.Controls.Add(this.txtFacilityPhoneP);
this.Controls.Add(this.lblFacilityExt);
this.Controls.Add(this.lblFacilityPhone);
this.Controls.Add(this.txtFacilityAdmin);
this.Controls.Add(this.lblFacilityAdmin);
this.Controls.Add(this.txtFacilityPostal);
this.Controls.Add(this.txtFacilityCity);
this.Controls.Add(this.lblFacilityProvince);
this.Controls.Add(this.lblFacilityCity);
this.Controls.Add(this.txtFacilityAddress1);
this.Controls.Add(this.txtBatchYear);
this.Controls.Add(this.cboInstNum);
this.Controls.Add(this.cboFacilityProvince);
this.Controls.Add(this.lblFacilityPostal);
this.Controls.Add(this.lblFacilityAddress);
this.Controls.Add(this.lblBatchYear);
this.Controls.Add(this.lblInstNum);
this.Name = "FC_VALREFEN_CIHI_Contact";
this.Size = new System.Drawing.Size(674, 821);
this.ResumeLayout(false);
this.PerformLayout();

}

#endregion Component Designer generated code

		#endregion Designer Methods

	}
}
