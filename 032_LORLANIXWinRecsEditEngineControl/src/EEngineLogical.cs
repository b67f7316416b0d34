/*
 * Edits one logical condition of a module at a time: its name, an And/Or operator, an optional
 * multiple index and the list of rules it combines. Build either shows the module combo or goes
 * straight to BuildControls, which creates EditValues and builds the child lists. Picking an item
 * in the logical list first runs DoSave to settle pending changes, then Fill loads the record into
 * the controls. DoSave copies the inputs into EditValues through SyncControls, gets a 1/0/-1
 * result from Verify, and then prompts, saves or reloads. Most methods share EditValues, ModuleID
 * and the two multiple index strings, where "-1" or "" means none is set. F7 is trapped in
 * ProcessKeyPreview and also runs DoSave.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.WinRecs;
using Xceed.Editors;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs.EditEngineControls
{
	/// <summary>
	/// Raised through OnEditEngineShowFieldEditor with the current ModuleID and either a rule key
	/// or 0 from the Field Editor button.
	/// </summary>
	public delegate void EditEngineShowFieldEditorEvent(LORLANIX.ClassInterfaces.eModuleID moduleID, long recordID);
	
	/// <summary>
	/// Raised through OnEditEngineShowLogicalEditor with the current ModuleID and either a rule key
	/// or 0 from the Logical Editor button.
	/// </summary>
	public delegate void EditEngineShowLogicalEditorEvent(LORLANIX.ClassInterfaces.eModuleID moduleID, long recordID);

	

	public partial class EEngineLogical : UserControl
	{

		/// <summary>
		/// Starts with no controller, no module and no record object, so the inputs stay locked
		/// until Build supplies a module; it also wires the child list and button events and sets
		/// the button captions.
		/// </summary>
		public EEngineLogical()
		{
			InitializeComponent();
			CoreController = null;
			ModuleID = eModuleID.None;
			EditValues = null;
			MultipleIndex = "";
			CurrentMultipleIndex = "";
			// Locking also runs ClearControls, which resets both multiple index strings again and
			// re-enables the logical list.
			UnlockControls(false);
			// The combo is shown only when Build is called with eModuleID.None.
			moduleComboList1.Visible = false;
			moduleComboList1.ModuleComboSelectID += new ModuleComboSelectIDEvent(moduleComboList1_ModuleComboSelectID);
			eEngineLogicalList1.EditEngineCreate += new EditEngineCreateEvent(eEngineLogicalList1_EditEngineCreate);
			eEngineLogicalList1.EditEngineSelect += new EditEngineSelectEvent(eEngineLogicalList1_EditEngineSelect);
			eEngineLogicalList1.EditEngineDelete += new EditEngineDeleteEvent(eEngineLogicalList1_EditEngineDelete);
			eEngineRuleList1.EEngineConditionStateChanged += new EEngineConditionStateChangedEvent(eEngineConditionList1_EEngineConditionStateChanged);
			eeMultipleIndexList1.EditEngineMultiListSelect += new EditEngineMultiListSelectEvent(eeMultipleIndexList1_EditEngineMultiListSelectEvent);
			btnSave.Click += new System.EventHandler(btnSave_Click);
			btnFieldEditor.Click += new System.EventHandler(btnFieldEditor_Click);
			btnLogicalEditor.Click += new System.EventHandler(btnLogicalEditor_Click);
			btnEditCondition.Click += new System.EventHandler(btnEditCondition_Click);
			// Stays disabled until UnlockControls(true) runs while the list is visible, or until
			// EnableMultiFormControls is called.
			eeMultipleIndexList1.Enabled = false;
			btnSave.Text = "Save [F7]";
			btnSave.ToolTipText = "Save Condition [F7]";
			btnSave.AccessibleName = "Save Condition [F7]";
			btnSave.AccessibleDescription = "Save Condition [F7]";
			btnFieldEditor.Text = "Field Editor";
			btnFieldEditor.ToolTipText = "Field Editor";
			btnFieldEditor.AccessibleName = "Field Editor";
			btnFieldEditor.AccessibleDescription = "Field Editor";
			btnLogicalEditor.Text = "Logical Editor";
			btnLogicalEditor.ToolTipText = "Logical Editor";
			btnLogicalEditor.AccessibleName = "Logical Editor";
			btnLogicalEditor.AccessibleDescription = "Logical Editor";
			btnEditCondition.Text = "Edit Selected";
			btnEditCondition.ToolTipText = "Edit Selected";
			btnEditCondition.AccessibleName = "Edit Selected";
			btnEditCondition.AccessibleDescription = "Edit Selected";
			// -1 means no record has been picked from the list yet.
			SelectedRecordID = -1;
		}

		/// <summary>
		/// True when either the header values in EditValues or the rule list report pending
		/// changes; false while no record object exists, so callers can test it before a module is
		/// chosen.
		/// </summary>
		public bool IsUpdateValue
		{
			get
			{
				if(EditValues == null)
				{
					return false;
				}

				return EditValues.IsUpdateValue || eEngineRuleList1.IsUpdateValue;
			}
		}

		/// <summary>
		/// Replaced with a new collection by each Verify call and each multiple index confirmation,
		/// so it only holds the latest round of messages.
		/// </summary>
		public IMessages Messages { get; private set; }


        /// <summary>
        /// Reads as Idle while no record object exists; setting it in that case does nothing.
        /// </summary>
        public eRecordState RecordState
        {
            get
            {
                if (EditValues == null)
					return eRecordState.Idle;

                return EditValues.RecordState;
            }
            set
            {
                if (EditValues != null)
                {
                    EditValues.RecordState = value;
                }
            }
        }

		/// <summary>
		/// -1 while no record object exists.
		/// </summary>
		public long RecordID
		{
			get
			{
				if(EditValues == null)
				{
					return -1;
				}
				return EditValues.RecordID;
			}
		}

		ICoreController CoreController { get; set; }

		eModuleID ModuleID { get; set; }

		/// <summary>
		/// Record being edited; its string indexer holds "EditName", "OperatorType",
		/// "MultipleIndex" and "RecordID". Null until a module is chosen.
		/// </summary>
		cEEngineLogical EditValues { get; set; }

		/// <summary>
		/// Name as last loaded by Fill; Verify compares against it so that an unchanged name in
		/// Edit state is not checked for duplicates.
		/// </summary>
		string CurrentEditName { get; set; }

		bool IsFirstSelectionEdit { get; set; }

		/// <summary>
		/// Multiple index accepted for the current record; the multiple index handler compares a
		/// new choice with it to decide whether to ask for confirmation.
		/// </summary>
		string CurrentMultipleIndex { get; set; }

		/// <summary>
		/// Multiple index most recently chosen; SyncControls copies it into EditValues only when it
		/// is neither "-1" nor "".
		/// </summary>
		string MultipleIndex { get; set; }

		/// <summary>
		/// Record key last picked from the list or created; DoSave and FillHistory use it.
		/// </summary>
		long SelectedRecordID { get; set; }

		public void EnableConditionList(bool enabled)
		{
			eEngineLogicalList1.EnableConditionList(enabled);
		}

		/// <summary>
		/// Puts the control into list-only mode: the work area is disabled and the save and editor
		/// buttons are hidden whatever the argument is; only the list panel follows show.
		/// </summary>
		public void ShowEditConditionsList(bool show)
		{
			pnlList.Visible = show;
			btnSave.Visible = false;
			eEngineLogicalList1.Visible = show;
			eEngineLogicalList1.ShowHideList(show);
			pnlWorkArea.Enabled = false;
			pnlList.Visible = show;
			pnlList.Enabled = show;
			btnFieldEditor.Visible = false;
			btnLogicalEditor.Visible = false;
			btnEditCondition.Visible = false;
			eEngineRuleList1.ShowInputButtons(false);
		}

		public void EnableSearch(bool enabled)
		{
			eEngineLogicalList1.EnableSearch(enabled);
		}

		public void EnableRuleInput(bool enabled)
		{
		}
		
		public void ClearSearchFilter()
		{
			eEngineLogicalList1.ClearSearchFilter();
		}

		/// <summary>
		/// Selecting a zero-length range at the text length puts the caret after the last
		/// character.
		/// </summary>
		public void FocusCursorEnd()
		{
			txtConditionName.Focus();
			txtConditionName.Select(txtConditionName.Text.Length, 0);
		}

		/// <summary>
		/// ModuleID is reset before ClearContent, so ClearContent does not create a new record
		/// object and EditValues ends up null.
		/// </summary>
		public void Clear()
		{
			ModuleID = eModuleID.None;
			ClearContent();
			eEngineLogicalList1.Clear();
			SelectedRecordID = -1;
		}

		/// <summary>
		/// Discards the current record object and, when a module is set, replaces it with an empty
		/// one, so later calls still find a non-null EditValues.
		/// </summary>
		public void ClearContent()
		{
			if(EditValues != null)
			{
				EditValues.Clear();
			}
			EditValues = null;
			if(ModuleID != eModuleID.None)
			{
				EditValues = new cEEngineLogical(CoreController, ModuleID);
			}
			eEngineRuleList1.Clear();
			UnlockControls(false);
			CurrentMultipleIndex = "";
		}

		/// <summary>
		/// CoreController is stored first because BuildControls and SetUpUserSettings both use it.
		/// With eModuleID.None the module is picked later through the combo, whose handler calls
		/// BuildControls; otherwise the controls are built now and recordKey is loaded when it is
		/// positive.
		/// </summary>
		public void Build(ICoreController coreController, eModuleID moduleID, long recordKey)
		{
			CoreController = coreController;
			if(moduleID == eModuleID.None)
			{
				moduleComboList1.Build(coreController, eModuleComboListType.EMT, moduleID);
				moduleComboList1.Visible = true;
			}
			else
			{
				moduleComboList1.Visible = false;
				BuildControls(moduleID, recordKey);
			}
			SetUpUserSettings();
			ShowHistory(false);
		}

		/// <summary>
		/// Does nothing until a module has been chosen.
		/// </summary>
		public void ReBuild()
		{
			if(ModuleID == eModuleID.None)
			{
				return;
			}
			eEngineLogicalList1.ReBuild();
			eEngineRuleList1.ReBuild();
			eeMultipleIndexList1.FilterList(MultipleIndex);
		}

		/// <summary>
		/// Loads the record into EditValues, then into the controls, and unlocks them; EditValues
		/// must already exist. The stored multiple index is kept only when it parses above 0: a
		/// stored "3" sets both index strings to "3", while "0" or "" sets both to "-1".
		/// </summary>
		public void Fill(long recordID)
		{
			// Cleared first and set again below once the record's multiple index is known.
			eEngineRuleList1.SetMultiFormMultipleIndex("");
			EditValues.Fill(recordID);
			eEngineLogicalList1.SelectItem(recordID);
			// Taken before the user can change the name, so Verify can tell whether it was edited.
			CurrentEditName = EditValues["EditName"].ToString();
			FillControls();
			UnlockControls(true);
			eEngineRuleList1.SetEditKey(recordID);
				//DEDU-434 Edit Engine Tab - Adding Multiple Index Functionality
				if (cCommonMethods.ParseInteger(EditValues["MultipleIndex"]) > 0)
				{
						CurrentMultipleIndex = EditValues["MultipleIndex"];
				}
				else
				{
						CurrentMultipleIndex = "-1";
				}

				//DEDU-434 Edit Engine Tab - Adding Multiple Index Functionality
				if (cCommonMethods.ParseInteger(EditValues["MultipleIndex"]) > 0)
				{
						MultipleIndex = EditValues["MultipleIndex"];
				}
				else
				{
						MultipleIndex = "-1";
				}

				eEngineRuleList1.SetMultiFormMultipleIndex(CurrentMultipleIndex);
				IsFirstSelectionEdit = true;
				eeMultipleIndexList1.FilterList(MultipleIndex);
				// Only a positive index on a record that is not New takes this branch, which locks
				// the combo to the stored index.
				if (cCommonMethods.ParseInteger(MultipleIndex) > 0 && RecordState != eRecordState.New)
				{
						eeMultipleIndexList1.FilterList(MultipleIndex);
						eeMultipleIndexList1.EnableMultiListCombo(false);
						eeMultipleIndexList1.ShowFieldsList(true);
						eEngineRuleList1.ReBuild();
				}
				else
				{
						eeMultipleIndexList1.FilterList("-1");
						eeMultipleIndexList1.EnableMultiListCombo(true);
						eeMultipleIndexList1.ShowFieldsList(false);
				}
				// These calls run whichever branch was taken, so the combo ends enabled and the
				// fields list shown.
				eeMultipleIndexList1.EnableMultiListCombo(true);
				eeMultipleIndexList1.ShowFieldsList(true);
				eEngineRuleList1.ReBuild();
		}

		public bool IsInUse(long recordID)
		{
			if (cCheckConditionUse.IsInUse(recordID))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// true makes the multiple index list visible and false hides it.
		/// </summary>
		public void HideMultiFormControls(bool unlock)
		{
			eeMultipleIndexList1.Visible = unlock;
		}

		public void EnableMultiFormControls(bool enable)
		{

			eeMultipleIndexList1.Enabled = enable;
		}

		/// <summary>
		/// Always returns true.
		/// </summary>
		public bool Close()
		{
			if(EditValues != null)
			{
				EditValues.Close();
			}
			return true;
		}

		/// <summary>
		/// For a New record, true once any input has been given: a name, an operator, a multiple
		/// index or a rule change; false for any other state. EditValues must exist, and every
		/// control in pnlOperator must be a RadioButton for the cast.
		/// </summary>
		public bool IsNewChanged()
		{
			if(EditValues.RecordState != eRecordState.New)
			{
				return false;
			}
			bool operatorChecked = false;
			foreach(Control control in pnlOperator.Controls)
			{
				if((control as RadioButton).Checked)
				{
					operatorChecked = true;
				}
			}
			if(txtConditionName.Text == "" && !operatorChecked && MultipleIndex == "" && !eEngineRuleList1.IsUpdateValue)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Raises EELogicalShowUserLockList when the lock check reports any state other than Idle;
		/// always returns true, so the select handler always goes on to the hold check.
		/// </summary>
		private bool CheckInvalidRecordLock(long recordID, eEngineRuleType ruleType)
		{
			if(cRecordLockUDE.CheckRecord(CoreController.CoreControlDetail.User, recordID, ruleType) != eRecordState.Idle)
			{
				OnEELogicalShowUserLockList(recordID);
			}
			return true;
		}

		/// <summary>
		/// Warns and returns false when the record is not Idle for this user; the select handler
		/// does not use the result, and loading goes ahead either way.
		/// </summary>
		private bool CheckInvalidRecordHold(long recordID, eEngineRuleType ruleType)
		{
			if(cRecordLockUDE.CheckRecord(CoreController.CoreControlDetail.User, recordID, ruleType) != eRecordState.Idle)
			{
				MessageBox.Show("This record has been loaded by another User, your changes may be over-written.", "Record Hold", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Width is stored by Preserve under "eeLogicListW"; a value of 0 falls back to 230, the
		/// designer width of pnlList.
		/// </summary>
		private void SetUpUserSettings()
		{
			int width = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["eeLogicListW"]);
			if(width == 0)
			{
				width = 230;
			}
            pnlList.Width = width;
		}

		/// <summary>
		/// All three buttons are turned off first and then turned on by state. Idle enables the
		/// field and logical editor buttons; states above New and up to Edit in enum order enable
		/// all three; any other state leaves all three off. DoCreateNew passes Idle, so Edit
		/// Selected stays off for a new record.
		/// </summary>
		private void UnlockButtons(eRecordState state)
		{
			btnEditCondition.Enabled = false;
			btnFieldEditor.Enabled = false;
			btnLogicalEditor.Enabled = false;



			switch(state)
			{
				case eRecordState.Idle:

                    btnFieldEditor.Enabled = true;
                    btnLogicalEditor.Enabled = true;
					break;

				default:
					if(state > eRecordState.New && state <= eRecordState.Edit)
					{
						btnEditCondition.Enabled = true;
						btnFieldEditor.Enabled = true;
						btnLogicalEditor.Enabled = true;
					}
					break;
			}
		}

		private void ShowHistory(bool show)
		{
			editEngineHistory.Visible = show;
		}

		private void ShowHistoryPanel(bool show)
		{
			pnlHistory.Visible = show;
			pnlHistory.Enabled = show;
		}

		/// <summary>
		/// Locking also clears the inputs through ClearControls, while unlocking puts the caret in
		/// the name box. The multiple index list follows unlock only while it is visible.
		/// </summary>
		private void UnlockControls(bool unlock)
		{
			txtConditionName.Enabled = unlock;
			optAnd.Enabled = unlock;
			optOr.Enabled = unlock;
			eEngineRuleList1.Enabled = unlock;
			btnSave.Enabled = unlock;
			btnFieldEditor.Enabled = unlock;
			btnLogicalEditor.Enabled = unlock;
			btnEditCondition.Enabled = unlock;
			if(!unlock)
			{
				ClearControls();
			}
			else
			{
				FocusCursorEnd();
			}
			if(eeMultipleIndexList1.Visible == true)
			{
				eeMultipleIndexList1.Enabled = unlock;
			}
		}

		private void UnlockLogicalList(bool unlock)
		{
			EnableConditionList(unlock);
			EnableSearch(unlock);
		}

		/// <summary>
		/// Clear resets ModuleID to None, so its ClearContent leaves EditValues null; the new
		/// record object is created only after ModuleID is set. The lists are built before Fill
		/// because Fill selects the item and fills the rules.
		/// </summary>
		private void BuildControls(eModuleID moduleID, long recordKey)
		{
			Clear();
			this.ModuleID = moduleID;
			EditValues = new cEEngineLogical(CoreController, moduleID);
			eEngineLogicalList1.Build(moduleID, recordKey);
			eEngineRuleList1.Initialize(CoreController, moduleID);
			UnlockControls(false);
			eeMultipleIndexList1.Build(CoreController, moduleID);
			if (recordKey > 0)
			{
				Fill(recordKey);
			}
		}

		/// <summary>
		/// Resets the inputs and both index strings and re-enables the logical list, so every lock
		/// of the controls also frees the list.
		/// </summary>
		private void ClearControls()
		{
			txtConditionName.Text = "";
			optAnd.Checked = false;
			optOr.Checked = false;
			eEngineRuleList1.Clear();
			MultipleIndex = "";
			CurrentMultipleIndex = "";
			UnlockLogicalList(true);
		}

		/// <summary>
		/// "651" checks And and "652" checks Or, the same codes SyncControls writes; any other
		/// value leaves both buttons as they were.
		/// </summary>
		private void FillControls()
		{
			if(EditValues == null)
			{
				return;
			}
			txtConditionName.Text = EditValues["EditName"];
			switch(EditValues["OperatorType"])
			{
				case "651":
						optAnd.Checked = true;
					break;
				case "652":
						optOr.Checked = true;
					break;
			}
			eEngineRuleList1.Fill(EditValues.Rules);
            MultipleIndex = EditValues["MultipleIndex"];
			eeMultipleIndexList1.FilterList(EditValues["MultipleIndex"]);
			// Marks the record as Edit, so SyncControls and DoSave treat it as an existing record.
			EditValues.RecordState = eRecordState.Edit;
			ShowMultipleFieldsList(true);
			FillHistory();
		}

		/// <summary>
		/// History is keyed by SelectedRecordID, which the select handler and DoCreateNew set, not
		/// by EditValues.RecordID.
		/// </summary>
		private void FillHistory()
		{
			editEngineHistory.Build(CoreController, eEngineRuleType.Logic, eOperation.Save, SelectedRecordID, ModuleID);
			ShowHistory(true);
		}

		private void OnEditEngineShowFieldEditor(long recordID)
		{
			if (EditEngineShowFieldEditor != null)
			{
				EditEngineShowFieldEditor(ModuleID, recordID);
			}
		}

		/// <summary>
		/// Run after a delete: empties the record, locks the inputs, drops the list's new-item
		/// flag, selects recordID and re-enables both the logical list and the module combo.
		/// </summary>
		private void ResetLogicalEdit(long recordID)
		{
			EditValues.Clear();
			UnlockControls(false);
			if(eEngineLogicalList1.IsNew)
			{
				eEngineLogicalList1.IsNew = false;
			}
			eEngineLogicalList1.SelectItem(recordID);
			UnlockLogicalList(true);
			moduleComboList1.Enabled = true;
		}

		/// <summary>
		/// Collects every problem into Messages rather than stopping at the first one. Returns 1
		/// when there are none, 0 after showing them in a dialog when showMessages is true, and -1
		/// otherwise; DoSave saves on 1 and offers an undo on 0.
		/// </summary>
		private int Verify(bool showMessages)
		{
			Messages = new cMessages();
			if(EditValues["EditName"].Trim().Length == 0)
			{
				IMessage m = new cMessage(eMessageType.None, "Logical condition name is blank and must have a value");
				this.Messages.Include(m);
			}
			// In Edit state the duplicate check runs only when something changed and the name
			// differs from CurrentEditName; it uses the same arguments as the New case below.
			if(EditValues.RecordState == eRecordState.Edit && IsUpdateValue)
			{
				if(EditValues["EditName"].Trim().Length != 0)
				{
					if(CurrentEditName != EditValues["EditName"].ToString())
					{
						if(cCheckConditionNameExists.IsNameInUse(EditValues["EditName"].Trim().ToString(), cGetConvertModuleID.Execute(ModuleID), "2"))
						{
							IMessage m = new cMessage(eMessageType.None, "Duplicate Logical condition name");
							this.Messages.Include(m);
						}
					}
				}
			}
			if(EditValues.RecordState == eRecordState.New)
			{
				if(EditValues["EditName"].Trim().Length != 0)
				{
					if(cCheckConditionNameExists.IsNameInUse(EditValues["EditName"].Trim().ToString(), cGetConvertModuleID.Execute(ModuleID), "2"))
					{
						IMessage m = new cMessage(eMessageType.None, "Duplicate Logical condition name");
						this.Messages.Include(m);
					}
				}
			}
			// "0" is what SyncControls writes when neither operator button is checked.
			if(EditValues["OperatorType"] == "0" || EditValues["OperatorType"].Trim().Length == 0)
			{
				IMessage m = new cMessage(eMessageType.None, "Logical condition operator has not been selected");
				this.Messages.Include(m);
			}
			// With one rule and And selected this adds a message; with OperatorType "0" this check
			// is skipped and the message above applies instead.
			if(eEngineRuleList1.CountOfRules() < 2 && EditValues["OperatorType"] != "0")
			{
				IMessage m = new cMessage(eMessageType.None, "Logical condition operator has been selected. Please ensure there are at least two conditions entered.");
				this.Messages.Include(m);
			}
			// With a positive index each rule is checked against it, passing the key of
			// EditValues.Rules[count] with count starting at 1; the first mismatch adds one
			// message and ends the loop.
			if (cCommonMethods.ParseInteger(MultipleIndex) > 0)
			{
				int count = 1;
				foreach (cEEngineRule rule in EditValues.Rules)
				{
					if (rule.CheckMultipleIndex(EditValues.Rules[count].RuleKey, cCommonMethods.ParseInteger(MultipleIndex)))
					{
						IMessage m = new cMessage(eMessageType.None, "At least one of the Conditions selected does not belong to the multiform selected");
						this.Messages.Include(m);
						break;
					}
					count++;
				}
			}
			if (this.Messages.Count == 0)
			{
				return 1;
			}
			if (showMessages)
			{
				IUser user = CoreController.CoreControlDetail.User;
				IProfile profile = CoreController.CoreControlDetail.Profile;
				fMessageEditScreen dialog = new fMessageEditScreen(user, profile, null, Messages);
				dialog.ShowDialog();
				return 0;
			}
			return -1;
		}

		private void ShowFieldEditor(long recordID)
		{
			OnEditEngineShowFieldEditor(recordID);

		}

		private void ShowLogicalEditor(long recordID)
		{
			OnEditEngineShowLogicalEditor(recordID);
		}

		private void OnEditEngineShowLogicalEditor(long recordID)
		{
			if(EditEngineShowLogicalEditor != null)
			{
				EditEngineShowLogicalEditor(ModuleID, recordID);
			}
		}

		private void OnEELogicalShowUserLockList(long recordID)
		{
			if(EELogicalShowUserLockList != null)
			{
				EELogicalShowUserLockList(recordID);
			}
		}

		public event EditEngineShowFieldEditorEvent EditEngineShowFieldEditor;

		public event EditEngineShowLogicalEditorEvent EditEngineShowLogicalEditor;

		/// <summary>
		/// Raised by CheckInvalidRecordLock with the record key when the record is not Idle for
		/// this user.
		/// </summary>
		public event EELogicalShowUserLockListEvent EELogicalShowUserLockList;

		/// <summary>
		/// Picking the module already in use does nothing. Otherwise the inputs are synced and,
		/// when changes remain, the user is asked: Yes puts the previous module back in the combo
		/// and keeps the current record, No drops the changes. The new module is then built with no
		/// record loaded.
		/// </summary>
		void moduleComboList1_ModuleComboSelectID(LORLANIX.ClassInterfaces.eModuleID moduleID)
		{

			if (moduleID == ModuleID)
			{
				return;
			}

            if (EditValues != null)
            {
                if (EditValues.RecordState == eRecordState.Edit)
                {
                    // Run only to copy the inputs into EditValues so IsUpdateValue reflects them;
                    // the result is not used, though a validation dialog may appear.
                    SyncControls(true);
                }
                else if (EditValues.RecordState == eRecordState.New && IsNewChanged())
                {
                    SyncControls(true);
                }

                if (IsUpdateValue)
                {
                    if (EditValues.RecordState == eRecordState.Edit)
                    {
                        DialogResult result = MessageBox.Show("The Condition has changed. Would you like to return to save the changes?", "Cancel Selection", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                        switch (result)
                        {
                            case DialogResult.Yes:
                                eEngineLogicalList1.SelectItem(EditValues.RecordID);
                                moduleComboList1.ResetModuleSelected(ModuleID);
                                return;

                            case DialogResult.No:
                                ModuleID = moduleID;
                                break;
                        }
                    }
                    else if (EditValues.RecordState == eRecordState.New)
                    {
                        DialogResult result = MessageBox.Show("The Condition has changed. Would you like to return to save the changes?", "Cancel Selection", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                        switch (result)
                        {
                            case DialogResult.Yes:
                                moduleComboList1.ResetModuleSelected(ModuleID);
                                return;

                            case DialogResult.No:
                                ModuleID = moduleID;
                                break;
                        }
                    }
                }
            }
            ClearSearchFilter();
			eeMultipleIndexList1.FilterList("");
			// Key 0 means no record is filled after the build.
			BuildControls(moduleID, 0);
		}

		void eEngineLogicalList1_EditEngineCreate(object sender, EditEngineCreateEventArgs e)
		{
            DoCreateNew();
		}

		/// <summary>
		/// DoSave settles pending changes first. When it returns false the selection is cancelled
		/// and the list highlight goes back to the current record; otherwise the old record is
		/// closed, lock and hold are checked, the new record is loaded and locked, and the list
		/// highlight is set to it.
		/// </summary>
		void eEngineLogicalList1_EditEngineSelect(object sender, EditEngineSelectEventArgs e)
		{
			long recordKey = e.RecordKey;
			// Set before DoSave, so DoSave's check against SelectedRecordID compares with the
			// newly picked key.
			this.SelectedRecordID = recordKey;
			if (DoSave())
			{
				ClearControls();
				Close();
				IsFirstSelectionEdit = false;
				if (CheckInvalidRecordLock(recordKey, eEngineRuleType.Logic))
				{
					CheckInvalidRecordHold(recordKey, eEngineRuleType.Logic);
				}
				Fill(recordKey);
				// The lock is set after Fill so it applies to the record just loaded.
				EditValues.SetLogicalRecordLock();
				eEngineLogicalList1.ReSetSelectedIndex(recordKey);
				eEngineLogicalList1.SelectListItem();
			}
			else
			{
				e.Cancel = true;
				eEngineLogicalList1.ReSetSelectedIndex(EditValues.RecordID);
				eEngineLogicalList1.SelectListItem();
			}
		}

		/// <summary>
		/// Drops the record lock, clears the inputs and the multiple index list, then selects
		/// e.RecordKey. History is hidden only when the list reports a deletion, and the flag is
		/// reset so the next delete is seen again.
		/// </summary>
		void eEngineLogicalList1_EditEngineDelete(object sender, EditEngineDeleteEventArgs e)
		{
			long recordKey = e.RecordKey;
			EditValues.DeleteLogicalRecordLock();
			ClearControls();
			eeMultipleIndexList1.FilterList("-1");
			eeMultipleIndexList1.ShowFieldsList(false);
			ResetLogicalEdit(recordKey);
			if(eEngineLogicalList1.IsDeleted)
			{
				ShowHistory(false);
				eEngineLogicalList1.IsDeleted = false;
			}
		}

		/// <summary>
		/// Passes the rule list's state on so the editor buttons follow the selected rule.
		/// </summary>
		void eEngineConditionList1_EEngineConditionStateChanged(eRecordState state)
		{
			UnlockButtons(state);
		}

		/// <summary>
		/// Needs EditValues to exist. Returns false when the user declines, after the list has been
		/// set back to CurrentMultipleIndex; true otherwise, including when no record is active or
		/// the index has not changed.
		/// </summary>
		bool eeMultipleIndexList1_EditEngineMultiListSelectEvent(string multipleIndex)
		{
			if(EditValues.RecordState != eRecordState.Idle)
			{
				if(MultipleIndex != multipleIndex)
				{
					// Choosing a real index while rules exist needs confirmation. On Yes the rules
					// are checked and a dialog is shown for the first mismatch, but the index is
					// still applied to the rule list.
					if(multipleIndex != "-1" && CurrentMultipleIndex != multipleIndex)
					{
						if(eEngineRuleList1.CountOfRules() > 0)
						{
							Messages = new cMessages();
							DialogResult result = System.Windows.Forms.MessageBox.Show("This will require that all selected conditions belong to the same multiple index. Do you wish to continue?", "Confirm Multiple Index Selection?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
							switch(result)
							{
								case DialogResult.Yes:
									foreach(cEEngineRule item in EditValues.Rules)
									{
										// Passes this control's RecordID together with the chosen
										// index.
										if(item.CheckMultipleIndex(RecordID, cCommonMethods.ParseInteger(multipleIndex)))
										{
											IMessage m = new cMessage(eMessageType.None, "At least one of the Conditions selected does not belong to the multiform selected");
											this.Messages.Include(m);
                                            IUser user = CoreController.CoreControlDetail.User;
                                            IProfile profile = CoreController.CoreControlDetail.Profile;
                                            fMessageEditScreen dialog = new fMessageEditScreen(user, profile, null, Messages);
											dialog.ShowDialog();
											break;
										}
									}
									eEngineRuleList1.MultiFormMultipleIndex = cCommonMethods.ParseInteger(multipleIndex);
									eEngineRuleList1.ReBuild();
									break;
								case DialogResult.No:
									if(cCommonMethods.ParseInteger(CurrentMultipleIndex) > 0)
									{
										ShowMultiFormFieldsList(CurrentMultipleIndex, true, CurrentMultipleIndex);
									}
									else
									{
										ShowMultiFormFieldsList("-1", false, "-1");
									}
									return false;
							}
						}
					}
						// Choosing "-1" while rules exist asks before clearing. On Yes "0" is
						// written to EditValues directly, because SyncControls never copies "-1".
						if (multipleIndex == "-1" && CurrentMultipleIndex != multipleIndex)
						{
							if (eEngineRuleList1.CountOfRules() > 0)
							{
								Messages = new cMessages();
								DialogResult result = System.Windows.Forms.MessageBox.Show("This will clear the previously selected multiform. Do you wish to continue?", "Confirm Clear Multiple Index Selection?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
								switch (result)
								{
									case DialogResult.Yes:
										EditValues["MultipleIndex"] = "0";
										eEngineRuleList1.MultiFormMultipleIndex = cCommonMethods.ParseInteger(multipleIndex);
										eEngineRuleList1.ReBuild();
										break;
									case DialogResult.No:
										if (cCommonMethods.ParseInteger(CurrentMultipleIndex) > 0)
										{
											ShowMultiFormFieldsList(CurrentMultipleIndex, true, CurrentMultipleIndex);
										}
										else
										{
											ShowMultiFormFieldsList("-1", false, "-1");
										}
										return false;
								}
							}
						}
					// Reached on Yes or when no confirmation was needed: the choice becomes both
					// the chosen and the accepted index, and the list is refreshed. Going from "3"
					// to "-1" with no rules sets both strings to "-1" and leaves
					// EditValues["MultipleIndex"] unchanged.
					MultipleIndex = multipleIndex;
					CurrentMultipleIndex = MultipleIndex;
					ShowMultiFormFieldsList(MultipleIndex, true, MultipleIndex);
				}
			}
			return true;
		}

		private void ShowMultiFormFieldsList(string multipleIndex, bool showList, string filterList)
		{
			eEngineRuleList1.SetMultiFormMultipleIndex(multipleIndex);
			eeMultipleIndexList1.FilterList(filterList);
			ShowMultipleFieldsList(showList);
		}

		private void ShowMultipleFieldsList(bool show)
		{
			eeMultipleIndexList1.ShowFieldsList(show);
		}

		/// <summary>
		/// Does nothing without a record object or when DoSave returns false. Otherwise it starts a
		/// new record, clears and unlocks the inputs, and locks the logical list and the module
		/// combo until a save or delete frees them.
		/// </summary>
		public void DoCreateNew()
		{
			if(EditValues != null)
			{
				if(DoSave())
				{
					EditValues.New();
					ClearControls();
					eEngineRuleList1.New(EditValues.Rules);
					UnlockControls(true);
					// Run after UnlockControls(true), so Edit Selected ends disabled for the new
					// record.
					UnlockButtons(eRecordState.Idle);
					UnlockLogicalList(false);
					eEngineLogicalList1.IsNew = true;
					CurrentEditName = "";
					CurrentMultipleIndex = "";
					eEngineRuleList1.SetMultiFormMultipleIndex(CurrentMultipleIndex);
					MultipleIndex = "";
					eeMultipleIndexList1.FilterList("-1");
					eeMultipleIndexList1.ShowFieldsList(false);
					eeMultipleIndexList1.EnableMultiListCombo(true);
					// The new record's key is read from its "RecordID" field so that history and
					// DoSave follow it.
					SelectedRecordID = cCommonMethods.ParseLong(EditValues["RecordID"]);
					moduleComboList1.Enabled = false;
					ShowHistory(false);     
				}
			}
		}

		/// <summary>
		/// Returns false only when no record exists or the user refuses to undo invalid edits; true
		/// otherwise, including when nothing changed or the user chose not to save. recordID is
		/// taken at the start, and Fill(recordID) reloads that record after a save or discard. For
		/// an edited, valid and unused record, success is 1 and the user is asked with No as the
		/// default.
		/// </summary>
		public bool DoSave()
		{
			if(EditValues == null)
			{
				return false;
			}
			long recordID = EditValues.RecordID;
			int success = -1;
			// A New record with no input is not synced, so success stays -1 and no branch below
			// applies.
			if(EditValues.RecordState == eRecordState.Edit)
			{
				success = SyncControls(true);
			}
			else if(EditValues.RecordState == eRecordState.New && IsNewChanged())
			{
				success = SyncControls(true);
			}
			if(IsUpdateValue)
			{
				if(EditValues.RecordState == eRecordState.Edit && success > 0 &&
					!IsInUse(EditValues.RecordID))
				{
					DialogResult result = MessageBox.Show("Changes were made to the logical condition. Would you like to save?", "Question",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					switch(result)
					{
						case DialogResult.Yes:
							Save();
							Fill(recordID);
							break;
						case DialogResult.No:
							Fill(recordID);
							break;
					}
				}
				else if(EditValues.RecordState == eRecordState.Edit && success > 0 &&
					IsInUse(EditValues.RecordID))
				{
					DialogResult result = MessageBox.Show("Changes were made to the logical condition and it is used by other edits / logical conditions. You are not currently in edit mode. Would you like to save anyway?", "Question",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					switch(result)
					{
						case DialogResult.Yes:
							Save();
							Fill(recordID);
							break;
						case DialogResult.No:
							Fill(recordID);
							break;
					}
				}
				else if(IsUpdateValue && EditValues.RecordID == SelectedRecordID &&
					EditValues.RecordState != eRecordState.New && success == 1)
				{
					DialogResult result = MessageBox.Show("Changes were made to the logical condition. Would you like to save?", "Question",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					switch(result)
					{
						case DialogResult.Yes:
							Save();
							Fill(recordID);
							break;
						case DialogResult.No:
							Fill(recordID);
							break;
					}
				}												
				else if(IsUpdateValue && EditValues.RecordState == eRecordState.Edit && success == 0)
				{
					DialogResult result = MessageBox.Show("Changes were made to the logical condition. Would you like to undo the changes?", "Question",
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					switch(result)
					{
						case DialogResult.Yes:
							Fill(EditValues.RecordID);
							break;
						case DialogResult.No:
							return false;
					}
				}
				else if(EditValues.RecordState == eRecordState.New && success == 1)
				{
					Save();
					SelectedRecordID = recordID;
					Fill(recordID);
				}
			}
			return true;
		}

		public void DoShowHistory(bool show)
		{
			ShowHistory(show);
		}

		public void DoShowHistoryPanel(bool show)
		{
			ShowHistoryPanel(show);
		}

		/// <summary>
		/// The list performs the delete and raises its own event; the module combo is re-enabled
		/// because DoCreateNew disabled it.
		/// </summary>
		public void DoDelete()
		{
			if(EditValues == null)
			{
				return;
			}
			eEngineLogicalList1.DoDelete();
			moduleComboList1.Enabled = true;
			if(eEngineLogicalList1.IsDeleted)
			{
				ShowHistory(false);
				eEngineLogicalList1.IsDeleted = false;
			}
		}

		#region LogicalEditor

		/// <summary>
		/// The list entry is updated with the name and an audit row is written before the record
		/// itself is saved; the logical list is then re-enabled.
		/// </summary>
		public bool Save()
		{
			if(EditValues == null)
			{
				return false;
			}
			eEngineLogicalList1.SaveUpdate(EditValues.RecordID, EditValues["EditName"]);
			cEMTAudit.Insert(CoreController.CoreControlDetail, eEngineRuleType.Logic,
				ModuleID, EditValues.RecordID, 1, eOperation.Save);
			EditValues.Save();
			UnlockLogicalList(true);
			return true;
		}

		/// <summary>
		/// Copies the inputs into EditValues and returns Verify's result; returns 0 without
		/// validating when no record exists. The name is always written for a New record, and for
		/// an Edit record only when the trimmed text differs.
		/// </summary>
		public int SyncControls(bool showMessages)
		{
			if(EditValues == null)
			{
				return 0;
			}
			// "0" stands for no operator; FillControls reads the same And and Or codes.
			string operatorValue = "0";
			if(optAnd.Checked == true)
			{
				operatorValue = "651";
			}
			else if(optOr.Checked == true)
			{
				operatorValue = "652";
			}
			if(EditValues.RecordState == eRecordState.New)
			{
				EditValues["EditName"] = txtConditionName.Text.Trim();
			}
			else if(EditValues.RecordState == eRecordState.Edit &&
				txtConditionName.Text.Trim() != EditValues["EditName"].Trim())
			{
				EditValues["EditName"] = txtConditionName.Text.Trim();
			}
			EditValues["OperatorType"] = operatorValue;
			if (MultipleIndex != "-1" && MultipleIndex != "")
			{
				EditValues["MultipleIndex"] = MultipleIndex;
			}
			return Verify(showMessages);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			DoSave();
		}

		/// <summary>
		/// Saves the child lists' state and the list width under "eeLogicListW" for
		/// SetUpUserSettings; the width is skipped while no controller is set.
		/// </summary>
		public void Preserve()
		{
			moduleComboList1.Preserve();
			eEngineLogicalList1.Preserve();
			eEngineRuleList1.Preserve();
			if (CoreController != null)
            {
                CoreController.CoreControlDetail.User.UserSettings["eeLogicListW"] = pnlList.Width.ToString();
            }
        }

		#endregion LogicalEditor

		private void btnFieldEditor_Click(object sender, EventArgs e)
		{
			ShowFieldEditor(0);
		}

		private void btnLogicalEditor_Click(object sender, EventArgs e)
		{
			ShowLogicalEditor(0);
		}

		/// <summary>
		/// Opens the editor that matches the selected rule's type with its key; no selection or any
		/// other type does nothing.
		/// </summary>
		private void btnEditCondition_Click(object sender, EventArgs e)
		{
			cEEngineRule rule = eEngineRuleList1.SelectedEditRule();
			if(rule != null)
			{
				if(rule.RuleType == eEngineRuleType.Field)
				{
					ShowFieldEditor(rule.RuleKey);
				}
				else if(rule.RuleType == eEngineRuleType.Logic)
				{
					ShowLogicalEditor(rule.RuleKey);
				}
			}
		}

		/// <summary>
		/// Always returns true, so TrappedKeyDown marks F7 as handled.
		/// </summary>
		private bool WhenKeyF7()
		{
			DoSave();
			return true;
		}

		#region F7 Trap

		/// <summary>
		/// Builds KeyEventArgs from WParam plus the current ModifierKeys for every non-character
		/// message, and passes codes 256 and 260 to TrappedKeyDown. When the key is suppressed, the
		/// character messages that follow are dropped; a handled key returns true and goes no
		/// further.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			KeyEventArgs ke = null;



			// While the flag is set, the three character message codes are swallowed; any other
			// message clears the flag, so only characters that arrive before the next
			// non-character message are dropped.
			if (m.Msg == 258 || m.Msg == 262 || m.Msg == 646) { if (dropCharMessages) return true; } else { dropCharMessages = false; }
			if(m.Msg != 258 && m.Msg != 262 && m.Msg != 646)
			{
				ke = new KeyEventArgs((Keys)m.WParam.ToInt32() | ModifierKeys);

				if(m.Msg == 256 || m.Msg == 260)
				{
					this.TrappedKeyDown(ke);
				}

				if(ke.SuppressKeyPress == true)
				{
					RemovePendingMessages(258, 258);
					RemovePendingMessages(262, 262);
					RemovePendingMessages(646, 646);
				}
				if(ke.Handled == true)
					return ke.Handled;

			}

			return base.ProcessKeyPreview(ref m);
		}
		/// <summary>
		/// Set by RemovePendingMessages and cleared by the next non-character message in
		/// ProcessKeyPreview.
		/// </summary>
		private bool dropCharMessages;

		/// <summary>
		/// The range arguments are not used; each call only sets dropCharMessages, and not at all
		/// once the control is disposed.
		/// </summary>
		private void RemovePendingMessages(int msgMin, int msgMax)
		{
			if(this.IsDisposed)
				return;

			dropCharMessages = true; // WinForms: the character messages of this key are dropped in ProcessKeyPreview (no user32 PeekMessage under Mono)
		}

		/// <summary>
		/// F7 runs DoSave and marks the key handled and suppressed, so its characters do not reach
		/// the focused child control.
		/// </summary>
		private void TrappedKeyDown(KeyEventArgs e)
		{
			if(e.KeyCode == Keys.F7 && this.WhenKeyF7() == true)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}

		#endregion F7 Trap
	}
}
