/*
 * Edits a list of rule values in a read-only grid, driven by the value input strip docked above
 * it. The strip's Insert, Edit, Keep, Cancel and Remove clicks are routed to row operations. These
 * operations toggle which strip buttons are enabled, lock the grid while a value is being typed,
 * and report the new record state through EEngineConditionStateChanged. Each grid row's Tag holds
 * its cEEngineValue, and grid row n corresponds to item n+1 of the 1-based RuleValues collection.
 * Initialize must run first, because column creation and width saving read user settings through
 * CoreController; Fill or New then supplies the collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EESSClassInterfaces = LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineControls
{
	public partial class EEngineValueList : UserControl
	{
		#region Properties

		/// <summary>
		/// Set to true by Insert, Edit, Keep and Remove and back to false by Clear and Fill, so a
		/// caller can tell the list changed since it was last loaded.
		/// </summary>
		public bool IsUpdateValue { get; set; }

		#region Model Variables
		private LORLANIX.ClassInterfaces.ICoreController CoreController { get; set; }
		private LORLANIX.ClassInterfaces.eModuleID ModuleID { get; set; }
		private cEEngineValues RuleValues { get; set; }
		#endregion

		#region View Variables
		/// <summary>
		/// Index of the grid row being edited or removed; -1 means none, and ResetInput moves it to
		/// 0 whenever the grid has rows.
		/// </summary>
		private int RowIndex { get; set; }
		/// <summary>
		/// Guards CreateColumns so the two columns are added once even though New and Fill call it
		/// on every load.
		/// </summary>
		private bool ColumnsSet { get; set; }
		#endregion

		#endregion Properties
		#region Events
		public event EEngineConditionStateChangedEvent EEngineConditionStateChanged;
		public event EEngineConditionSelectEvent eEngineConditionSelect;
		#endregion
		#region Constructor
		public EEngineValueList()
		{
			InitializeComponent();

			IsUpdateValue = false;

			CoreController = null;
			ModuleID = EESSClassInterfaces.eModuleID.None;
			RuleValues = null;

			RowIndex = -1;

			// The grid is display-only: all edits go through the input strip, and single full-row
			// selection keeps RowIndex pointing at one row.
			gridControl.Dock = DockStyle.Fill;
			gridControl.RowTemplate.Height = 25;
			gridControl.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			gridControl.MultiSelect = false;
			gridControl.ColumnHeadersVisible = true;
			gridControl.RowHeadersVisible = false;
			gridControl.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			gridControl.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			gridControl.MultiSelect = false;
			gridControl.AllowUserToResizeColumns = true;
			gridControl.AllowUserToOrderColumns = false;
			gridControl.AllowUserToAddRows = false;
			gridControl.AllowUserToDeleteRows = false;
			gridControl.ReadOnly = true;

			#region Event Handlers
			this.valueInput1.eEngineActionClick += new EEngineActionClickEvent(eEngineConditionInput1_eEngineActionClick);
			this.gridControl.SelectionChanged += new EventHandler(gridControl_SelectionChanged);
			this.gridControl.MouseDoubleClick += new MouseEventHandler(gridControl_MouseDoubleClick);
			#endregion
		}
		#endregion

		#region EVENTS: Handlers
		/// <summary>
		/// Routes each strip button to its row operation; Remove acts on the tracked RowIndex,
		/// which RemoveRow ignores when it is -1.
		/// </summary>
		private void eEngineConditionInput1_eEngineActionClick(eEEngineActionType action)
		{
			switch (action)
			{
				case eEEngineActionType.Insert:
					InsertRow();
					break;
				case eEEngineActionType.Edit:
					EditRow();
					break;
				case eEEngineActionType.Keep:
					KeepRow();
					break;
				case eEEngineActionType.Cancel:
					CancelRow();
					break;
				case eEEngineActionType.Remove:
					RemoveRow(RowIndex);
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Follows the user's selection only while a row is already tracked; when RowIndex is -1 it
		/// stays so until ResetInput, a double-click or ReSetRowIndex sets it.
		/// </summary>
		private void gridControl_SelectionChanged(object sender, EventArgs e)
		{
			if (this.gridControl != null)
			{
				if (this.gridControl.Rows.Count > 0)
				{
					if (this.gridControl.Columns.Count > 0)
					{
						if (RowIndex != -1)
						{
							if (this.gridControl.SelectedRows.Count > 0)
								this.RowIndex = this.gridControl.SelectedRows[0].Index;
						}
					}
				}
			}
		}
		/// <summary>
		/// A left double-click on a cell, not a header, makes its row current and opens it for
		/// editing, the same as the Edit button.
		/// </summary>
		private void gridControl_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				DataGridView.HitTestInfo hitResult = gridControl.HitTest(e.X, e.Y);
				if (hitResult.Type == DataGridViewHitTestType.Cell)
				{
					DataGridViewCell cell = gridControl[hitResult.ColumnIndex, hitResult.RowIndex];
					this.RowIndex = cell.RowIndex;
					EditRow();
				}
			}
		}

		/// <summary>
		/// Non-character messages become KeyEventArgs with the current modifiers, and key-downs go
		/// to TrappedKeyDown. If that suppresses the key, the character messages that follow are
		/// swallowed until the next non-character message clears dropCharMessages. A handled key
		/// stops here; anything else goes on to the base class.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			const int WM_KEYDOWN = 0x100;
			const int WM_CHAR = 0x102;
			const int WM_SYSKEYDOWN = 0x104;
			const int WM_SYSCHAR = 0x106;
			const int WM_IME_CHAR = 0x286;
			KeyEventArgs ke = null;
			if (m.Msg == WM_CHAR || m.Msg == WM_SYSCHAR || m.Msg == WM_IME_CHAR) { if (dropCharMessages) return true; } else { dropCharMessages = false; }
			if (m.Msg != WM_CHAR && m.Msg != WM_SYSCHAR && m.Msg != WM_IME_CHAR)
			{
				ke = new KeyEventArgs((Keys)(int)m.WParam | ModifierKeys);
				if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
				{
					this.TrappedKeyDown(ke);
				}

				if (ke.SuppressKeyPress)
				{
					this.RemovePendingMessages(WM_CHAR, WM_CHAR);
					this.RemovePendingMessages(WM_SYSCHAR, WM_SYSCHAR);
					this.RemovePendingMessages(WM_IME_CHAR, WM_IME_CHAR);
				}
				if (ke.Handled)
				{
					return ke.Handled;
				}
			}
			return base.ProcessKeyPreview(ref m);
		}


		#region Windows GetMessage
		/// <summary>
		/// Set when a trapped key asks to suppress its key press; cleared by any non-character
		/// message.
		/// </summary>
		private bool dropCharMessages;

		private void RemovePendingMessages(int msgMin, int msgMax)
		{
			if (!this.IsDisposed)
			{
				dropCharMessages = true; // WinForms: the character messages of this key are dropped in ProcessKeyPreview (no user32 PeekMessage under Mono)
			}
		}
		#endregion

		/// <summary>
		/// A key whose check returns true is marked both Handled and SuppressKeyPress, which also
		/// drops its character messages.
		/// </summary>
		private void TrappedKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				if (WhenKeyEscape())
				{
					e.Handled = true;
					e.SuppressKeyPress = true;
				}
			}
			else if (e.KeyCode == Keys.Up)
			{
				if (WhenKeyUp())
				{
					e.Handled = true;
					e.SuppressKeyPress = true;
				}
			}
			else if (e.KeyCode == Keys.Down)
			{
				if (WhenKeyDown())
				{
					e.Handled = true;
					e.SuppressKeyPress = true;
				}
			}
			else if (e.KeyCode == Keys.Enter)
			{
				if (WhenKeyEnter())
				{
					e.Handled = true;
					e.SuppressKeyPress = true;
				}
			}
		}
		#endregion

		#region METHODS: Public
		/// <summary>
		/// Must be called before Fill, New, Clear or Preserve, since those reach user settings
		/// through CoreController. Columns are created, the strip is put in its idle state, and
		/// saved widths are applied to the columns.
		/// </summary>
		public void Initialize(LORLANIX.ClassInterfaces.ICoreController coreController, LORLANIX.ClassInterfaces.eModuleID moduleID)
		{
			this.CoreController= coreController;
			this.ModuleID = moduleID;
			this.valueInput1.Initialize(coreController, moduleID);
			this.ColumnsSet = false;

			this.CreateColumns();
			this.ResetInput();
			this.SetUpUserSettings();
		}
		public void ResetTextBox(object sender)
		{
			if (sender != null)
			{
				valueInput1.ResetTextBox();
			}
		}
		public void SetFieldKey(string fieldHeader, string fieldKey)
		{
			this.valueInput1.SetFieldKey(fieldHeader, fieldKey);
		}
		public void SetIsExactMatchRequired(object sender)
		{
			if (sender != null)
			{
				this.valueInput1.SetIsExactMatchRequired(sender);
			}
		}
		/// <summary>
		/// Saves the current column widths before the rows go, then replaces RuleValues with an
		/// empty collection and resets IsUpdateValue.
		/// </summary>
		public void Clear()
		{
			this.RowIndex = -1;
			this.RuleValues = new cEEngineValues();

			this.KeepColunmWidth();
			this.gridControl.Rows.Clear();
			this.gridControl.Refresh();
			IsUpdateValue = false;

		}
		/// <summary>
		/// Reloads the grid from RuleValues and reselects the row holding the same value. Example:
		/// rows A, B, C with B tracked; B is remembered, Fill rebuilds all three rows, and
		/// ReSetRowIndex selects B again. With no row tracked the first row is selected.
		/// </summary>
		public void ReBuild()
		{
			string ruleValue = "";

			if (RowIndex >= 0)
			{
				DataGridViewRow row = gridControl.Rows[RowIndex];

				row = gridControl.Rows[RowIndex];
				if (row != null)
				{
					if (row.Tag != null)
					{
						if (row.Tag is cEEngineValue)
						{
							ruleValue = ((cEEngineValue)row.Tag).RuleValue;
						}
					}
				}
			}
			this.Fill(this.RuleValues);
			ReSetRowIndex(ruleValue);
		}
		/// <summary>
		/// Adopts a collection but adds no rows, leaving the grid empty until Fill or ReBuild.
		/// </summary>
		public void New(cEEngineValues ruleValues)
		{
			this.Clear();
			this.RuleValues = ruleValues;
			this.CreateColumns();
		}
		/// <summary>
		/// Idle is reported only when at least one row was loaded; an empty collection raises no
		/// state event.
		/// </summary>
		public void Fill(cEEngineValues ruleValues)
		{
			this.Clear();
			this.RuleValues = ruleValues;
			this.CreateColumns();
			this.FillRows();
			IsUpdateValue = false;

			if (gridControl.Rows.Count > 0)
			{
				OnEEngineConditionStateChangedEvent(LORLANIX.ClassInterfaces.eRecordState.Idle);
			}
		}
		/// <summary>
		/// Empty rows are dropped first: a row added by Insert keeps a null value cell until it is
		/// kept, so it does not count.
		/// </summary>
		public int CountOfValues()
		{
			RemoveEmptyRows();
			return gridControl.Rows.Count;
		}
		/// <summary>
		/// Wildcards are allowed only under an option whose control name contains "Like"
		/// (case-sensitive); otherwise any value with ? or * fails. Example: value AB* under a
		/// button whose name lacks Like returns false.
		/// </summary>
		public bool CheckIsValidWildcardList(RadioButton btnOption)
		{
			string ruleValue = "";

			if (!btnOption.Name.Contains("Like"))
			{
				for (int rowId = 0; rowId < gridControl.Rows.Count; rowId++)
				{
					ruleValue = Convert.ToString(gridControl.Rows[rowId].Cells[0].Value);
					if (ruleValue.Contains("?") || ruleValue.Contains("*"))
					{
						return false;
					}
				}
			}
			return true;
		}
		public void ShowInputButtons(bool show)
		{
			valueInput1.ShowInputButtons(show);
		}
		/// <summary>
		/// Saves the column widths and asks the input strip to save its own, so the next instance
		/// starts with them.
		/// </summary>
		public void Preserve()
		{
			#region Preserve Column Widths for the next instance
			this.KeepColunmWidth();
			#endregion

			#region Preserve Input Widths for the next instance
			this.valueInput1.Preserve();
			#endregion
		}
		#endregion

		#region METHODS: Private
		#region User Settings
		/// <summary>
		/// Each column's width is read from the setting keyed eeValueList_C plus its header, the
		/// same key KeepColunmWidth writes, with 100 passed to cCheckUserSizeSetting.Execute.
		/// </summary>
		private void SetUpUserSettings()
		{
			foreach (DataGridViewColumn col in gridControl.Columns)
			{

				col.Width = cCheckUserSizeSetting.Execute(
							CoreController.CoreControlDetail.User.UserSettings["eeValueList_C" + col.HeaderText],
							100);
			}
		}
		/// <summary>
		/// For header Value the key is eeValueList_CValue, which matches the key AddColumn reads
		/// for field CValue.
		/// </summary>
		public void KeepColunmWidth()
		{
			foreach (DataGridViewColumn col in gridControl.Columns)
			{
				CoreController.CoreControlDetail.User.UserSettings["eeValueList_C" + col.HeaderText] = col.Width.ToString();
			}
		}
		#endregion

		#region Columns and Rows
		/// <summary>
		/// Sorting is turned off because RemoveRow maps grid row n to collection item n+1, which
		/// holds only while rows stay in collection order.
		/// </summary>
		private void CreateColumns()
		{
			if (!this.ColumnsSet)
			{
				this.AddColumn(EESSClassInterfaces.eMainDataType.String, "CValue", "Value");
				this.AddColumn(EESSClassInterfaces.eMainDataType.String, "CDescription", "Description");

				this.gridControl.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
				this.gridControl.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

				this.gridControl.Columns[0].HeaderCell.Style.Alignment =DataGridViewContentAlignment.MiddleCenter;
				this.gridControl.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

				ColumnsSet = true;
			}
		}
		/// <summary>
		/// A stored width that parses to 0 falls back to 100; columns are read-only text columns.
		/// </summary>
		private void AddColumn(EESSClassInterfaces.eMainDataType dataType, string fieldName, string header)
		{
			int colWidth = LORLANIX.Common.cCommonMethods.ParseInteger(this.CoreController.CoreControlDetail.User.UserSettings["eeValueList_" + fieldName]);
			if (colWidth == 0)
				colWidth = 100;

			DataGridViewColumn column;
			column = new DataGridViewTextBoxColumn();
			column.Name = fieldName;
			column.HeaderText = header;
			column.ReadOnly = true;
			column.Width = colWidth;
			this.gridControl.Columns.Add(column);
		}
		/// <summary>
		/// Rows are added in collection order and each row's Tag keeps its value object, which
		/// KeepRow later updates in place.
		/// </summary>
		private void FillRows()
		{
			if (this.RuleValues != null)
			{
				foreach (cEEngineValue ruleValue in this.RuleValues)
				{
					FillRow(this.gridControl.Rows[this.gridControl.Rows.Add()], ruleValue);
				}
			}
			this.ResetInput();
		}
		private void FillRow(DataGridViewRow row, cEEngineValue ruleValue)
		{
			row.Cells[0].Value = ruleValue.RuleValue;
			row.Cells[1].Value = ruleValue.RuleDescription;
			row.Tag = ruleValue;
		}
		/// <summary>
		/// Removal goes through RemoveRow, so each dropped row also leaves RuleValues and raises
		/// Deleted.
		/// </summary>
		private void RemoveEmptyRows()
		{
			for (int rowId = 0; rowId < gridControl.Rows.Count; rowId++)
			{
				if (gridControl.Rows[rowId].Cells[0].Value == null)
					this.RemoveRow(rowId);
			}
		}
		#endregion

		#region Values
		/// <summary>
		/// Loads the tagged row's value into the strip and puts the cursor after it. A row without
		/// a cEEngineValue tag loads an empty value, and a negative index does nothing.
		/// </summary>
		private void AssignInput(int rowIndex)
		{
			string ruleValue = "";

			if (rowIndex >= 0)
			{
				DataGridViewRow row = gridControl.Rows[rowIndex];
				if (row != null)
				{
					if (row.Tag != null)
					{
						if (row.Tag is cEEngineValue)
						{
							ruleValue = ((cEEngineValue)row.Tag).RuleValue;
						}
					}
				}
				valueInput1.AssignValue("-1", ruleValue, ruleValue);
				valueInput1.FocusCursorEnd();
			}
		}
		/// <summary>
		/// Adds an empty value to both the collection and the grid, then locks the grid and leaves
		/// only Keep, Remove and text entry enabled. Cancel stays off, so the new row must be kept
		/// or removed.
		/// </summary>
		private void InsertRow()
		{
			cEEngineValue ruleValue = new cEEngineValue("", "");

			this.RuleValues.Include(ruleValue);

			DataGridViewRow row = gridControl.Rows[this.gridControl.Rows.Add()];
			row.Tag = ruleValue;
			RowIndex = row.Index;
			row.Selected = true;

			valueInput1.UnLockInsertButton(false);
			valueInput1.UnLockEditButton(false);
			valueInput1.UnLockKeepButton(true);
			valueInput1.UnLockCancelButton(false);
			valueInput1.UnLockRemoveButton(true);
			valueInput1.UnLockTextInput(true);
			gridControl.Enabled = false;
			AssignInput(RowIndex);
			IsUpdateValue = true;
			OnEEngineConditionStateChangedEvent(LORLANIX.ClassInterfaces.eRecordState.New);
		}
		/// <summary>
		/// RuleValues is indexed from 1, hence the 1..Count loop; the comparison is exact and
		/// case-sensitive.
		/// </summary>
		private bool IsInList(string ruleValue)
		{
			if (this.RuleValues != null)
			{
				for (int occurrence = 1; occurrence <= RuleValues.Count; occurrence++)
				{
					if (ruleValue == this.RuleValues[occurrence].RuleValue)
						return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Locks the grid like InsertRow but enables Cancel, letting the user leave the row
		/// unchanged.
		/// </summary>
		private void EditRow()
		{
			valueInput1.UnLockInsertButton(false);
			valueInput1.UnLockEditButton(false);
			valueInput1.UnLockKeepButton(true);
			valueInput1.UnLockCancelButton(true);
			valueInput1.UnLockRemoveButton(true);
			valueInput1.UnLockTextInput(true);
			gridControl.Enabled = false;
			AssignInput(RowIndex);
			IsUpdateValue = true;
			OnEEngineConditionStateChangedEvent(LORLANIX.ClassInterfaces.eRecordState.Edit);
		}
		/// <summary>
		/// Writes the typed value into the row's tag object and refreshes its cells. The
		/// description is kept only when the strip requires an exact match and is blanked
		/// otherwise. Nothing happens when no row is tracked or the value already exists anywhere
		/// in the list, including as the row's own current value.
		/// </summary>
		private void KeepRow()
		{
			if (this.CheckKeepValues(valueInput1.RuleValue))
			{
				if (gridControl.Rows[RowIndex] != null)
				{
					if (gridControl.Rows[RowIndex].Tag != null)
					{
						if (gridControl.Rows[RowIndex].Tag is cEEngineValue)
						{
							gridControl.BeginEdit(true);
							cEEngineValue ruleValue = (cEEngineValue)gridControl.Rows[RowIndex].Tag;
							ruleValue.RuleValue = valueInput1.RuleValue;
							if (valueInput1.IsExactMatchRequired)
							{
								ruleValue.RuleDescription = valueInput1.RuleDescription;
							}
							else
							{
								ruleValue.RuleDescription = "";
							}
							FillRow(gridControl.Rows[RowIndex], ruleValue);
							gridControl.EndEdit();
							IsUpdateValue = true;
							ResetInput();
							OnEEngineConditionStateChangedEvent(LORLANIX.ClassInterfaces.eRecordState.Idle);
						}
					}
				}
				else
				{
					RemoveEmptyRows();
					ResetInput();
				}
				gridControl.Focus();
			}
		}
		/// <summary>
		/// Only the strip is reset; the row keeps whatever it held before Edit.
		/// </summary>
		private void CancelRow()
		{
			ResetInput();
			OnEEngineConditionStateChangedEvent(LORLANIX.ClassInterfaces.eRecordState.Idle);
		}
		/// <summary>
		/// Converts the 0-based grid index to the 1-based collection position, so grid row 0
		/// removes item 1. A negative index is ignored, and ResetInput then moves tracking to row 0
		/// if rows remain.
		/// </summary>
		private void RemoveRow(int occurrenceNumber)
		{
			if (occurrenceNumber < 0)
				return;

			this.RuleValues.Remove(occurrenceNumber + 1);
			gridControl.Rows.RemoveAt(occurrenceNumber);
			RowIndex = -1;
			ResetInput();
			IsUpdateValue = true;
			OnEEngineConditionStateChangedEvent(LORLANIX.ClassInterfaces.eRecordState.Deleted);
		}
		private bool CheckKeepValues(string ruleValue)
		{
			if (RowIndex < 0)
				return false;
			if (IsInList(ruleValue))
				return false;
			return true;
		}
		#endregion

		#region Reset Input
		/// <summary>
		/// Returns the strip to idle: text locked, Insert on, Keep and Cancel off, and Edit and
		/// Remove on only when rows exist. It re-enables the grid that Insert and Edit disabled and
		/// selects the tracked row, falling back to row 0. AssignInput(-1) does nothing;
		/// ResetTextBox clears the text.
		/// </summary>
		private void ResetInput()
		{
			AssignInput(-1);
			valueInput1.UnLockTextInput(false);
			valueInput1.UnLockInsertButton(true);
			valueInput1.UnLockKeepButton(false);
			valueInput1.UnLockCancelButton(false);
			if (gridControl.Rows.Count == 0)
			{
				this.valueInput1.UnLockEditButton(false);
				this.valueInput1.UnLockRemoveButton(false);
			}
			else
			{
				this.valueInput1.UnLockEditButton(true);
				this.valueInput1.UnLockRemoveButton(true);
				if (RowIndex < 0)
					RowIndex = 0;
				gridControl.CurrentCell = gridControl.Rows[RowIndex].Cells[0];
				gridControl.Rows[RowIndex].Selected = true;
			}
			valueInput1.ResetTextBox();
			gridControl.Enabled = true;
			gridControl.Focus();
		}
		/// <summary>
		/// A blank value picks row 0; otherwise the first row with an equal value is chosen. With
		/// no match RowIndex stays as it was, or becomes 0 if it is -1.
		/// </summary>
		private void ReSetRowIndex(string ruleValue)
		{
			if (gridControl.Rows.Count == 0)
				return;

			if (ruleValue.Trim().Length == 0)
			{
				RowIndex = 0;
			}
			else
			{
				foreach (DataGridViewRow row in this.gridControl.Rows)
				{
					if (row.Tag != null)
					{
						if (row.Tag is cEEngineValue)
						{
							if (((cEEngineValue)row.Tag).RuleValue == ruleValue)
							{
								this.RowIndex = row.Index;
								break;
							}
						}
					}
				}
			}
			if (this.RowIndex < 0)
				RowIndex = 0;
			gridControl.Rows[RowIndex].Selected = true;
		}
		#endregion
		#endregion

		#region FUNCTIONS: Private

		/// <summary>
		/// Each of these checks returns false, so TrappedKeyDown leaves Escape, Up, Down and Enter
		/// unhandled.
		/// </summary>
		private bool WhenKeyEscape()
		{
			return false;
		}
		private bool WhenKeyUp()
		{
			return false;
		}
		private bool WhenKeyDown()
		{
			return false;
		}
		private bool WhenKeyEnter()
		{
			return false;
		}
		#endregion

		#region Event Trigger
		/// <summary>
		/// Raised only when a handler is attached.
		/// </summary>
		private void OnEEngineConditionStateChangedEvent(LORLANIX.ClassInterfaces.eRecordState state)
		{
			if (EEngineConditionStateChanged != null)
				EEngineConditionStateChanged(state);
		}
		private void OnEEngineConditionSelectEvent(string criteria)
		{
			if (eEngineConditionSelect != null)
				eEngineConditionSelect(criteria);
		}
		#endregion
	}
}
