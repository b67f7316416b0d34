/*
 * Lets a user edit one control-file field's settings (header text, status, enabled, visible and
 * default value), shows a status strip describing that field, and lists its audit rows. Fill first
 * calls Keep to write back whatever field was on screen, then points Field and Fields at the new
 * field, rebuilds the inputs and loads its values and audit list. Keep applies the group enable
 * and visibility rules to every field sharing the current GroupID, writes the inputs back through
 * KeepFieldSettings and raises ControlFileFieldSettingUpdate. The Save and Save All buttons run
 * Keep, persist the field, write an audit row, reload the audit list and raise
 * ControlFileFieldSettingSaveAll. IsUpdated tracks whether any input changed since the last Fill
 * or Keep.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.FileCreate;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
	public partial class ControlFileFieldSettings : UserControl
	{
		// grid
        private const int STATUS = 0;
        /// <summary>
        /// Together with STATUS above, these index ssbStatus.Items and must match the order in
        /// which InitializeFieldStatusBar adds the six items.
        /// </summary>
        private const int CIHI_ID = 1;
        private const int USER_HEADER = 2;
        private const int FIELD_SIZE = 3;
        private const int DATA_TYPE = 4;
        private const int CIHI_HEADER = 5;

        #region Constructors

        /// <summary>
        /// Wires all seven inputs to one handler that only sets IsUpdated, so any edit marks the
        /// control as changed no matter which input it came from.
        /// </summary>
        public ControlFileFieldSettings()
		{
			InitializeComponent();

			mibHeader.MaintenanceInputValueChanged += MaintenanceInputValueChanged_Event;
			mibStatus.MaintenanceInputValueChanged += MaintenanceInputValueChanged_Event;
			mibEnabled.MaintenanceInputValueChanged += MaintenanceInputValueChanged_Event;
			mibVisible.MaintenanceInputValueChanged += MaintenanceInputValueChanged_Event;
			mibDefault.MaintenanceInputValueChanged += MaintenanceInputValueChanged_Event;
			mibShowRecInfo.MaintenanceInputValueChanged += MaintenanceInputValueChanged_Event;
			mibShowSearch.MaintenanceInputValueChanged += MaintenanceInputValueChanged_Event;

            wbtnSave.Click += wbtnSave_Click;
            wbtnSaveAll.Click += wbtnSaveAll_Click;
			Resize += Control_Resize;
		}

		#endregion

		#region Events

		// event delegates (declared in _Common.cs, as the forms that handle these events name them)
		public event ControlFileFieldSettingUpdateEventHandler ControlFileFieldSettingUpdate;

		public event ControlFileFieldSettingSaveAllEventHandler ControlFileFieldSettingSaveAll;

		#endregion

		#region Defines

		/// <summary>
		/// Set by Fill. Clear sets Field to null, and while it is null Keep skips the rule checks
		/// and write-back.
		/// </summary>
		private ICoreController CoreController { get; set; }
		private eModuleID ModuleID { get; set; }
		private cControlFileField Field { get; set; }
		private cControlFileFields Fields { get; set; }
		private long UserID { get; set; }
       
		#endregion

		#region Methods

		/// <summary>
		/// Needs CoreController and Field to be set, which Fill does before calling it. The default
		/// input takes its data type from the field itself, while status is a combo filled from the
		/// ControlFieldStatus lookup. Every input is enabled first and then selectively locked, so
		/// nothing stays locked from the previously shown field.
		/// </summary>
		private void Build()
		{
			// build common inputbox
			mibHeader.Build(CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

			mibStatus.Build(CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem,
				eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "ControlFieldStatus"));

			mibEnabled.Build(CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

			mibVisible.Build(CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

			mibDefault.Build(CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(Field.MaintenanceDataType, Field.Field));

			mibHeader.EnableControl(true);
			mibStatus.EnableControl(true);
			mibEnabled.EnableControl(true);
			mibVisible.EnableControl(true);
			mibDefault.EnableControl(true);

			wbtnSave.Enabled = true;
			wbtnSaveAll.Enabled = true;

            // A group header field has its status and default locked; only header text, enabled
            // and visible stay editable.
            if (Field.GroupType != eGroupType.NONE)
            {
                mibStatus.EnableControl(false);
                mibDefault.EnableControl(false);
            }

			if (Field.AccessLevel == eAccessLevel.Grouper ||
				Field.AccessLevel == eAccessLevel.Alternate)
			{
				mibEnabled.EnableControl(false);
			}
		}

		/// <summary>
		/// Maps a field status to the code the status combo holds. None and any unmatched value
		/// give 510. For example, HospitalRequire gives 515, and the string overload turns "515"
		/// back into HospitalRequire.
		/// </summary>
		private int ConvertFieldStatus(eFieldStatus value)
		{
			switch (value)
			{
				case eFieldStatus.HospitalWarn:
					return 512;

				case eFieldStatus.HospitalRequire:
					return 515;

				case eFieldStatus.SystemRequire:
					return 518;

				case eFieldStatus.None:
				default:
					return 510;
			}
		}

		/// <summary>
		/// Reverse of the overload above. Any string not listed, including an empty one, gives
		/// None.
		/// </summary>
		private eFieldStatus ConvertFieldStatus(string value)
		{
			switch (value)
			{
				case "512":
					return eFieldStatus.HospitalWarn;

				case "515":
					return eFieldStatus.HospitalRequire;

				case "518":
					return eFieldStatus.SystemRequire;

				default:
					return eFieldStatus.None;
			}
		}

		private bool ConvertFieldEnabled(eFieldEnabled value)
		{
			if (value == eFieldEnabled.Enable)
			{
				return true;
			}

			return false;
		}


		private eFieldEnabled ConvertFieldEnabled(bool value)
		{
			if (value)
			{
				return eFieldEnabled.Enable;
			}

			return eFieldEnabled.Disable;
		}

		private bool ConvertFieldVisible(eFieldVisible value)
		{
			if (value == eFieldVisible.VISIBLE)
			{
				return true;
			}

			return false;
		}

		private eFieldVisible ConvertFieldVisible(bool value)
		{
			if (value)
			{
				return eFieldVisible.VISIBLE;
			}

			return eFieldVisible.INVISIBLE;
		}

		/// <summary>
		/// Runs before KeepFieldSettings, so it reads the checkbox as edited and reconciles the
		/// whole group. If a header is unchecked, every field in the group is disabled. If a header
		/// is checked and no other non-header field in the group is enabled, every field is
		/// enabled. If a member is unchecked and it was the only enabled member, the group is
		/// disabled. If a member is checked, only the group's headers are enabled. Any other
		/// combination leaves the group unchanged.
		/// </summary>
		private void CheckEnableStatus()
		{
			var enabled = ConvertFieldEnabled(cCommonMethods.ParseBoolean(mibEnabled.InputText));

			if (enabled == eFieldEnabled.Disable && Field.GroupType != eGroupType.NONE)
            {
                UpdateEnableStatus(false, eFieldEnabled.Disable);
            }
			else if (enabled == eFieldEnabled.Enable && Field.GroupType != eGroupType.NONE && !CheckEnableGroupFieldsStatus())
			{
                UpdateEnableStatus(false, eFieldEnabled.Enable);
            }
			else if (enabled == eFieldEnabled.Disable && Field.GroupType == eGroupType.NONE && !CheckEnableGroupFieldsStatus())
			{
                UpdateEnableStatus(false, eFieldEnabled.Disable);
            }
			else if (enabled == eFieldEnabled.Enable && Field.GroupType == eGroupType.NONE)
			{
                UpdateEnableStatus(true, eFieldEnabled.Enable);
			}
		}

        /// <summary>
        /// Uses the same four cases as CheckEnableStatus, but against FieldVisible. Afterwards,
        /// making either of the two listed keys visible also makes its paired key in Fields
        /// visible.
        /// </summary>
        private void CheckVisibleStatus()
        {
            var originalVisible = ConvertFieldVisible(cCommonMethods.ParseBoolean(mibVisible.InputText));

            if (originalVisible == eFieldVisible.INVISIBLE && Field.GroupType != eGroupType.NONE)
            {
                UpdateVisibleStatus(false, eFieldVisible.INVISIBLE);
            }
            
            else if (originalVisible == eFieldVisible.VISIBLE && Field.GroupType != eGroupType.NONE && !CheckVisibleGroupFieldsStatus())
            {
                UpdateVisibleStatus(false, eFieldVisible.VISIBLE);
            }
            
            else if (originalVisible == eFieldVisible.INVISIBLE && Field.GroupType == eGroupType.NONE && !CheckVisibleGroupFieldsStatus())
            {
                UpdateVisibleStatus(false, eFieldVisible.INVISIBLE);
            }
            
            else if (originalVisible == eFieldVisible.VISIBLE && Field.GroupType == eGroupType.NONE)
            {
                UpdateVisibleStatus(true, eFieldVisible.VISIBLE);
            }
            
            if (originalVisible == eFieldVisible.VISIBLE && Field.FieldKey == "FK12901")
            {
                Fields["FK12902"].FieldVisible = eFieldVisible.VISIBLE;
            }
            else if (originalVisible == eFieldVisible.VISIBLE && Field.FieldKey == "FK22901")
            {
                Fields["FK22902"].FieldVisible = eFieldVisible.VISIBLE;
            }
        }

        /// <summary>
        /// Returns true when another non-header field in the same group is enabled. It reads
        /// OriginalFieldEnabled, which UpdateEnableStatus also writes.
        /// </summary>
        private bool CheckEnableGroupFieldsStatus()
		{
			foreach (cControlFileField field in Fields)
			{
				if (field.GroupType == eGroupType.NONE &&
					field.OriginalFieldEnabled == eFieldEnabled.Enable &&
					field.GroupID == Field.GroupID &&
					field.FieldID != Field.FieldID)
				{
					return true;
				}
			}

			return false;
		}

        private bool CheckVisibleGroupFieldsStatus()
        {
            foreach (cControlFileField field in Fields)
            {
                if (field.GroupType == eGroupType.NONE &&
                    field.FieldVisible == eFieldVisible.VISIBLE &&
                    field.GroupID == Field.GroupID &&
                    field.FieldID != Field.FieldID)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// When onlyHeader is false, every field with the current GroupID gets fieldEnabled. When
        /// it is true, only group headers in that group do. Grouper and Alternate fields are then
        /// forced to Disable whatever was requested.
        /// </summary>
        private void UpdateEnableStatus(bool onlyHeader, eFieldEnabled fieldEnabled)
        {
            foreach (cControlFileField field in Fields)
            {
                if (field.GroupID == Field.GroupID)
                {
                    if (!onlyHeader || (onlyHeader && field.GroupType != eGroupType.NONE))
                    {
                        field.OriginalFieldEnabled = fieldEnabled;

                        // Note: The UUD will determine which is disabled to false
                        //       by checking the Control File none NULL level
                        if (field.AccessLevel == eAccessLevel.Grouper ||
                            field.AccessLevel == eAccessLevel.Alternate)
                        {
                            field.OriginalFieldEnabled = eFieldEnabled.Disable;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors UpdateEnableStatus for visibility, but only Grouper fields are forced to
        /// INVISIBLE.
        /// </summary>
        private void UpdateVisibleStatus(bool onlyHeader, eFieldVisible fieldVisible)
        {
            foreach (cControlFileField field in Fields)
            {
                if (field.GroupID == Field.GroupID)
                {
                    if (!onlyHeader || (onlyHeader && field.GroupType != eGroupType.NONE))
                    {
                        field.FieldVisible = fieldVisible;

                        if (field.AccessLevel == eAccessLevel.Grouper)
                        {
                            field.FieldVisible = eFieldVisible.INVISIBLE;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads each audit column's width from the user's settings, passing 100 as the fallback.
        /// Any exception is discarded and the widths stay as they were.
        /// </summary>
        private void LoadSetting()
		{
			try
			{
				if (CoreController != null)
				{
					lvAudit.Columns[0].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["Control_Field_Setting_DateChanged"], 100);
					lvAudit.Columns[1].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["Control_Field_Setting_Who"], 100);
					lvAudit.Columns[2].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["Control_Field_Setting_SaveAll"], 100);
					lvAudit.Columns[3].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["Control_Field_Setting_Field"], 100);
					lvAudit.Columns[4].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["Control_Field_Setting_OldValue"], 100);
					lvAudit.Columns[5].Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["Control_Field_Setting_NewValue"], 100);
				}
			}
			catch { }
		}

		/// <summary>
		/// Stores the current audit column widths as strings under the same keys LoadSetting reads.
		/// It runs on every Keep, even when no field is shown.
		/// </summary>
		private void KeepSetting()
		{
			try
			{
				if (CoreController != null)
				{
					CoreController.CoreControlDetail.User.UserSettings["Control_Field_Setting_DateChanged"] = lvAudit.Columns[0].Width.ToString();
					CoreController.CoreControlDetail.User.UserSettings["Control_Field_Setting_Who"] = lvAudit.Columns[1].Width.ToString();
					CoreController.CoreControlDetail.User.UserSettings["Control_Field_Setting_SaveAll"] = lvAudit.Columns[2].Width.ToString();
					CoreController.CoreControlDetail.User.UserSettings["Control_Field_Setting_Field"] = lvAudit.Columns[3].Width.ToString();
					CoreController.CoreControlDetail.User.UserSettings["Control_Field_Setting_OldValue"] = lvAudit.Columns[4].Width.ToString();
					CoreController.CoreControlDetail.User.UserSettings["Control_Field_Setting_NewValue"] = lvAudit.Columns[5].Width.ToString();				
				}
			}
			catch { }
		}

		/// <summary>
		/// The first table's columns 0 to 5 fill the list's six columns in display order: Date
		/// Changed, Who, Save All, Field, Old Value, New Value. A null DataSet or an empty table
		/// leaves the list empty. Column widths are reapplied after every reload.
		/// </summary>
		private void FillAuditView()
		{
			lvAudit.Items.Clear();
			using (DataSet ds = cLoadControlFileAudit.Execute(Fields.UserID, ModuleID, Field))
			{
				if (ds != null)
				{
					if (ds.Tables[0].Rows.Count > 0)
					{
						for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
						{
							ListViewItem item = lvAudit.Items.Add(ds.Tables[0].Rows[i][0].ToString());
							item.SubItems.Add(ds.Tables[0].Rows[i][1].ToString());
							item.SubItems.Add(ds.Tables[0].Rows[i][2].ToString());
							item.SubItems.Add(ds.Tables[0].Rows[i][3].ToString());
							item.SubItems.Add(ds.Tables[0].Rows[i][4].ToString());
							item.SubItems.Add(ds.Tables[0].Rows[i][5].ToString());
						}
					}
				}
			}

			LoadSetting();
		}

		public bool IsUpdated { get; private set; }

		/// <summary>
		/// Leaves Fields and CoreController as they are, so a later Fill still keeps nothing,
		/// because Field is null.
		/// </summary>
		public void Clear()
		{
			Field = null;

			mibHeader.Reset();
			mibStatus.Reset();		
			mibEnabled.Reset();
			mibVisible.Reset();
			mibDefault.Reset();

			wbtnSave.Enabled = false;
			wbtnSaveAll.Enabled = false;

			ClearFieldStatusBar();

			IsUpdated = false;
		}

		/// <summary>
		/// Usage: Fill Control Field setting
		/// </summary>
		public void Fill(ICoreController coreController, cControlFileFields fields, cControlFileField field)
		{
			// save existing info if user was editing
			Keep();

			// Must be assigned after the Keep call above, which works on the previous Field and
			// Fields, and before Build, which reads Field.
			CoreController = coreController;
			ModuleID = fields.ModuleID;
			Fields = fields;
			Field = field;

			InitializeFieldStatusBar();

			Build();

			mibHeader.InputText = field.UserHeader;
			mibStatus.InputText = ConvertFieldStatus(field.OriginalFieldStatus).ToString();
			mibEnabled.InputText = ConvertFieldEnabled(field.OriginalFieldEnabled).ToString();
			mibVisible.InputText = ConvertFieldVisible(field.FieldVisible).ToString();
			mibDefault.InputText = Field.DefaultValue;

			RefreshFieldStatusBar(field); // refresh form status

			// Reset after the inputs are loaded, so only changes made after this point mark the
			// control as edited.
			IsUpdated = false;

			FillAuditView();
		}

		/// <summary>
		/// Usage: Keep Control Field setting
		/// </summary>
		public void Keep()
		{
			// The rule checks must run before KeepFieldSettings, because they reconcile sibling
			// fields using the still-edited checkbox values.
			if (Field != null)
            {
					CheckEnableStatus();
                    CheckVisibleStatus();

                if (Field.KeepFieldSettings(
					mibHeader.InputText,
					ConvertFieldStatus(mibStatus.InputText),
					ConvertFieldEnabled(cCommonMethods.ParseBoolean(mibEnabled.InputText)),
					ConvertFieldVisible(cCommonMethods.ParseBoolean(mibVisible.InputText)),
					mibDefault.InputText))
				{
					// Only reached when KeepFieldSettings returns true. The update event below
					// fires only if IsUpdated is still true, since IsUpdated is reset only after
					// it.
					Fields.IsUpdated = true;
					
					RefreshFieldStatusBar(Field); // refresh form status

					OnControlFileFieldSettingUpdate();
				}
			}

			KeepSetting();

			IsUpdated = false;
		}

		/// <summary>
		/// Rebuilds the six status strip items in the order the index constants expect, using
		/// labels from the string resources.
		/// </summary>
		private void InitializeFieldStatusBar()
		{
			ssbStatus.Items.Clear();

			ssbStatus.Items.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Status]);
			ssbStatus.Items.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CIHI_ID]);
			ssbStatus.Items.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.UserHeader]);
			ssbStatus.Items.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.FieldSize]);
			ssbStatus.Items.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DataType]);
			ssbStatus.Items.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CIHI_Header]);
		}

		private void ClearFieldStatusBar()
		{
			// The strip has no items until InitializeFieldStatusBar runs, so Clear called before
			// any Fill must not index into it.
			if (ssbStatus.Items.Count > 0)
			{
				ssbStatus.Items[STATUS].ImageIndex = -1;
				ssbStatus.Items[CIHI_ID].Text = "";
				ssbStatus.Items[USER_HEADER].Text = "";
				ssbStatus.Items[FIELD_SIZE].Text = "";
				ssbStatus.Items[DATA_TYPE].Text = "";
				ssbStatus.Items[CIHI_HEADER].Text = "";
			}
		}

		/// <summary>
		/// Clears the strip first, so passing null leaves it blank.
		/// </summary>
		private void RefreshFieldStatusBar(cControlFileField field)
		{
			ClearFieldStatusBar();
			if (field == null) return;

			SetStatusTypeImage(field);

			ssbStatus.Items[CIHI_ID].Text = field.Field.FieldDetail.CIHI_ID;
			ssbStatus.Items[USER_HEADER].Text = field.UserHeader;
			ssbStatus.Items[FIELD_SIZE].Text = field.Field.FieldDetail.FieldSize.ToString();
			ssbStatus.Items[DATA_TYPE].Text = GetDataTypeString(field);
			ssbStatus.Items[CIHI_HEADER].Text = field.Field.FieldDetail.CIHI_Header;
		}

		private Panel CreatePanel(string name, string toolTip)
		{
			Panel panel = new Panel();
			panel.Name = name;
			return panel;
		}

		private void SetStatusTypeImage(cControlFileField field)
		{
			// For example, a status whose integer value is 1 selects image 0. An ImageIndex of -1,
			// as set by ClearFieldStatusBar, shows no image.
			int index = (int)field.Field.FieldDetail.OriginalFieldStatus - 1; // this works because the index corresponds to the list we derive from

			ssbStatus.Items[STATUS].ImageIndex = index;
		}

		/// <summary>
		/// Returns the localised label for the field's main data type, or an empty string for any
		/// type not listed.
		/// </summary>
		private string GetDataTypeString(cControlFileField field)
		{
			switch (field.Field.FieldDetail.MainDataType)
			{
				case eMainDataType.String:
					return(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.String]);
				case eMainDataType.Date:
					return(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Date]);
				case eMainDataType.Number:
					return(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Numeric]);
				case eMainDataType.Time:
					return(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Time]);
				case eMainDataType.LookUp:
				{
					return (CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Code]);
				}
				case eMainDataType.booleanType:
					return (CoreController.CoreControlDetail.StringResource[eStringResourceLabels.MenuBoolean]);
				default:
					return "";
			}
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Passes the current Field to subscribers, but only while a field is shown and IsUpdated
		/// is still true.
		/// </summary>
		private void OnControlFileFieldSettingUpdate()
		{
			if (Field == null)
            {
                return;
            }

			if (!IsUpdated)
            {
                return;
            }

            ControlFileFieldSettingUpdate?.Invoke(Field);
        }

        private void OnControlFileFieldSettingSaveAll()
        {
            ControlFileFieldSettingSaveAll?.Invoke();
        }

		#endregion

		#region Maintenanceinput event handlers

		/// <summary>
		/// The new value is ignored. Keep reads the inputs directly when it writes back.
		/// </summary>
		private void MaintenanceInputValueChanged_Event(string value)
		{
			IsUpdated = true;
		}

		#endregion
		
		#region Control event handlers

		/// <summary>
		/// Keeps, then saves this field and writes an audit row with 0 as the fourth argument,
		/// where Save All passes 1. It still raises ControlFileFieldSettingSaveAll so subscribers
		/// refresh after a single save.
		/// </summary>
		private void wbtnSave_Click(object sender, EventArgs e)
		{
			Keep(); // page keep control file fields tab
            cSaveFieldControlFile.Execute(Fields.UserID, ModuleID, Field, CoreController.CoreControlDetail.User);
            cSaveControlFileAudit.Execute(Fields.UserID, ModuleID, Field, 0, CoreController.CoreControlDetail.User.UserID);
			FillAuditView();
			OnControlFileFieldSettingSaveAll();
            cShowMessageWindow.Execute(eMessageType.Information, "Save Field successful");
		}

		/// <summary>
		/// Any reply other than Yes returns before Keep, so nothing is written back or saved.
		/// </summary>
		private void wbtnSaveAll_Click(object sender, EventArgs e)
		{
            var reply = cShowMessageWindow.Execute(eMessageType.Question, "This will apply the changes to ALL user profiles with same profile link. Do you wish to continue?");

            if (reply != eMessageResponse.Yes)
            {
                return;
            }

			Keep(); // page keep control file fields tab
            cSaveAllControlFile.Execute(ModuleID, Field, CoreController.CoreControlDetail.User);
            cSaveControlFileAudit.Execute(Fields.UserID, ModuleID, Field, 1, CoreController.CoreControlDetail.User.UserID);
			FillAuditView();
			OnControlFileFieldSettingSaveAll();
            cShowMessageWindow.Execute(eMessageType.Information, "Save All successful");
		}

		/// <summary>
		/// Sizes the audit list to the space below the default input, minus 50. For example, with a
		/// height of 523, mibDefault.Top of 187 and mibDefault.Height of 23, the list height is 523
		/// - 187 - 23 - 50 = 263.
		/// </summary>
		private void Control_Resize(object o,
			EventArgs e)
		{
			lvAudit.Height = Height - mibDefault.Top - mibDefault.Height - 50;
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposing components also disposes imglStatus, which was created with that
			// container.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
