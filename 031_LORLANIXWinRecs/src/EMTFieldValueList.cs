/*
 * Shows a list of value/description pairs in a read-only grid below an input strip, and lets the
 * user insert, edit, keep, cancel and remove entries while mirroring each change into a
 * cEMTFieldValues list. Initialize must run first: it stores the controller, module and value
 * list, builds the two columns and applies saved column widths. Build then refills the grid from
 * that list. Buttons in the input strip raise actions that valueInput1_emtInputAction sends to the
 * row handlers, and the grid stays disabled while an insert or edit is open. RowIndex is the
 * 0-based selected grid row, while the list is addressed from 1, so list position equals RowIndex
 * + 1.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ClientInterfaces;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
	/// <summary>
	///  External Table Column Values creation component
	/// </summary>
	public class EMTFieldValueList : UserControl
	{
		private System.ComponentModel.IContainer components;
		private EMTFieldValueInput valueInput1;
		private DataGridView gridControl;

		/// <summary>
		/// Constructor
		/// </summary>
		public EMTFieldValueList()  {
			InitializeComponent();
			// These are defaults until Initialize supplies the controller and list. RowIndex -1
			// means no row is selected, and it also makes gridControl_SelectionChanged ignore
			// selection until ResetInput sets it to 0.
			IsUpdateValue = false;
			CoreController = null;
			Field = null;
			ModuleID = 0;
			FieldValues = null;
			RowIndex = -1;
			SetupDataGridView();
			// Each button press in the input strip arrives here as an action.
			valueInput1.emtInputAction += valueInput1_emtInputAction;
		}

		/// <summary>
		/// Set to true when an insert or edit is opened, a value is kept or a row is removed. Build
		/// and Clear reset it to false.
		/// </summary>
		public bool IsUpdateValue { get; set; }

		/// <summary>
		/// Forwards to the input control, so the field is held there and not in this list.
		/// </summary>
		public IField Field {
			get => valueInput1.Field;
			set => valueInput1.Field = value;
		}

		public eExactMatchEMT ExactMatch {
			get => valueInput1.ExactMatch;
			set => valueInput1.ExactMatch = value;
		}

		/// <summary>
		/// Counts grid rows, including a placeholder row added by an insert that has not been kept
		/// yet.
		/// </summary>
		public int Count => gridControl.Rows.Count;

		private ICoreController CoreController { get; set; }

		private eModuleID ModuleID { get; set; }

		private cEMTFieldValues FieldValues { get;  set; }

		private int RowIndex { get;  set; }


		/// <summary>
		/// Events handling that determines a change of the values in the EMT
		/// </summary>
		public event EEngineConditionStateChangedEvent EEngineConditionStateChanged;

		/// <summary>
		/// Must run before Build or Clear, because creating columns and saving widths both read
		/// user settings through the controller, and Build reads the value list.
		/// </summary>
		public void Initialize(ICoreController coreController, eModuleID moduleID, cEMTFieldValues fieldValues)  {
			CoreController = coreController;
			ModuleID = moduleID;
			FieldValues = fieldValues;
			valueInput1.Initialize(coreController, moduleID);
			CreateColumns();
			ResetInput();
			SetUpUserSettings();
		}

		/// <summary>
		/// Reloads the grid from the list given to Initialize, after Clear has saved the column
		/// widths. A Read state is raised only when the list holds values.
		/// </summary>
		public void Build(eModuleID moduleID, IField field)  {
			ModuleID = moduleID;
			valueInput1.Build( moduleID, field);
			Clear();
			FillRows();

			IsUpdateValue = false;

			if (FieldValues.Count > 0)  {
				OnEEngineConditionStateChangedEvent(eRecordState.Read);
			}
		}

		public void HideValueInput()
		{
			valueInput1.Visible = false;
		}

		public void DisableGridHighlighting()
		{
			// Copies the normal colors into the selection colors, so the selected row looks like
			// any other.
			gridControl.DefaultCellStyle.SelectionBackColor = gridControl.DefaultCellStyle.BackColor;
			gridControl.DefaultCellStyle.SelectionForeColor = gridControl.DefaultCellStyle.ForeColor;
		}
		
		/// <summary>
		/// Clear all information displayed
		/// </summary>
		public void Clear()
		{
			RowIndex = -1;
			// Widths are saved before the rows are cleared, so the user's resizing survives a
			// rebuild.
			KeepColunmWidth();
			gridControl.Rows.Clear();
			gridControl.Refresh();
			IsUpdateValue = false;
		}

		/// <summary>
		/// Setup the matrix properties
		/// </summary>
		private void SetupDataGridView()  {
			gridControl.SelectionChanged += gridControl_SelectionChanged;
			gridControl.MouseDoubleClick += gridControl_MouseDoubleClick;
			gridControl.Dock = DockStyle.Fill;
			gridControl.RowTemplate.Height = 25;
			gridControl.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			gridControl.MultiSelect = false;
			gridControl.ColumnHeadersVisible = true;
			gridControl.RowHeadersVisible = false;
			gridControl.SelectionMode =  DataGridViewSelectionMode.FullRowSelect;
			gridControl.AllowUserToResizeColumns = true;
			gridControl.AllowUserToOrderColumns = false;
			gridControl.AllowUserToAddRows = false;
			gridControl.AllowUserToDeleteRows = false;
			gridControl.ReadOnly = true;
			gridControl.EnableHeadersVisualStyles = false;
			gridControl.ColumnHeadersDefaultCellStyle.SelectionBackColor = gridControl.ColumnHeadersDefaultCellStyle.BackColor;
			gridControl.Leave += gridControl_Leave;
			gridControl.Enter += gridControl_Enter;
		}

		private void SetUpUserSettings()
		{
			foreach(DataGridViewColumn c in gridControl.Columns) {
				// Each width comes from the setting keyed by the column's header text, with 100
				// passed as the fallback.
				c.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["emtValueList_C" + c.HeaderText],
					100);
			}
		}

		private void KeepColunmWidth()
		{
			foreach(DataGridViewColumn c in gridControl.Columns) {
				// Widths are stored as strings under the keys that AddColumn and SetUpUserSettings
				// read, e.g. emtValueList_CValue for the Value column.
				CoreController.CoreControlDetail.User.UserSettings["emtValueList_C" + c.HeaderText] = c.Width.ToString();
			}
		}
		private void CreateColumns()  {
			AddColumn(eMainDataType.String, "CValue", "Value");
			AddColumn(eMainDataType.String, "CDescription", "Description");
			// Sorting is off so that grid order keeps matching list order, which RemoveRow and
			// IsValueInList depend on.
			gridControl.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
			gridControl.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
			gridControl.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			gridControl.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
		}

		private void AddColumn(eMainDataType dataType, string fieldName, string header)  {
			int columnWidth = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["emtValueList_C" + header]);
			// use 100 if width not set by user settings
			if(columnWidth == 0) columnWidth = 100;
			DataGridViewColumn column = new DataGridViewTextBoxColumn {
				Name = fieldName,
				HeaderText = header,
				ReadOnly = true,
				Width = columnWidth
			};
			gridControl.Columns.Add(column);
		}

        /// <summary>
        /// Include information to the grid
        /// </summary>
        private void FillRows() {
            if (FieldValues != null) {
                foreach (cEMTFieldValue fieldValue in FieldValues) {
                    // Each row is tagged with its entry, so later handlers read and update the
                    // entry through row.Tag and not through the cell text.
                    FillRow(gridControl.Rows[gridControl.Rows.Add()], fieldValue);
                }
            }
            ResetInput();
        }

        /// <summary>
        /// Populates a row in the grid with the eMTDField information
        /// </summary>
        private void FillRow(DataGridViewRow row, cEMTFieldValue fieldValue) {
            row.Cells[0].Value = fieldValue.Value;
            row.Cells[1].Value = fieldValue.Description;
            row.Tag = fieldValue;
        }
		
        /// <summary>
        /// Removes the rows that have no value
        /// </summary>
        private void RemoveEmptyRows()
        {
            // After a removal the next row shifts into index ct, so ct steps back to recheck that
            // index. With rows 0..2 and row 1 empty, row 1 is removed, ct returns to 0, and the
            // next pass checks the former row 2 at index 1.
            for (int ct = 0; ct < gridControl.Rows.Count; ct++)
            {
                // Only a row whose value cell was never filled counts as empty, such as the
                // placeholder added by InsertRow.
                if (gridControl.Rows[ct].Cells[0].Value == null) {
                    RemoveRow(ct);
                    ct--;
                }
            }
        }

		private void AssignInput(int rowIndex)  {
			string value = "";
			string description = "";
			// A negative index, as passed by ResetInput, leaves the input untouched. A row without
			// a cEMTFieldValue tag fills the input with empty strings.
			if(rowIndex >= 0)  {
				DataGridViewRow row = gridControl.Rows[rowIndex];
				if(row != null && row.Tag != null && row.Tag is cEMTFieldValue)  {
					cEMTFieldValue fieldValue = (cEMTFieldValue)row.Tag;
					value = fieldValue.Value;
					description = fieldValue.Description;
				}
				valueInput1.FillValues(value, description);
				valueInput1.FocusCursorEnd();
			}
		}

        private void InsertRow() 
        {
            // The new entry joins the list at once, so a placeholder that fails to be kept must be
            // taken out again, which KeepRow does through RemoveEmptyRows.
            cEMTFieldValue fieldValue = new cEMTFieldValue("", "");
            FieldValues.Include(fieldValue);
            DataGridViewRow row = gridControl.Rows[gridControl.Rows.Add()];
            row.Tag = fieldValue;
            RowIndex = row.Index;
            row.Selected = true;

            // During an insert Cancel stays locked, so the placeholder can only be kept or
            // removed, and the grid is disabled in the meantime.
            valueInput1.UnLockInsertButton(false);
            valueInput1.UnLockEditButton(false);
            valueInput1.UnLockKeepButton(true);
            valueInput1.UnLockCancelButton(false);
            valueInput1.UnLockRemoveButton(true);
            valueInput1.UnLockTextInput(true);
            gridControl.Enabled = false;
            AssignInput(RowIndex);
            IsUpdateValue = true;
            OnEEngineConditionStateChangedEvent(eRecordState.New);
        }

        private void EditRow() {    
            // When the input is hidden, editing does nothing, including by double-click.
            if(!valueInput1.Visible) return;

			valueInput1.UnLockInsertButton(false);
			valueInput1.UnLockEditButton(false);
			valueInput1.UnLockKeepButton(true);
			// Unlike an insert, Cancel is available here because the row already holds a value.
			valueInput1.UnLockCancelButton(true);
			valueInput1.UnLockRemoveButton(true);
			valueInput1.UnLockTextInput(true);
			gridControl.Enabled = false;
			
			AssignInput(RowIndex);
			IsUpdateValue = true;
			OnEEngineConditionStateChangedEvent(eRecordState.Edit);
        }

		/// <summary>
		/// Stores the typed information in the selected row
		/// </summary>
		private void KeepRow()  {
            // Nothing is stored when no row is selected or the value is blank or already in the
            // list.
            if (CheckKeepValues(valueInput1.Value)) {
                if ((gridControl.Rows[RowIndex] != null) && gridControl.Rows[RowIndex].Tag != null && gridControl.Rows[RowIndex].Tag is cEMTFieldValue) {
                    // CurrentCell is cleared when the grid loses focus, so it is set back to this
                    // row before BeginEdit.
                    if (gridControl.CurrentCell == null) {
                        gridControl.CurrentCell = gridControl[0, RowIndex];
                    }

                    gridControl.BeginEdit(true);

                    cEMTFieldValue fieldValue = (cEMTFieldValue)gridControl.Rows[RowIndex].Tag;
                    // The row's tagged entry is updated in place, then the row's cells are
                    // refilled from it.
                    fieldValue.Value = valueInput1.Value;
                    fieldValue.Description = valueInput1.Description;

                    FillRow(gridControl.Rows[RowIndex], fieldValue);

                    gridControl.EndEdit();

                    IsUpdateValue = true;
                    ResetInput();
                    OnEEngineConditionStateChangedEvent(eRecordState.Read);
                }
            }
            else  {
                // A rejected value drops the never-filled placeholder of an open insert. A row
                // being edited keeps its old value.
                RemoveEmptyRows();
                ResetInput();
            }

            gridControl.Focus();
        }

        private void CancelRow() {
            // Nothing was written, so the row keeps its previous value and only the input is
            // relocked.
            ResetInput();
            OnEEngineConditionStateChangedEvent(eRecordState.Read);
        }

        private void RemoveRow(int occurrenceNumber) {
            if (occurrenceNumber < 0) {
                return;
            }
            // List positions start at 1, so grid row 0 is list entry 1. Both are removed, keeping
            // them aligned.
            FieldValues.Remove(occurrenceNumber + 1);
            gridControl.Rows.RemoveAt(occurrenceNumber);

            // ResetInput then moves the selection to row 0 if any rows remain.
            RowIndex = -1;
            ResetInput();
            IsUpdateValue = true;
            OnEEngineConditionStateChangedEvent(eRecordState.Deleted);
        }

        /// <summary>
        /// Check if the typed information can be added to the list of values
        /// </summary>
        /// <param name="ruleValue"></param>
        /// <returns></returns>
        /// <remarks>don't allow empty values</remarks>
        private bool CheckKeepValues(string ruleValue) {
            // Blank-only text fails the trimmed check, but the duplicate test compares the
            // untrimmed text exactly.
            if (RowIndex >= 0 && ruleValue.Trim().Length != 0 && !IsValueInList(ruleValue)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if the typed information is already in the list of values
        /// </summary>
        private bool IsValueInList(string fieldValue) {
			if(FieldValues != null)  {
				for(int i = 1; i <= FieldValues.Count; i++) {
					// The entry being kept is skipped so that a row can keep its own value. With
					// RowIndex 2, entry 3 is skipped.
					if(i != RowIndex + 1 && fieldValue == FieldValues[i].Value) return true;
				}
			}

			return false;
        }

        private void ResetInput() {
            // AssignInput ignores -1, so the text is actually cleared by ResetTextBox below.
            AssignInput(-1);

			valueInput1.UnLockTextInput(false);
			valueInput1.UnLockInsertButton(true);
			valueInput1.UnLockKeepButton(false);
			valueInput1.UnLockCancelButton(false);
			if(gridControl.Rows.Count == 0)  {
				valueInput1.UnLockEditButton(false);
				valueInput1.UnLockRemoveButton(false);
			}else  {
				valueInput1.UnLockEditButton(true);
				valueInput1.UnLockRemoveButton(true);
				// When rows exist but none is selected, the selection falls back to the first row.
				if(RowIndex < 0) RowIndex = 0;
				gridControl.CurrentCell = gridControl.Rows[RowIndex].Cells[0];
				gridControl.Rows[RowIndex].Selected = true;
			}
			valueInput1.ResetTextBox();
			gridControl.Enabled = true;

			gridControl.Focus();
        }

		private void OnEEngineConditionStateChangedEvent(eRecordState state)  {
			if(EEngineConditionStateChanged != null) EEngineConditionStateChanged(state);
		}

		private void valueInput1_emtInputAction(eEEngineActionType action)  {
			switch(action)  {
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
					// Remove acts on the tracked RowIndex, which during an insert is the
					// placeholder row.
					RemoveRow(RowIndex);
					break;
				default:
					break;
			}
		}

		private void gridControl_SelectionChanged(object sender, EventArgs e)  {
			if(gridControl != null)  {
				if(gridControl.Rows.Count > 0 && gridControl.Columns.Count > 0)  {
					// Selection is tracked only while RowIndex is non-negative, so rows added by
					// FillRows after Clear do not move it. ResetInput sets the starting row.
					if(RowIndex != -1 && gridControl.SelectedRows.Count > 0)  {
						RowIndex = gridControl.SelectedRows[0].Index;
					}
				}
			}
		}

		private void gridControl_MouseDoubleClick(object sender, MouseEventArgs e)  {
			if(e.Button == MouseButtons.Left)  {
				DataGridView.HitTestInfo hitTest = gridControl.HitTest(e.X, e.Y);
				// Double-clicks on headers or empty space are ignored. Only a cell hit selects
				// that row for editing.
				if(hitTest.Type == DataGridViewHitTestType.Cell)  {
					DataGridViewCell cell  = gridControl.Rows[hitTest.RowIndex].Cells[hitTest.ColumnIndex];
					RowIndex = cell.RowIndex;
					EditRow();
				}
			}
		}

		private void gridControl_Leave(object sender, EventArgs e)  {
			// With no current cell the focus mark is gone, which is why KeepRow restores a cell
			// before editing.
			gridControl.CurrentCell = null;
		}

		private void gridControl_Enter(object sender, EventArgs e)  {
			if(gridControl.Rows.Count > 0 && gridControl.Columns.Count > 0)  {
				// Entering the grid puts the current cell on the first row.
				gridControl.CurrentCell = gridControl[0, 0];
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The input strip is added after the grid, so it takes its top strip before the grid fills
		/// the remaining space.
		/// </summary>
		private void InitializeComponent()
		{
			valueInput1 = new EMTFieldValueInput();
			gridControl = new DataGridView();
			((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
			SuspendLayout();
			// valueInput1
			valueInput1.Dock = DockStyle.Top;
			valueInput1.ExactMatch = eExactMatchEMT.No;
			valueInput1.Field = null;
			valueInput1.Location = new System.Drawing.Point(0, 0);
			valueInput1.Margin = new Padding(0);
			valueInput1.Name = "valueInput1";
			valueInput1.Size = new System.Drawing.Size(303, 26);
			valueInput1.TabIndex = 0;
			// gridControl
			gridControl.BackgroundColor = System.Drawing.Color.White;
			gridControl.Dock = DockStyle.Fill;
			gridControl.Location = new System.Drawing.Point(0, 26);
			gridControl.Margin = new Padding(0);
			gridControl.Name = "gridControl";
			gridControl.Size = new System.Drawing.Size(303, 115);
			gridControl.TabIndex = 1;
			// EMTFieldValueList
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(gridControl);
			Controls.Add(valueInput1);
			Margin = new Padding(0);
			Name = "EMTFieldValueList";
			Size = new System.Drawing.Size(303, 141);
			((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
			ResumeLayout(false);
		}
	}
}
