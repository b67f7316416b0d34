/*
 * Shows the interchange history of the record loaded in a module, as a read-only grid, and
 * rebuilds it when the module reports that a record was filled, added, saved or deleted while the
 * parent is visible. BuildGrid first writes the current column widths and header row height into
 * the user's settings. It then fetches the history DataSet and passes it to BuildGridH, which
 * clears the grid, recreates the five columns at their stored widths and adds one row per result
 * row. ChangeRowHeight, BuildGridH and the height-changed handler share the changingRowHeight
 * flag, so heights set by code are not handled as user resizes. Dispose detaches the handlers from
 * the module, the header row, the data rows and the cells.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using Xceed.Grid;
using Xceed.UI;
using DataRow = Xceed.Grid.DataRow;
using HorizontalAlignment = Xceed.Grid.HorizontalAlignment;

namespace LORLANIX.WinRecs
{
    public class InterchangeHistorySubToolWindow : UserControl
    {
        /// <summary>
        /// Set while heights are changed by code or while the grid is rebuilt.
        /// gridControl_DataRow_HeightChanged returns at once while it is set, so a height applied
        /// by code does not start another ChangeRowHeight.
        /// </summary>
        private bool changingRowHeight;
        private IContainer components;
        private DataRow dataRow1;
        private GridControl gridControl;
        private GroupByRow groupByRow2;
        private ColumnManagerRow columnManagerRow1;

        /// <summary>
        /// Column positions, in the order SetUpColumnsH adds the columns. KeepSettings and AddRowH
        /// index columns and cells by these values, so a change to the add order needs matching
        /// changes here.
        /// </summary>
        private const int COL_TYPE = 0;
        private const int COL_DATE = 1;
        private const int COL_TIME = 2;
        private const int COL_USER = 3;
        private const int COL_STATE = 4;

        /// <summary>
        /// The four module events are subscribed after InitializeComponent, so the grid exists
        /// before any handler can call BuildGrid. Dispose unsubscribes the same four handlers.
        /// </summary>
        public InterchangeHistorySubToolWindow(ICoreController coreController, IModule module)
        {
            this.CoreController = coreController;
            this.Module = module;
            this.InitializeComponent();
            this.BuildDataRowContextMenu();
            this.Module.RecordFilled += new RecordFilledEventHandler(this.Module_RecordFilled);
            this.Module.RecordAdded += new RecordAddedEventHandler(this.Module_RecordAdded);
            this.Module.RecordSaved += new RecordSavedEventHandler(this.Module_RecordSaved);
            this.Module.RecordDeleted += new RecordDeletedEventHandler(this.Module_RecordDeleted);
        }

        /// <summary>
        /// Empty, so PopUpMenu stays null and cell_MouseDown returns without showing a menu.
        /// </summary>
        private void BuildDataRowContextMenu()
        {
        }

        private ICoreController CoreController { get; set; }

        private ContextMenuStrip PopUpMenu { get; set; }

        public IModule Module { get; private set; }

        /// <summary>
        /// The flag is raised around the call so that any HeightChanged events raised while heights
        /// are applied are ignored by gridControl_DataRow_HeightChanged instead of calling back
        /// into this method.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            this.changingRowHeight = true;
            cChangeGridRowHeight.Execute(this.gridControl, this.columnManagerRow1, height);
            this.changingRowHeight = false;
        }

        /// <summary>
        /// Stores each column width and the column-manager row height as strings in the user's
        /// settings. Each key is a per-column prefix plus the module ID; for module ID 7 the date
        /// width goes under "interchangeHistoryTool_ColWHD_7". BuildGridH and SetUpColumnsH read
        /// the same keys back. The method returns early when there are no columns, as after an idle
        /// record or a null DataSet, because indexing Columns would then fail.
        /// </summary>
        public void KeepSettings()
        {
            if (gridControl.Columns.Count == 0) return;
            Module.CoreController.CoreControlDetail.User.UserSettings["interchangeHistoryTool_ColWHTy_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[COL_TYPE].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["interchangeHistoryTool_ColWHD_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[COL_DATE].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["interchangeHistoryTool_ColWHT_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[COL_TIME].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["interchangeHistoryTool_ColWHU_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[COL_USER].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["interchangeHistoryTool_ColWHS_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[COL_STATE].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["interchangeHistoryTool_RowHH_" + Module.ModuleElement.ModuleID.ToString()] = this.columnManagerRow1.Height.ToString();
        }

        /// <summary>
        /// The layout is saved before rebuilding because BuildGridH clears the columns and
        /// recreates them from the stored widths. Without this step, a resize the user made since
        /// the last build would be lost.
        /// </summary>
        public void BuildGrid()
        {
            // keep the user adjusted settings
            KeepSettings();

            // cGetInterchangeHistory returns null for a record key of zero or less, and BuildGridH
            // then leaves the grid empty.
            DataSet dataSet = cGetInterchangeHistory.Execute(CoreController, Module.ModuleDataAccess.RecordKey);
            using (dataSet) { this.BuildGridH(dataSet); }
        }
        /// <summary>
        /// Sizes below 8 are raised to 8: a profile value parsed as 0 becomes 8, and 11 stays 11.
        /// Bold is used only when the profile's BoldGrid element parses as true, and the grid's
        /// current font family is kept.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8) font = 8;
            FontStyle fontStyle = FontStyle.Regular;
            if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
            {
                fontStyle = FontStyle.Bold;
            }
            this.gridControl.Font = new Font(this.gridControl.Font.FontFamily, font, fontStyle);
        }

        /// <summary>
        /// Rows and columns are cleared before the early return, so an idle record or a null
        /// DataSet leaves a grid with no columns. KeepSettings detects this by the zero column
        /// count.
        /// </summary>
        private void BuildGridH(DataSet dataSet)
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || dataSet == null)
            {
                return;
            }

            // Format Fonts
            this.SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            // Set Up Overall attributes
            this.changingRowHeight = true; // turn off row height events

            gridControl.RowSelectorPane.Visible = true;
            this.columnManagerRow1.AllowSort = false;
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;

            // add a handler to deal with row height changed
            this.columnManagerRow1.HeightChanged += new EventHandler(this.gridControl_DataRow_HeightChanged);

            // Columns must exist before AddRowH runs, because it writes cells by the COL_
            // positions.
            SetUpColumnsH();

            try
            {
                // build each row
                foreach (System.Data.DataRow dataRow in dataSet.Tables[0].Rows)
                {

                    // The first five columns of the first table are read by position, so the
                    // query's select order must match the COL_ constants. An empty table gives a
                    // grid with headers and no rows.
                    AddRowH(
                        dataRow[0].ToString(),                    // type
                        dataRow[1].ToString(),                    // changed Date
                        dataRow[2].ToString(),                    // changed Time
                        dataRow[3].ToString(),                    // changed user
                        dataRow[4].ToString());                   // state
                }
            }
            finally { dataSet.Dispose(); }

            // Restores the saved header height, with 20 passed as the default size. The flag is
            // still set here, so the resulting height events are ignored.
            this.ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["interchangeHistoryTool_RowHH_" + Module.ModuleElement.ModuleID.ToString()], 20));

            gridControl.EndInit();
            this.changingRowHeight = false; // turn changing row height events
        }

        private void SetUpColumnsH()
        {
            // Each column's stored width is read with 150 passed as the default. A maxWidth of 0
            // leaves the column with no maximum.
            AddColumnH("Type",
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Type],
                0,
                cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["interchangeHistoryTool_ColWHTy_" + Module.ModuleElement.ModuleID.ToString()], 150));

            AddColumnH("DateChng",
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Date],
                0,
                cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["interchangeHistoryTool_ColWHD_" + Module.ModuleElement.ModuleID.ToString()], 150));

            AddColumnH("TimeChng",
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Time],
                0,
                cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["interchangeHistoryTool_ColWHT_" + Module.ModuleElement.ModuleID.ToString()], 150));

            AddColumnH("UserID",
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Coder],
                0,
                cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["interchangeHistoryTool_ColWHU_" + Module.ModuleElement.ModuleID.ToString()], 150));

            AddColumnH("State",
                CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Status],
                0,
                cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["interchangeHistoryTool_ColWHS_" + Module.ModuleElement.ModuleID.ToString()], 150));
        }
        /// <summary>
        /// Builds a read-only column that can be neither sorted nor grouped. A positive maxWidth
        /// sets MaxWidth. A positive width below the 20 minimum is raised to 20, so 12 becomes 20,
        /// while a width of zero or less is assigned unchanged.
        /// </summary>
        private void AddColumnH(string columnName,
                                string title,
                                int maxWidth,
                                int colWidth)
        {
            Column column = new Column(columnName)
            {
                Title = title,
                Tag = true,
                Visible = true,
                ReadOnly = true,
            };

            column.MinWidth = 20;
            if (maxWidth > 0) column.MaxWidth = maxWidth;
            if (colWidth < column.MinWidth && colWidth > 0) colWidth = column.MinWidth;
            column.Width = colWidth;
            column.HorizontalAlignment = HorizontalAlignment.Left;
            column.VerticalAlignment = VerticalAlignment.Center;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;
            this.gridControl.Columns.Add(column);
        }

        /// <summary>
        /// Adds a row and hooks each cell's MouseDown for the context menu and the row's
        /// HeightChanged for height syncing. It fills the five cells by COL_ position, and EndEdit
        /// commits the values written after AddNew.
        /// </summary>
        private void AddRowH(string proccessType,
                             string dateChanged,
                             string timeChanged,
                             string coder,
                             string state)
        {
            DataRow dataRow = this.gridControl.DataRows.AddNew();

            // register menu display
            foreach (DataCell cell in ((CellRow)dataRow).Cells)
            {
                cell.MouseDown += new MouseEventHandler(this.cell_MouseDown);
            }

            ((CellRow)dataRow).Cells[COL_TYPE].Value = proccessType;
            ((CellRow)dataRow).Cells[COL_DATE].Value = dateChanged;
            ((CellRow)dataRow).Cells[COL_TIME].Value = timeChanged;
            ((CellRow)dataRow).Cells[COL_USER].Value = coder;
            ((CellRow)dataRow).Cells[COL_STATE].Value = state;

            // register the height changed handler
            dataRow.HeightChanged += new EventHandler(this.gridControl_DataRow_HeightChanged);

            dataRow.EndEdit();
        }

        #region EventHanders To Module

        /// <summary>
        /// Each of the four module handlers rebuilds only when the parent control is visible, so a
        /// hidden tool window skips the rebuild for that event.
        /// </summary>
        private void Module_RecordFilled(IModule module)
        {
            if (base.Parent.Visible)
            {
                this.BuildGrid();
            }
        }
        private void Module_RecordAdded(IModule module)
        {
            if (base.Parent.Visible)
            {
                this.BuildGrid();
            }
        }

        private void Module_RecordSaved(IModule module)
        {
            if (base.Parent.Visible)
            {
                this.BuildGrid();
            }
        }

        private void Module_RecordDeleted(IModule module)
        {
            if (base.Parent.Visible)
            {
                this.BuildGrid();
            }
        }
        #endregion

        /// <summary>
        /// Shows the menu only on a right click and only when PopUpMenu is set. The cell-local
        /// point is converted to grid coordinates. Because gridControl fills this control from
        /// (0,0), those coordinates also place the menu correctly relative to this control.
        /// </summary>
        private void cell_MouseDown(object sender, MouseEventArgs e)
        {
            if (PopUpMenu == null) return;
            if (e.Button == MouseButtons.Right)
            {
                this.PopUpMenu.Show(this, (sender as Cell).ClientPointToGrid(new Point(e.X, e.Y)));
            }
        }

        /// <summary>
        /// Ignores events raised while changingRowHeight is set and events from senders that are
        /// not a Row. Otherwise it passes the resized row's height to ChangeRowHeight, which
        /// applies it through the grid and the header row.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            if (this.changingRowHeight)
                return;

            Row row = null;

            if (sender is Row)
            {
                row = (Row)sender;
            }

            if (row == null)
            {
                return;
            }

            this.ChangeRowHeight(row.Height);
        }

        /// <summary>
        /// Module events are detached first, so a record event arriving after disposal does not
        /// call BuildGrid on a disposed grid. The method then detaches the grid's cell and row
        /// handlers, clears and disposes the grid, and drops the controller, module and menu
        /// references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                if (this.Module != null)
                {
                    this.Module.RecordFilled -= new RecordFilledEventHandler(this.Module_RecordFilled);
                    this.Module.RecordAdded -= new RecordAddedEventHandler(this.Module_RecordAdded);
                    this.Module.RecordSaved -= new RecordSavedEventHandler(this.Module_RecordSaved);
                    this.Module.RecordDeleted -= new RecordDeletedEventHandler(this.Module_RecordDeleted);
                }

                if (this.gridControl != null)
                {
                    if (this.columnManagerRow1 != null)
                    {
                        this.columnManagerRow1.HeightChanged -= new EventHandler(this.gridControl_DataRow_HeightChanged);
                    }

                    foreach (DataRow dataRow in this.gridControl.DataRows)
                    {
                        foreach (DataCell cell in ((CellRow)dataRow).Cells)
                        {
                            cell.MouseDown -= new MouseEventHandler(this.cell_MouseDown);
                        }

                        dataRow.HeightChanged -= new EventHandler(this.gridControl_DataRow_HeightChanged);
                    }

                    this.gridControl.Clear();
                    this.gridControl.Dispose();
                }

                this.CoreController = null;
                this.Module = null;

                if (this.PopUpMenu != null)
                {
                    this.PopUpMenu.Dispose();
                    this.PopUpMenu = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the grid to fill the control with selection turned off. A hidden group-by row
        /// and the column-manager row are its fixed header rows, and dataRow1 is the template for
        /// new data rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataRow1 = new DataRow();
            this.gridControl = new GridControl();
            this.groupByRow2 = new GroupByRow();
            this.columnManagerRow1 = new ColumnManagerRow();
            ((ISupportInitialize)(this.dataRow1)).BeginInit();
            ((ISupportInitialize)(this.gridControl)).BeginInit();
            ((ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            base.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.AllowCellNavigation = true;
            this.gridControl.BorderStyle = BorderStyle.FixedSingle;
            this.gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.RowIsCurrent;
            this.gridControl.DataRowTemplate = this.dataRow1;
            this.gridControl.Dock = DockStyle.Fill;
            this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
            this.gridControl.FixedHeaderRows.Add(this.groupByRow2);
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControl.HideSelection = true;
            this.gridControl.Location = new Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.SelectionMode = SelectionMode.None;
            this.gridControl.ShowFocusRectangle = false;
            this.gridControl.Size = new Size(261, 289);
            this.gridControl.TabIndex = 7;
            this.gridControl.UIStyle = UIStyle.System;
            // 
            // groupByRow2
            // 
            this.groupByRow2.CellBackColor = SystemColors.Control;
            this.groupByRow2.Visible = false;
            // 
            // RecordHistorySubToolWindow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.gridControl);
            base.Name = "RecordHistorySubToolWindow";
            base.Size = new Size(261, 289);
            ((ISupportInitialize)(this.dataRow1)).EndInit();
            ((ISupportInitialize)(this.gridControl)).EndInit();
            ((ISupportInitialize)(this.columnManagerRow1)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
