/*
 * Shows the audit history of the selected field in a read-only Xceed grid: who changed it, when,
 * the old and new value, and the Executed value. Module events drive it. UpdateSelected stores the
 * field and element and, while the parent is visible, calls BuildGrid. RecordSaved marks the
 * cached audit DataSet as stale. BuildGrid first saves the current column widths and header height
 * to user settings. It requeries cGetFieldAudit only when the record changed, then filters the
 * cached table to one field and occurrence and hands the view to BuildGridH, which rebuilds
 * columns and rows from scratch.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using Xceed.DockingWindows;
using Xceed.Grid;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Holds the audit DataSet together with the module type and record key it was loaded for, so
    /// repeated selections within one record only refilter the cached table.
    /// </summary>
    public class FieldAuditSubToolWindowOLD : UserControl
    {
        /// <summary>
        /// Column names in the audit DataSet returned by cGetFieldAudit; BuildGridH reads each view
        /// row by these names.
        /// </summary>
        private const string VIEW_COL_USER = "UserID";
        private const string VIEW_COL_DATE = "DateChanged";
        private const string VIEW_COL_OLD = "OldValue";
        private const string VIEW_COL_NEW = "NewValue";
        private const string VIEW_COL_OWNER = "Executed";

        /// <summary>
        /// Grid cell indices; they must follow the order in which SetUpColumnsH adds the columns,
        /// because AddRowH fills cells by position.
        /// </summary>
        private const int COL_USER = 0;
        private const int COL_DATE = 1;
        private const int COL_OLD = 2;
        private const int COL_NEW = 3;
        private const int COL_OWNER = 4;

        /// <summary>
        /// Width passed alongside each stored column-width setting when the grid columns are
        /// created.
        /// </summary>
        private const int defaultColWidth = 150;

        /// <summary>
        /// Raised while the code itself resizes rows, so gridControl_DataRow_HeightChanged returns
        /// early for HeightChanged events raised meanwhile instead of re-entering ChangeRowHeight.
        /// </summary>
        private bool changingRowHeight;
        
        /// <summary>
        /// Field and FieldElement stay null until the first UpdateSelected, so BuildGrid can load
        /// data but draws nothing before then.
        /// </summary>
        public FieldAuditSubToolWindowOLD(ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;
            Field = null;
            FieldElement = null;
            InitializeComponent();
            BuildDataRowContextMenu();
            Module.RecordSaved += Module_RecordSaved;
            Module.UpdateSelected += Module_UpdateSelected;
        }

        private ICoreController CoreController { get; set; }

        private IField Field { get; set; }
        /// <summary>
        /// The field whose columns the grid currently shows.
        /// </summary>
        private IField GridField { get; set; }
        private IFieldElement FieldElement { get; set; }
        private ContextMenuStrip PopUpMenu { get; set; }
        /// <summary>
        /// Starting true forces the first BuildGrid to run the audit query.
        /// </summary>
        private bool ModuleSaved { get; set; } = true;
        private long RecordKey { get; set; } = -1;
        public IModule Module { get; private set; }

        private void BuildDataRowContextMenu()
        {
        }

        /// <summary>
        /// Applies one height to the grid through cChangeGridRowHeight with the guard flag raised,
        /// so HeightChanged events raised during the call are ignored; the flag is lowered
        /// afterwards.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
            changingRowHeight = false;
        }

        /// <summary>
        /// Writes the five column widths and the header row height under keys built from GridField,
        /// not Field: UpdateSelected has already switched Field to the new selection, so the widths
        /// still on screen are saved against the field they were shown for. For field key 7 in
        /// module Question, column 0 goes to fieldAuditTool_ColWHU_7_Question.
        /// </summary>
        public void KeepSettings()
        {
            // Without columns, no grid has been laid out yet and GridField may still be null, so
            // nothing is saved.
            if (gridControl.Columns.Count == 0)
                return;

            Module.CoreController.CoreControlDetail.User.UserSettings["fieldAuditTool_ColWHU_" + GridField.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID] = gridControl.Columns[0].Width.ToString();

            Module.CoreController.CoreControlDetail.User.UserSettings["fieldAuditTool_ColWHD_" + GridField.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID] = gridControl.Columns[1].Width.ToString();

            Module.CoreController.CoreControlDetail.User.UserSettings["fieldAuditTool_ColWHO_" + GridField.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID] = gridControl.Columns[2].Width.ToString();

            Module.CoreController.CoreControlDetail.User.UserSettings["fieldAuditTool_ColWHN_" + GridField.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID] = gridControl.Columns[3].Width.ToString();

            Module.CoreController.CoreControlDetail.User.UserSettings["fieldAuditTool_ColWHOW_" + GridField.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID] = gridControl.Columns[4].Width.ToString();

            CoreController.CoreControlDetail.User.UserSettings["fieldAuditTool_RowHH_" + GridField.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID] = columnManagerRow1.Height.ToString();
        }

        private eModuleType ModuleType { get; set; }
        private DataSet DataSet { get; set; }

        private void Module_RecordSaved(IModule module)
        {
            // Flag that the module has changed in order to requery
            ModuleSaved = true;
        }

        /// <summary>
        /// Settings are saved before the grid is cleared and rebuilt, otherwise the widths the user
        /// set would be lost. The query runs only when RecordHasChanged returns true, and the
        /// previous DataSet is disposed before being replaced.
        /// </summary>
        public void BuildGrid()
        {
            KeepSettings();

            if (RecordHasChanged())
            {
                // Flag that the module has not changed 
                ModuleSaved = false;
                ModuleType = Module.ModuleElement.ModuleType;
                RecordKey = Module.ModuleDataAccess.RecordKey;

                if (DataSet != null)
                    DataSet.Dispose();

                DataSet = cGetFieldAudit.Execute(CoreController, ModuleType, RecordKey);
            }

            // Until a field and element have been selected, nothing is redrawn and the grid keeps
            // whatever it showed before.
            if ((Field != null) && (FieldElement != null) && (DataSet != null))
            {
                var fieldID = Field.FieldDetail.FieldID;
                var occurrence = FieldElement.OccurrenceNumber;

                var view = new DataView();
                view.AllowDelete = false;
                view.AllowEdit = false;
                view.AllowNew = false;
                view.Table = DataSet.Tables[0];
                // For field ID 12 and occurrence 2 the filter reads FieldID=12 AND Occurrence=2,
                // and the sort puts the newest change first.
                view.RowFilter = "FieldID=" + fieldID + " AND Occurrence=" + occurrence;
                view.Sort = "DateChanged DESC";

                BuildGridH(view);
            }
        }

        /// <summary>
        /// True after a save was signalled, including the initial true value, or when the module
        /// type or record key differs from the ones the DataSet was loaded for; otherwise the
        /// cached data is reused.
        /// </summary>
        private bool RecordHasChanged()
        {
            if (ModuleSaved)
                return true;

            return Module.ModuleElement.ModuleType != ModuleType || !(Module.ModuleDataAccess.RecordKey == RecordKey);
        }

        /// <summary>
        /// Sizes below 8 are raised to 8, so a profile value of 5 gives 8; the grid turns bold when
        /// the profile's BoldGrid element parses as true.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
                font = 8;

            var style = FontStyle.Regular;

            if (LORLANIX.Common.cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
                style = FontStyle.Bold;
            gridControl.Font = new Font(gridControl.Font.FontFamily, font, style);
        }

        /// <summary>
        /// Rows and columns are cleared first, so a null view or an idle record leaves an empty
        /// grid. The guard flag covers the whole rebuild, so column and row setup do not trigger
        /// the height handler; the stored header height, with 20 as the second argument, is then
        /// applied to the rows.
        /// </summary>
        private void BuildGridH(DataView view)
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();

            if ((view == null) || (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle))
                return;

            SetFontSize(LORLANIX.Common.cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            changingRowHeight = true;

            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist;
            columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;

            SetUpColumnsH();
            // GridField is set only after the columns exist, so later KeepSettings calls save
            // widths under this field.
            GridField = Field;

            foreach (DataRowView dr in view)
            {
                // The date is passed through cCommonMethods.FormatDateTime before display; every
                // other value is shown as its string form.
                AddRowH(dr[VIEW_COL_USER].ToString(), cCommonMethods.FormatDateTime(dr[VIEW_COL_DATE].ToString()), dr[VIEW_COL_OLD].ToString(), dr[VIEW_COL_NEW].ToString(), dr[VIEW_COL_OWNER].ToString());
            }

            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["fieldAuditTool_RowHH_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], 20));

            gridControl.EndInit();
            changingRowHeight = false;
        }

        /// <summary>
        /// Adds the five columns in COL_* order, each width read from this field's and module's
        /// user setting with defaultColWidth as the second argument. The date, old and new columns
        /// use grid names that differ from the view's column names, which does not matter because
        /// AddRowH fills cells by index. The Executed column uses its own name as its title.
        /// </summary>
        private void SetUpColumnsH()
        {
            AddColumnH(VIEW_COL_USER, CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Coder], 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["fieldAuditTool_ColWHU_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], defaultColWidth));
            AddColumnH("DateChng", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Date], 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["fieldAuditTool_ColWHD_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], defaultColWidth));
            AddColumnH("OldV", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.OldValue], 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["fieldAuditTool_ColWHO_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], defaultColWidth));
            AddColumnH("NewV", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NewValue], 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["fieldAuditTool_ColWHN_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], defaultColWidth));
            AddColumnH(VIEW_COL_OWNER, VIEW_COL_OWNER, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["fieldAuditTool_ColWHOW_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], defaultColWidth));
        }

        /// <summary>
        /// A maxWidth of 0 leaves the column uncapped. Widths from 1 to 19 are raised to the
        /// 20-pixel minimum, so 15 becomes 20, while zero or negative widths pass through
        /// unchanged.
        /// </summary>
        private void AddColumnH(string columnName, string title, int maxWidth, int colWidth)
        {
            var col = new Column(columnName);
            col.Title = title;
            col.Tag = true;
            col.Visible = true;
            col.ReadOnly = true;
            col.MinWidth = 20;
            if (maxWidth > 0) col.MaxWidth = maxWidth;
            if ((colWidth < col.MinWidth) && (colWidth > 0)) colWidth = col.MinWidth;
            col.Width = colWidth;
            col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            col.CanBeGrouped = false;
            col.CanBeSorted = false;

            gridControl.Columns.Add(col);
        }

        /// <summary>
        /// Each cell gets the right-click handler and each row the height handler, so resizing one
        /// row resizes them all; Dispose detaches both.
        /// </summary>
        private void AddRowH(string coderNumber, string dateChanged, string oldValue, string newValue, string moduleOwner)
        {
            var row = gridControl.DataRows.AddNew();

            foreach (DataCell cell in row.Cells)
            {
                cell.MouseDown += cell_MouseDown;
            }

            row.Cells[COL_USER].Value = coderNumber;
            row.Cells[COL_DATE].Value = dateChanged;
            row.Cells[COL_OLD].Value = oldValue;
            row.Cells[COL_NEW].Value = newValue;
            row.Cells[COL_OWNER].Value = moduleOwner;
            row.HeightChanged += gridControl_DataRow_HeightChanged;
            row.EndEdit();
        }

        /// <summary>
        /// A cancelled selection leaves field, element and grid untouched. With a hidden parent the
        /// new selection is only stored, and the grid catches up at the next BuildGrid call.
        /// </summary>
        private void Module_UpdateSelected(IField field, IFieldElement fieldElement, bool next, bool cancel)
        {
            if (cancel)
                return;

            Field = field;
            FieldElement = fieldElement;

            if (Parent.Visible)
                BuildGrid();
        }

        /// <summary>
        /// Only a right click opens the menu, and only when one exists. The click point is
        /// converted from cell to grid coordinates, which match this control's because the grid
        /// fills it from 0,0.
        /// </summary>
        private void cell_MouseDown(object sender, MouseEventArgs e)
        {
            if (PopUpMenu == null)
                return;

            if (e.Button == MouseButtons.Right)
            {
                var cell = sender as Cell;
                var point = cell.ClientPointToGrid(new Point(e.X, e.Y));
                PopUpMenu.Show(this, point);
            }
        }

        /// <summary>
        /// When the header or a data row is resized, that height is copied to the rows through
        /// ChangeRowHeight. Events arriving while the flag is raised, or from a sender that is not
        /// a Row, are ignored.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, System.EventArgs e)
        {
            if (changingRowHeight)
                return;

            Row row = null;

            if (sender is Row)
                row = (Row)sender;

            if (row == null)
                return;

            ChangeRowHeight(row.Height);
           
        }

        /// <summary>
        /// Detaches the handlers this control added to the module, the header row, every row and
        /// every cell, because event sources keep references to their subscribers. It then clears
        /// and disposes the grid and drops its own references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            if (disposing)
            {
                if (Module != null)
                    Module.UpdateSelected -= Module_UpdateSelected;

                if (gridControl != null)
                {
                    if (columnManagerRow1 != null)
                        columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;

                    foreach (Xceed.Grid.DataRow row in gridControl.DataRows)
                    {
                        foreach (DataCell cell in row.Cells)
                            cell.MouseDown -= cell_MouseDown;

                        row.HeightChanged -= gridControl_DataRow_HeightChanged;
                    }

                    gridControl.Clear();
                    gridControl.Dispose();
                }

                CoreController = null;
                Module = null;
                Field = null;

                if (PopUpMenu != null)
                {
                    PopUpMenu.Dispose();
                    PopUpMenu = null;
                }
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Group-by header row, kept hidden; columns are also marked as not groupable.
        /// </summary>
        private GroupByRow groupByRow2;
        private Xceed.Grid.DataRow dataRow1;
        /// <summary>
        /// Header row whose height is saved under the RowHH key and copied to the data rows.
        /// </summary>
        private ColumnManagerRow columnManagerRow1;
        private GridControl gridControl;

        private void InitializeComponent()
        {
            groupByRow2 = new GroupByRow();
            dataRow1 = new Xceed.Grid.DataRow();
            columnManagerRow1 = new ColumnManagerRow();
            gridControl = new GridControl();
            ((System.ComponentModel.ISupportInitialize)dataRow1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)columnManagerRow1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            SuspendLayout();
            groupByRow2.CellBackColor = SystemColors.Control;
            groupByRow2.Visible = false;
            gridControl.AllowCellNavigation = true;
            gridControl.BorderStyle = BorderStyle.FixedSingle;
            gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.RowIsBeingEdited;
            gridControl.DataRowTemplate = dataRow1;
            gridControl.Dock = DockStyle.Fill;
            gridControl.FixedColumnSplitter.AllowRepositioning = false;
            gridControl.FixedHeaderRows.Add(groupByRow2);
            gridControl.FixedHeaderRows.Add(columnManagerRow1);
            gridControl.HideSelection = true;
            gridControl.Location = new Point(0, 0);
            gridControl.Name = "gridControl";
            gridControl.SelectionMode = SelectionMode.None;
            gridControl.ShowFocusRectangle = false;
            gridControl.Size = new Size(261, 289);
            gridControl.TabIndex = 6;
            gridControl.UIStyle = Xceed.UI.UIStyle.System;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl);
            Name = "FieldAuditSubToolWindow";
            Size = new Size(261, 289);
            ((System.ComponentModel.ISupportInitialize)dataRow1).EndInit();
            ((System.ComponentModel.ISupportInitialize)columnManagerRow1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ResumeLayout(false);
        }
    }
}
