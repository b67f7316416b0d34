/*
 * Shows a list of engine rules in a read-only grid under an input strip, where the user adds,
 * edits, keeps, cancels and removes rules. Each grid row carries its cEEngineRule in Tag, and
 * RowIndex tracks the current row; the strip's action clicks go to the row methods, which lock the
 * grid while a row is edited and unlock it again through ResetInput. The Rules collection is
 * indexed from 1, while grid rows are indexed from 0. Initialize must run before anything builds
 * columns, because column widths are read from and saved to user settings reached through
 * CoreController. State changes are reported through EEngineConditionStateChanged.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs.EditEngineControls
{
    public partial class EEngineRuleList : UserControl
    {
        /// <summary>
        /// Set to true after an insert, edit, keep or remove, and back to false by Clear and Fill,
        /// so a caller can tell whether the list changed since it was loaded.
        /// </summary>
        public bool IsUpdateValue { get; private set; }
        /// <summary>
        /// Stays null until Initialize runs; AddColumn and KeepColunmWidth dereference it, so
        /// column building before Initialize fails.
        /// </summary>
        private ICoreController CoreController { get; set; }
        private eModuleID ModuleID { get; set; }
        private cEEngineRule Rule { get; set; }
        private cEEngineRules Rules { get; set; }
        /// <summary>
        /// Index of the current grid row, or -1 when there is none; selection changes only move it
        /// while it is not -1.
        /// </summary>
        private int RowIndex { get; set; }
        /// <summary>
        /// Reset to -1 by Initialize and New but not by Fill; while it is above 0, FillRow writes Y
        /// or N into the second column instead of leaving it blank.
        /// </summary>
        public int MultiFormMultipleIndex { get; set; }

        public event EEngineConditionStateChangedEvent EEngineConditionStateChanged;

        public event EEngineConditionSelectEvent eEngineConditionSelect;

        public EEngineRuleList()
        {
            InitializeComponent();

            IsUpdateValue = false;
            CoreController = null;
            ModuleID = eModuleID.None;
            Rules = null;
            RowIndex = -1;

            // Setting up 'gridControl'      
            gridControl.Dock = DockStyle.Fill;
            // The grid is read-only with single full-row selection, so any change goes through the
            // input strip and SelectedRows holds at most one row.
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

            // The input strip's buttons drive every row operation through this one handler, while
            // double-clicking a cell is a second way into editing.
            ruleInput1.eEngineActionClick += new EEngineActionClickEvent(eEngineConditionInput1_eEngineActionClick);
            gridControl.SelectionChanged += new EventHandler(gridControl_SelectionChanged);
            gridControl.MouseDoubleClick += new MouseEventHandler(gridControl_MouseDoubleClick);
        }

        /// <summary>
        /// Must be called before Fill, New or ReBuild, since building columns reads saved widths
        /// through the controller stored here.
        /// </summary>
        public void Initialize(ICoreController coreController, eModuleID moduleID)
        {
            CoreController = coreController;
            ModuleID = moduleID;
            MultiFormMultipleIndex = -1;

            ruleInput1.Initialize(coreController, moduleID);

            CreateColumns();
            ResetInput();
        }

        /// <summary>
        /// Saves column widths before the columns are removed, so the next CreateColumns reads them
        /// back. RowIndex is set to -1 first, so the selection events raised while rows are cleared
        /// do not move it.
        /// </summary>
        public void Clear()
        {
            RowIndex = -1;
            Rules = null;
            KeepColunmWidth();
            gridControl.Rows.Clear();
            gridControl.Columns.Clear();
            gridControl.Refresh();
            IsUpdateValue = (false);

            ResetInput();
            ruleInput1.RecordID = 0;
        }

        /// <summary>
        /// Reloads the grid from the current Rules and then selects the rule that was current
        /// before. Key, type and index are read from the row's tag first, because Fill clears the
        /// grid and RowIndex.
        /// </summary>
        public void ReBuild()
        {
            long ruleKey = 0;
            string ruleType = "";
            string multipleIndex = "";
            if (RowIndex >= 0)
            {
                DataGridViewRow row = gridControl.Rows[RowIndex];
                if (row != null)
                {
                    if (row.Tag != null)
                    {
                        if (row.Tag is cEEngineRule)
                        {
                            ruleKey = ((cEEngineRule)row.Tag).RuleKey;
                            ruleType = ((cEEngineRule)row.Tag).RuleType.ToString();
                            multipleIndex = ((cEEngineRule)row.Tag).RuleMultipleIndex.ToString();
                        }
                    }
                }
            }

            // The argument is read before Clear sets Rules to null, so the same collection is put
            // back. Before, for example, the row with key 42 was selected; ReSetRowIndex then
            // finds key 42 again, wherever it now sits.
            Fill(Rules);
            ReSetRowIndex(ruleKey);
            // Refreshes only the name shown for the rule that was selected before, looked up again
            // by its type name and key.
            UpdateRuleName(ruleType, ruleKey);
        }

        public void SetEditKey(long editKey)
        {
            ruleInput1.SetEditKey(editKey);
        }

        /// <summary>
        /// The string is parsed to an integer for this control and passed to the input strip
        /// unchanged; the new value shows only when rows are next filled.
        /// </summary>
        public void SetMultiFormMultipleIndex(string multipleIndex)
        {
            this.MultiFormMultipleIndex = cCommonMethods.ParseInteger(multipleIndex);
            ruleInput1.SetMultiFormMultipleIndex(multipleIndex);
        }

        /// <summary>
        /// Starts an empty list for the given collection: columns are rebuilt but no rows are added
        /// from it.
        /// </summary>
        public void New(cEEngineRules rules)
        {
            Clear();
            this.MultiFormMultipleIndex = -1;
            Rules = rules;
            CreateColumns();

            if (gridControl.Rows.Count > 0)
            {
                OnEEngineConditionStateChangedEvent(eRecordState.Edit);
            }
        }

        /// <summary>
        /// Clears everything, rebuilds the columns and adds one row per rule; the state event is
        /// raised only when at least one row was added.
        /// </summary>
        public void Fill(cEEngineRules rules)
        {
            Clear();
            Rules = rules;
            CreateColumns();
            FillRows();
            IsUpdateValue = false;

            if (gridControl.Rows.Count > 0)
            {
                OnEEngineConditionStateChangedEvent(eRecordState.Edit);
            }
        }

        /// <summary>
        /// Drops rows whose first cell is empty before counting. Only FillRow writes cells, so a
        /// row added by InsertRow and never kept still has an empty first cell and is not counted.
        /// </summary>
        public int CountOfRules()
        {
            RemoveEmptyRows();
            return gridControl.Rows.Count;
        }

        /// <summary>
        /// Returns the rule tagged on the current row, or null when no row is current or the row
        /// carries no rule.
        /// </summary>
        public cEEngineRule SelectedEditRule()
        {
            if (RowIndex < 0 || gridControl.Rows.Count == 0)
            {
                return (null);
            }
            else
            {
                DataGridViewRow row = gridControl.Rows[RowIndex];
                if (row != null)
                {
                    if (row.Tag != null)
                    {
                        if (row.Tag is cEEngineRule)
                        {
                            return ((cEEngineRule)row.Tag);
                        }
                    }
                }
                return (null);
            }
        }

        public void Preserve()
        {
            KeepColunmWidth();
            ruleInput1.Preserve();
        }

        /// <summary>
        /// Each width is stored under "eeRuleList_" plus the column name, the same key AddColumn
        /// reads.
        /// </summary>
        private void KeepColunmWidth()
        {
            foreach (DataGridViewColumn col in gridControl.Columns)
            {
                CoreController.CoreControlDetail.User.UserSettings["eeRuleList_" + col.Name] = col.Width.ToString();
            }
        }

        /// <summary>
        /// Three text columns are added in fixed order, so later code addresses them by index: 0 is
        /// type, 1 is the multiform flag and 2 is the name.
        /// </summary>
        private void CreateColumns()
        {
            AddColumn(eMainDataType.String, "CType", "Condition Type");
            AddColumn(eMainDataType.String, "CSameMultiform", "Valid MultiForm Condition");
            AddColumn(eMainDataType.String, "CName", "Name");
            gridControl.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridControl.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridControl.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridControl.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridControl.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridControl.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        private void AddColumn(eMainDataType dataType, string fieldName, string header)
        {
            // A saved width that parses to 0 falls back to 100, so a column never saved before,
            // for example, opens 100 pixels wide.
            int cw = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["eeRuleList_" + fieldName]);
            if (cw == 0)
            {
                cw = 100; // Default
            }

            DataGridViewColumn col = AppendNewColumn(dataType);
            col.Name = fieldName;
            col.HeaderText = header;
            col.ReadOnly = true;
            col.Width = cw;
            gridControl.Columns.Add(col);
        }

        /// <summary>
        /// LookUp gives a combo box column, and every other data type gives a text box column.
        /// </summary>
        private DataGridViewColumn AppendNewColumn(eMainDataType dataType)
        {
            DataGridViewColumn col = null;
            if (dataType == eMainDataType.LookUp)
            {
                col = new DataGridViewComboBoxColumn();
            }
            else
            {
                col = new DataGridViewTextBoxColumn();
            }

            return (col);
        }

        private void FillRows()
        {
            if (Rules != null)
            {
                foreach (cEEngineRule rule in Rules)
                {
                    // Add returns the new row's index, which is used straight away to fetch that
                    // row for FillRow.
                    DataGridViewRow newRow = gridControl.Rows[gridControl.Rows.Add()];
                    FillRow(newRow, rule);
                }
            }
            // Ends by resetting the input strip, which also selects row 0 when RowIndex is -1 and
            // at least one row exists.
            ResetInput();
        }

        /// <summary>
        /// Writes a rule into the three cells and tags the row with it. The multiform column is
        /// recomputed each time and also written back to the rule's RuleMultipleIndex, so the rule
        /// object is changed as well.
        /// </summary>
        private void FillRow(DataGridViewRow row, cEEngineRule rule)
        {
            string multi = "not set";

            // Verify multiple_idx
            if (rule.RuleMultipleIndex == "-1")
            {
                rule.RuleMultipleIndex = "";
            }

            // Field shows FLD, Logic shows LOG and any other type keeps the text "not set".
            switch (rule.RuleType)
            {
                case eEngineRuleType.Field:
                    multi = "FLD";
                    break;
                case eEngineRuleType.Logic:
                    multi = "LOG";
                    break;
            }

            row.Cells[0].Value = multi;
            // With MultiFormMultipleIndex set to 2, for example, the rule is checked against index
            // 2: a false result from CheckMultipleIndex shows Y and a true result shows N. With 0
            // or -1 the column is left blank.
            if (MultiFormMultipleIndex > 0)
            {
                if (rule.CheckMultipleIndex(rule.RuleKey, cCommonMethods.ParseInteger(MultiFormMultipleIndex)) == false)
                {
                    rule.RuleMultipleIndex = "Y";
                }
                else
                {
                    rule.RuleMultipleIndex = "N";
                }
            }
            else
            {
                rule.RuleMultipleIndex = "";
            }
            
            row.Cells[1].Value = rule.RuleMultipleIndex;
            row.Cells[2].Value = rule.RuleName;
            row.Tag = rule;
        }

        private void RemoveEmptyRows()
        {
            for (int r = 0; r < gridControl.Rows.Count; r++)
            {
                // Empty row
                if (gridControl.Rows[r].Cells[0].Value == null)
                {
                    RemoveRow(r);
                }
            }
        }

        private void ShowScreenTipForCell(DataGridViewCell cell)
        {
        }

        /// <summary>
        /// Copies the tagged rule at the given row into the input strip; a negative index, a row
        /// without a rule or a non-rule tag sends defaults (no type, key 0, empty name and index),
        /// which blanks the strip.
        /// </summary>
        private void AssignInput(int rowIndex)
        {
            eEngineRuleType ruleType = eEngineRuleType.None;
            long ruleKey = 0;
            string ruleName = "";
            string multipleIndex = "";

            if (rowIndex >= 0)
            {
                DataGridViewRow row = gridControl.Rows[rowIndex];
                if (row != null)
                {
                    if (row.Tag != null)
                    {
                        if (row.Tag is cEEngineRule)
                        {
                            cEEngineRule rule = ((cEEngineRule)row.Tag);
                            ruleType = rule.RuleType;
                            ruleKey = rule.RuleKey;
                            ruleName = rule.RuleName;
                            multipleIndex = rule.RuleMultipleIndex;
                        }
                    }
                }
            }
            ruleInput1.AssignValue(ruleKey, ruleType, ruleName, multipleIndex);
            ruleInput1.FocusCursorEnd();
        }

        /// <summary>
        /// Adds a blank rule to both Rules and the grid, then opens it for input. Cancel stays
        /// locked, so the new row can only be kept or removed, and the grid is disabled until one
        /// of those unlocks it.
        /// </summary>
        private void InsertRow()
        {
            cEEngineRule rule = new cEEngineRule(eEngineRuleType.None, 0, "", "");
            Rules.Include(rule);

            DataGridViewRow row = gridControl.Rows[gridControl.Rows.Add()];
            row.Tag = rule;

            // Row.Index equals the collection position minus one, because the rule and the row are
            // appended together.
            RowIndex = row.Index;
            row.Selected = true;
            ruleInput1.UnLockInsertButton(false);
            ruleInput1.UnLockEditButton(false);
            ruleInput1.UnLockKeepButton(true);
            ruleInput1.UnLockCancelButton(false);
            ruleInput1.UnLockRemoveButton(true);
            ruleInput1.UnLockTextInput(true);
            gridControl.Enabled = false;

            AssignInput(RowIndex);
            IsUpdateValue = true;
            OnEEngineConditionStateChangedEvent(eRecordState.New);
        }

        /// <summary>
        /// Opens the current row for input. Unlike InsertRow, Cancel is enabled, and the grid is
        /// disabled so RowIndex cannot move until Keep, Cancel or Remove runs ResetInput.
        /// </summary>
        private void EditRow()
        {
            ruleInput1.UnLockInsertButton(false);
            ruleInput1.UnLockEditButton(false);
            ruleInput1.UnLockKeepButton(true);
            ruleInput1.UnLockCancelButton(true);
            ruleInput1.UnLockRemoveButton(true);
            ruleInput1.UnLockTextInput(true);
            gridControl.Enabled = false;

            AssignInput(RowIndex);
            IsUpdateValue = true;
            OnEEngineConditionStateChangedEvent(eRecordState.Edit);
        }

        /// <summary>
        /// Copies the strip's values into the current rule and redraws its row. When the check
        /// fails the strip is marked with a warning and ResetInput is not called, so the grid stays
        /// disabled and the user stays in input mode.
        /// </summary>
        private void KeepRow()
        {
            if (CheckKeepValues(ruleInput1.RuleKey.ToString()) == true)
            {
                if (gridControl.Rows[RowIndex] != null)
                {
                    if (gridControl.Rows[RowIndex].Tag != null)
                    {
                        if (gridControl.Rows[RowIndex].Tag is cEEngineRule)
                        {
                            gridControl.BeginEdit(true);
                            cEEngineRule rule = ((cEEngineRule)gridControl.Rows[RowIndex].Tag);
                            rule.RuleType = ruleInput1.RuleType;
                            rule.RuleKey = ruleInput1.RuleKey;
                            rule.RuleName = ruleInput1.RuleName;
                            rule.RuleMultipleIndex = ruleInput1.MultiFormMultipleIndex;
                            // FillRow recomputes the multiform column from MultiFormMultipleIndex,
                            // so the value just copied from the strip into RuleMultipleIndex is
                            // replaced.
                            FillRow(gridControl.Rows[RowIndex], rule);
                            gridControl.EndEdit();

                            IsUpdateValue = true;
                            ResetInput();
                            OnEEngineConditionStateChangedEvent(eRecordState.Edit);
                        }
                    }
                }
            }
            else
            {
                ruleInput1.SetInputTextBoxToWarn();
            }
            gridControl.Focus();
        }

        /// <summary>
        /// Puts back the strip and button states without changing the rule; with EditRow, the rule
        /// is changed only by KeepRow.
        /// </summary>
        private void CancelRow()
        {
            ResetInput();
            OnEEngineConditionStateChangedEvent(eRecordState.Edit);
        }

        /// <summary>
        /// Compares as text against every key in Rules, walked from 1 to Count because the
        /// collection is indexed from 1.
        /// </summary>
        private bool IsInList(string ruleKey)
        {
            if (Rules != null)
            {
                for (int r = 1; r <= Rules.Count; r++)
                {
                    if (ruleKey == Rules[r].RuleKey.ToString())
                    {
                        return (true);
                    }
                }
            }

            return (false);
        }

        /// <summary>
        /// Removes the same rule from both the collection and the grid. Grid row 2, for example, is
        /// collection item 3, hence the +1. A negative index returns at once with nothing changed.
        /// </summary>
        private void RemoveRow(int occurrenceNumber)
        {
            if (occurrenceNumber < 0)
            {
                return;
            }

            Rules.Remove(occurrenceNumber + 1);
            gridControl.Rows.RemoveAt(occurrenceNumber);
            // RowIndex is cleared so that ResetInput selects row 0 again when rows remain. Idle is
            // reported when the list is now empty, otherwise Edit.
            RowIndex = -1;
            ResetInput();
            IsUpdateValue = true;
            if (gridControl.Rows.Count == 0)
            {
                OnEEngineConditionStateChangedEvent(eRecordState.Idle);
            }
            else
            {
                OnEEngineConditionStateChangedEvent(eRecordState.Edit);
            }
        }

        /// <summary>
        /// Keeping is refused when no row is current or when the key is already present anywhere in
        /// Rules.
        /// </summary>
        private bool CheckKeepValues(string ruleKey)
        {
            if (RowIndex < 0)
            {
                return false;
            }

            if (IsInList(ruleKey) == true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the strip to browsing mode: input locked, only Insert among Insert, Keep and
        /// Cancel enabled, and Edit and Remove enabled only when rows exist.
        /// </summary>
        private void ResetInput()
        {
            AssignInput(-1);
            ruleInput1.UnLockTextInput(false);
            ruleInput1.UnLockInsertButton(true);
            ruleInput1.UnLockKeepButton(false);
            ruleInput1.UnLockCancelButton(false);
            ruleInput1.ResetTextBox();

            if (gridControl.Rows.Count == 0)
            {
                ruleInput1.UnLockEditButton(false);
                ruleInput1.UnLockRemoveButton(false);
            }
            else
            {
                ruleInput1.UnLockEditButton(true);
                ruleInput1.UnLockRemoveButton(true);
                // RowIndex is set before the current cell changes, so the SelectionChanged
                // handler, which skips -1, follows the selection from here on.
                if (RowIndex < 0)
                {
                    RowIndex = 0;
                }
                gridControl.CurrentCell = gridControl.Rows[RowIndex].Cells[0];
                gridControl.Rows[RowIndex].Selected = true;
            }
            gridControl.Enabled = true;
            gridControl.Focus();
        }

        /// <summary>
        /// Selects the row whose rule has the given key. A key of 0 or less picks row 0. An
        /// unmatched key keeps the previous RowIndex, and -1 becomes 0. Returns at once when the
        /// grid is empty.
        /// </summary>
        private void ReSetRowIndex(long ruleKey)
        {
            if (gridControl.Rows.Count == 0)
            {
                return;
            }

            if (ruleKey <= 0)
            {
                // Set to zero as default
                RowIndex = 0;
            }
            else
            {
                foreach (DataGridViewRow row in gridControl.Rows)
                {
                    if (row.Tag != null)
                    {
                        if (row.Tag is cEEngineRule)
                        {
                            if (((cEEngineRule)row.Tag).RuleKey == ruleKey)
                            {
                                RowIndex = row.Index;
                                break;
                            }
                        }
                    }
                }
            }

            if (RowIndex < 0)
            {
                RowIndex = 0;
            }

            gridControl.Rows[RowIndex].Selected = true;
        }

        public void ShowInputButtons(bool show)
        {
            ruleInput1.ShowInputButtons(show);
        }

        /// <summary>
        /// Rewrites only the name cell of the row with the given key, using the name looked up by
        /// type and key. An empty grid, an empty type or a zero key changes nothing, nor does a
        /// null lookup result; the rule's own RuleName is left as it was.
        /// </summary>
        private void UpdateRuleName(string editType, long ruleKey)
        {
            if (gridControl.Rows.Count == 0)
            {
                return;
            }

            if (editType == "" | editType == null)
            {
                return;
            }

            if (ruleKey == 0)
            {
                return;
            }

            foreach (DataGridViewRow row in gridControl.Rows)
            {
                if (row.Tag != null)
                {
                    if (row.Tag is cEEngineRule)
                    {
                        if (((cEEngineRule)row.Tag).RuleKey == ruleKey)
                        {
                            string ruleName = cGetEditName.GetEditName(editType, ruleKey);
                            if (ruleName == null)
                            {
                                break;
                            }

                            gridControl.BeginEdit(true);
                            row.Cells[2].Value = ruleName;
                            gridControl.EndEdit();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The four key hooks decide whether TrappedKeyDown consumes a key; as written each returns
        /// false, so Escape, Up, Down and Enter reach the default handling.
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

        /// <summary>
        /// Raised only when a handler is attached, so a control with no listener still works.
        /// </summary>
        private void OnEEngineConditionStateChangedEvent(eRecordState state)
        {
            if (EEngineConditionStateChanged != null)
            {
                EEngineConditionStateChanged(state);
            }
        }

        private void OnEEngineConditionSelectEvent(string criteria)
        {
            if (eEngineConditionSelect != null)
            {
                eEngineConditionSelect(criteria);
            }
        }

        /// <summary>
        /// Remove acts on RowIndex; RemoveRow ignores -1, so Remove does nothing when no row is
        /// current.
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
            }
        }

        /// <summary>
        /// RowIndex follows the user's selection only while it is already set, so selection events
        /// raised while the grid is cleared or refilled leave it at -1.
        /// </summary>
        private void gridControl_SelectionChanged(object sender, EventArgs e)
        {
            if (gridControl != null)
            {
                if (gridControl.Rows.Count > 0)
                {
                    if (gridControl.Columns.Count > 0)
                    {
                        if (RowIndex != -1)
                        {
                            if (gridControl.SelectedRows.Count > 0)
                            {
                                RowIndex = gridControl.SelectedRows[0].Index;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a left double-click on a data cell opens editing; header and empty-area hits are
        /// ignored.
        /// </summary>
        private void gridControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hit = gridControl.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    DataGridViewCell gridCell = gridControl.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                    RowIndex = gridCell.RowIndex;
                    EditRow();
                }
            }
        }


        /// <summary>
        /// Sees key messages before the child controls do. Key messages go to TrappedKeyDown; when
        /// it suppresses a key press, the character messages that follow are swallowed through
        /// dropCharMessages, and a handled key returns true without base processing.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            const int WM_KEYDOWN = 0x100;
            const int WM_CHAR = 0x102;
            const int WM_SYSKEYDOWN = 0x104;
            const int WM_SYSCHAR = 0x106;
            const int WM_IME_CHAR = 0x286;

            KeyEventArgs ke = null;
            // A character message is dropped while the flag is set, and any other message clears
            // it, so the suppression lasts only until the next non-character message.
            if (m.Msg == WM_CHAR || m.Msg == WM_SYSCHAR || m.Msg == WM_IME_CHAR) { if (dropCharMessages) return true; } else { dropCharMessages = false; }
            if (m.Msg != WM_CHAR && m.Msg != WM_SYSCHAR && m.Msg != WM_IME_CHAR)
            {
                // The key code comes from WParam and is combined with the modifier keys held at
                // this moment.
                ke = new KeyEventArgs((Keys)(int)m.WParam | ModifierKeys);
                if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
                {
                    TrappedKeyDown(ke);
                }

                if (ke.SuppressKeyPress)
                {
                    RemovePendingMessages(WM_CHAR, WM_CHAR);
                    RemovePendingMessages(WM_SYSCHAR, WM_SYSCHAR);
                    RemovePendingMessages(WM_IME_CHAR, WM_IME_CHAR);
                }

                if (ke.Handled)
                    return ke.Handled;
            }

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Set by RemovePendingMessages and read and cleared in ProcessKeyPreview.
        /// </summary>
        private bool dropCharMessages;

        /// <summary>
        /// Only sets the flag, and only while the control is not disposed.
        /// </summary>
        private void RemovePendingMessages(int msgMin, int msgMax)
        {
            if (!IsDisposed)
            {
                dropCharMessages = true; // WinForms: the character messages of this key are dropped in ProcessKeyPreview (no user32 PeekMessage under Mono)
            }
        }

        /// <summary>
        /// Each of Escape, Up, Down and Enter asks its own hook and is marked both handled and
        /// suppressed only when that hook returns true; other keys are left untouched.
        /// </summary>
        private void TrappedKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (WhenKeyEscape() == true)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (WhenKeyUp() == true)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (WhenKeyDown() == true)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
            else if (e.KeyCode == Keys.Enter)
            {
                if (WhenKeyEnter() == true)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container when it exists and then hands off to the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
