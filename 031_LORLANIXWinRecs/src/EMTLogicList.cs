/*
 * Hosts an input strip above a read-only grid that lists the logic rules of one record and lets
 * the user insert, edit, keep, cancel or remove them. Initialize must run before Build, because
 * both use the stored controller and rule collection. The input strip raises actions that are
 * routed to the row methods, which keep the grid rows and the rule collection in step. Each row's
 * Tag holds its rule object, and grid row n maps to 1-based rule position n+1. Column widths are
 * saved to, and read from, the user settings under "eeLogicList_C" plus the header text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    public partial class EMTLogicList : UserControl
    {
        /// <summary>
        /// Raised with New on insert, Edit on edit, Read after keep, cancel or a non-empty build,
        /// and Idle after remove.
        /// </summary>
        public event EEngineConditionStateChangedEvent EEngineConditionStateChanged;

        /// <summary>
        /// Starts with no controller, rules or selection, so RowIndex is -1 until ResetInput finds
        /// rows to select.
        /// </summary>
        public EMTLogicList()
        {
            InitializeComponent();
            IsUpdateValue = false;
            CoreController = null;
            ModuleID = eModuleID.None;
            RuleValues = null;
            RowIndex = -1;

            SetupDataGridView();

            valueInput1.emtInputAction += new EMTInptActionEvent(valueInput1_emtInputAction);
        }

        /// <summary>
        /// Set true by insert, edit, keep and remove, and false by Build and Clear, so callers can
        /// tell whether the list changed since it was last built.
        /// </summary>
        public bool IsUpdateValue { get; set; }

        /// <summary>
        /// Passed through to the input strip, and read by FillHasMultiple to fill the "Valid
        /// Multiple Index" column.
        /// </summary>
        public string MultipleIndex
        {
            get
            {
                return valueInput1.MultipleIndex;
            }
            set
            {
                valueInput1.MultipleIndex = value;
            }
        }

        private ICoreController CoreController { get; set; }
        private eModuleID ModuleID { get; set; }
        private cEMTLogicValues RuleValues { get; set; }
        private int RowIndex { get; set; }

        /// <summary>
        /// Columns are created here rather than in the constructor because their widths come from
        /// the controller's user settings. ResetInput then runs with no rows, so Edit and Remove
        /// start locked.
        /// </summary>
        public void Initialize(ICoreController coreController, eModuleID moduleID, cEMTLogicValues ruleValues)
        {
            CoreController = coreController;
            ModuleID = moduleID;
            RuleValues = ruleValues;

            valueInput1.Initialize(coreController, moduleID, ruleValues.RecordID);

            CreateColumns();
            ResetInput();
            SetUpUserSettings();
        }

        /// <summary>
        /// Requires Initialize first, since it reads RuleValues.RecordID. Clear saves the current
        /// column widths before dropping the rows, and the rows are then rebuilt from RuleValues.
        /// </summary>
        public void Build(eModuleID moduleID)
        {
            ModuleID = moduleID;

            valueInput1.Build(moduleID, RuleValues.RecordID);

            this.Clear();
            FillRows();
            IsUpdateValue = false;

            // An empty list raises no state event.
            if (RuleValues.Count > 0)
                OnEEngineConditionStateChangedEvent(eRecordState.Read);
        }

        public void HideValueInput()
        {
            this.valueInput1.Visible = false;
        }

        /// <summary>
        /// Makes the selection colours match the normal cell colours, so a selected row looks
        /// unselected.
        /// </summary>
        public void DisableGridHighlighting()
        {
            gridControl.DefaultCellStyle.SelectionBackColor = gridControl.DefaultCellStyle.BackColor;
            gridControl.DefaultCellStyle.SelectionForeColor = gridControl.DefaultCellStyle.ForeColor;
        }

        /// <summary>
        /// Widths are saved before the rows are removed, so the next SetUpUserSettings or AddColumn
        /// restores them.
        /// </summary>
        public void Clear()
        {
            RowIndex = -1;
            KeepColunmWidth();
            gridControl.Rows.Clear();
            gridControl.Refresh();
            IsUpdateValue = false;
        }

        /// <summary>
        /// The grid is read-only and selects one full row at a time, so RowIndex always names one
        /// whole rule.
        /// </summary>
        private void SetupDataGridView()
        {
            this.gridControl.SelectionChanged += new EventHandler(gridControl_SelectionChanged);
            gridControl.MouseDoubleClick += new MouseEventHandler(gridControl_MouseDoubleClick);
            gridControl.Dock = DockStyle.Fill;

            gridControl.RowTemplate.Height = 25;
            this.gridControl.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            this.gridControl.MultiSelect = false;
            this.gridControl.ColumnHeadersVisible = true;
            this.gridControl.RowHeadersVisible = false;
            this.gridControl.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            gridControl.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            gridControl.AllowUserToResizeColumns = true;
            gridControl.AllowUserToOrderColumns = false;
            gridControl.AllowUserToAddRows = false;
            gridControl.AllowUserToDeleteRows = false;
            gridControl.ReadOnly = true;

            // Custom header styles only take effect with visual styles off; setting the header
            // selection colour to the header background stops the header from highlighting.
            gridControl.EnableHeadersVisualStyles = false;
            gridControl.ColumnHeadersDefaultCellStyle.SelectionBackColor = gridControl.ColumnHeadersDefaultCellStyle.BackColor;
            gridControl.Leave += new EventHandler(gridControl_Leave);
            gridControl.Enter += new EventHandler(gridControl_Enter);
        }

        /// <summary>
        /// Key example: the "Name" column reads "eeLogicList_CName", with 100 passed as the
        /// fallback width.
        /// </summary>
        private void SetUpUserSettings()
        {
            foreach (DataGridViewColumn lColumn in gridControl.Columns)
                lColumn.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["eeLogicList_C" + lColumn.HeaderText], 100);
        }

        private void KeepColunmWidth()
        {
            foreach (DataGridViewColumn lColumn in gridControl.Columns)
                CoreController.CoreControlDetail.User.UserSettings["eeLogicList_C" + lColumn.HeaderText] = lColumn.Width.ToString();
        }

        /// <summary>
        /// FillRow, RemoveEmptyRows and AssignInput address cells by index, so the order type,
        /// multiple index, name must stay as it is.
        /// </summary>
        private void CreateColumns()
        {
            AddColumn(eMainDataType.String, "CType", "Condition Type");
            AddColumn(eMainDataType.String, "CSameMultiform", "Valid Multiple Index");
            AddColumn(eMainDataType.String, "CName", "Name");

            gridControl.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridControl.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            gridControl.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

            gridControl.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridControl.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridControl.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        private void AddColumn(eMainDataType dataType, string fieldName, string header)
        {  
            // A missing or zero stored width falls back to 100 pixels.
            int width = cCommonMethods.ParseInteger(CoreController.CoreControlDetail.User.UserSettings["eeLogicList_C" + header]);
            if (width == 0)
                width = 100;

            DataGridViewColumn lColumn = new DataGridViewTextBoxColumn();
            lColumn.Name = fieldName;
            lColumn.HeaderText = header;
            lColumn.ReadOnly = true;
            lColumn.Width = width;

            gridControl.Columns.Add(lColumn);
        }

        /// <summary>
        /// Each rule gets a new row, and ResetInput then selects row RowIndex, which becomes 0 if
        /// it is still -1.
        /// </summary>
        private void FillRows()
        {
            if (RuleValues != null)
            {
                foreach (cEMTLogicValue value in RuleValues)
                    FillRow(gridControl.Rows[gridControl.Rows.Add()], value);
            }

            ResetInput();
        }

        /// <summary>
        /// The type column shows "FLD" or "LOG", and "not set" for any other type. The computed
        /// multiple-index flag is also written back onto the rule.
        /// </summary>
        private void FillRow(DataGridViewRow row, cEMTLogicValue rule)
        {
            string ruleTypeDesc = "not set";
            switch (rule.Type)
            {
                case eEMTRuleType.Field:
                    ruleTypeDesc = "FLD";
                    break;

                case eEMTRuleType.Logical:
                    ruleTypeDesc = "LOG";
                    break;
            }
            row.Cells[0].Value = ruleTypeDesc;

            rule.HasMultipleIndex = FillHasMultiple(rule);

            row.Cells[1].Value = rule.HasMultipleIndex;
            row.Cells[2].Value = rule.RuleName;

            // The Tag is how AssignInput and KeepRow get back from a row to its rule.
            row.Tag = rule;
        }

        /// <summary>
        /// With a positive MultipleIndex, the result is "N" when the rule's CheckMultipleIndex
        /// returns true and "Y" otherwise. With zero or less it is an empty string.
        /// </summary>
        private string FillHasMultiple(cEMTLogicValue rule)
        {
            string retval;
            if (cCommonMethods.ParseInteger(MultipleIndex) > 0)
            {
                if (rule.CheckMultipleIndex(cCommonMethods.ParseInteger(MultipleIndex)))
                    retval = "N";
                else
                    retval = "Y";
            }
            else
                retval = "";

            return retval;
        }

        /// <summary>
        /// A row added by InsertRow has a null type cell until it is kept, so this removes rows
        /// that were inserted but never accepted.
        /// </summary>
        private void RemoveEmptyRows()
        {
            for (int i = 0; i < gridControl.Rows.Count; i++)
            {
                if (gridControl.Rows[i].Cells[0].Value == null)
                    RemoveRow(i);
            }
        }

        /// <summary>
        /// An index of -1 fills the input with empty values and rule type None, which is how
        /// ResetInput clears it.
        /// </summary>
        private void AssignInput(int rowIndex)
        {
            eEMTRuleType type = eEMTRuleType.None;
            long ruleKey = 0;
            string ruleValue = "";
            string ruleMltValue = "";

            if (rowIndex >= 0)
            {
                DataGridViewRow row = gridControl.Rows[rowIndex];
                if (row != null && row.Tag != null && row.Tag is cEMTLogicValue)
                {
                    cEMTLogicValue lRule = (cEMTLogicValue)row.Tag;
                    type = lRule.Type;
                    ruleKey = lRule.RuleKey;
                    ruleValue = lRule.RuleName;
                    ruleMltValue = FillHasMultiple(lRule);
                }
            }

            valueInput1.FillValues(ruleKey, type, ruleValue, ruleMltValue);
            valueInput1.FocusCursorEnd();
        }

        /// <summary>
        /// The blank rule is added to RuleValues straight away. Cancel stays locked, so the new row
        /// can only be kept or removed, and the grid is disabled so the selection cannot move while
        /// editing.
        /// </summary>
        private void InsertRow()
        {
            //add a new entry at the end
            cEMTLogicValue lRule = new cEMTLogicValue(eEMTRuleType.None, 0, "", "");
            RuleValues.Include(lRule);

            DataGridViewRow row = gridControl.Rows[gridControl.Rows.Add()];
            row.Tag = lRule;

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
            OnEEngineConditionStateChangedEvent(eRecordState.New);
        }

        /// <summary>
        /// Does nothing while the input strip is hidden. Unlike insert, it unlocks Cancel, because
        /// the row already holds a kept rule.
        /// </summary>
        private void EditRow()
        {
            //edit the value at the current selected occurrence
            if (valueInput1.Visible)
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
                OnEEngineConditionStateChangedEvent(eRecordState.Edit);
            }
        }

        /// <summary>
        /// On success the rule behind the row is updated from the input, and FillRow redraws its
        /// cells. On failure an unkept inserted row is dropped, and edits to an existing row are
        /// thrown away by ResetInput.
        /// </summary>
        private void KeepRow()
        {
            //Check if value is not same as one already in list
            if (CheckKeepValues(valueInput1.RuleName))
            {
                DataGridViewRow row = gridControl.Rows[RowIndex];
                if (row != null && row.Tag != null && row.Tag is cEMTLogicValue)
                {          
                    // A current cell must exist before BeginEdit, so the first cell of the row is
                    // used when none is set.
                    if (gridControl.CurrentCell == null)
                        gridControl.CurrentCell = gridControl[0, RowIndex];
                    gridControl.BeginEdit(true);

                    cEMTLogicValue lRule = (cEMTLogicValue)row.Tag;
                    lRule.RuleName = valueInput1.RuleName;
                    lRule.RuleKey = valueInput1.RuleKey;
                    lRule.Type = valueInput1.RuleType;
                    FillRow(gridControl.Rows[RowIndex], lRule);

                    gridControl.EndEdit();

                    this.IsUpdateValue = true;

                    ResetInput();
                    
                    OnEEngineConditionStateChangedEvent(eRecordState.Read);
                }
            }
            else
            {
                RemoveEmptyRows();
                ResetInput();
            }

            gridControl.Focus();
        }

        /// <summary>
        /// The rule object is left as it was, so only the input strip is cleared.
        /// </summary>
        private void CancelRow()
        {
            ResetInput();

            OnEEngineConditionStateChangedEvent(eRecordState.Read);
        }

        /// <summary>
        /// The grid index is 0-based and RuleValues is 1-based, so grid row 2 removes rule 3. After
        /// the reset, the first remaining row is selected.
        /// </summary>
        private void RemoveRow(int occurrenceNumber)
        {
            if (occurrenceNumber >= 0)
            {
                RuleValues.Remove(occurrenceNumber + 1);
                gridControl.Rows.RemoveAt(occurrenceNumber);
                RowIndex = -1;

                this.ResetInput();
                this.IsUpdateValue = true;

                this.OnEEngineConditionStateChangedEvent(eRecordState.Idle);
            }
        }

        /// <summary>
        /// Fails when no row is selected or when another rule already uses the name.
        /// </summary>
        private bool CheckKeepValues(string ruleValue)
        {
            return (RowIndex >= 0 && !IsValueInList(ruleValue));
        }

        /// <summary>
        /// The entry at RowIndex+1 is skipped so a rule can be kept under its own name. With names
        /// "A" and "B", renaming row 1 to "A" matches rule 1 and is rejected.
        /// </summary>
        private bool IsValueInList(string fieldValue)
        {
            if (RuleValues != null)
            {
                for (int i = 1; i <= RuleValues.Count; i++)
                {
                    if (i != RowIndex + 1)
                    {
                        if (fieldValue == RuleValues[i].RuleName)
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the control to browse mode: the text is locked and only Insert, plus Edit and
        /// Remove when rows exist, are enabled.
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
                valueInput1.UnLockEditButton(false);
                valueInput1.UnLockRemoveButton(false);
            }
            else
            {
                valueInput1.UnLockEditButton(true);
                valueInput1.UnLockRemoveButton(true);

                // Falls back to the first row after a remove or fresh build has cleared RowIndex.
                if (RowIndex < 0)
                    RowIndex = 0;
                gridControl.CurrentCell = gridControl.Rows[RowIndex].Cells[0];
                gridControl.Rows[RowIndex].Selected = true;
            }
            valueInput1.ResetTextBox();
            gridControl.Enabled = true;
            gridControl.Focus();
        }

        private void OnEEngineConditionStateChangedEvent(eRecordState state)
        {
            EEngineConditionStateChanged?.Invoke(state);
        }

        /// <summary>
        /// Remove acts on RowIndex, which RemoveRow ignores when it is -1.
        /// </summary>
        private void valueInput1_emtInputAction(eEEngineActionType action)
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

        private void gridControl_SelectionChanged(object sender, EventArgs e)
        {
            if (gridControl != null)
            {
                // RowIndex is only tracked once it is non-negative, so selection changes while
                // rows are cleared or added during a build do not move it.
                if (gridControl.Rows.Count > 0 && gridControl.Columns.Count > 0 &&
                    RowIndex != -1 && gridControl.SelectedRows.Count > 0)
                {                    
                   RowIndex = gridControl.SelectedRows[0].Index;
                }
            }
        }

        private void gridControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var hit = gridControl.HitTest(e.X, e.Y);
                // Only clicks on data cells open editing; clicks on headers or empty space are
                // ignored.
                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    DataGridViewCell cell = gridControl.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                    RowIndex = cell.RowIndex;
                    EditRow();
                }
            }
        }

        private void gridControl_Leave(object sender, EventArgs e)
        {
            //remove cursor visualization when leaving grid
            gridControl.CurrentCell = null;
        }

        private void gridControl_Enter(object sender, EventArgs e)
        {
            // set focus on first cell
            if ((gridControl.Rows.Count > 0) && (gridControl.Columns.Count > 0))
                gridControl.CurrentCell = gridControl[0, 0];
        }
    }
}
