/*
 * A WinForms user control that shows the fields of the module's current record from two fixed
 * field groups in an Xceed grid. In the horizontal layout each field is a column of one data row,
 * and in the vertical layout each field is a row with a header cell and a value cell. The
 * constructor subscribes to five module record events, and each one calls BuildGrid when the
 * control's grandparent is visible. BuildGrid first saves the current column widths and header row
 * height into the user's settings, keyed by module ID, and then clears and rebuilds the grid. The
 * changingRowHeight flag is shared by the build methods and the height handler so that height
 * changes made by code are not handled again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using Xceed.Grid;

namespace LORLANIX.WinRecs
{
    public class GrouperCACS_SDS : UserControl
    {
        #region Declarations

        /// <summary>
        /// Column indexes for the vertical layout, matching the order in which SetUpColumnsV adds
        /// its Header and Value columns.
        /// </summary>
        private const int COL_HEADER = 0;
        private const int COL_VALUE = 1;
        private const int COL_DESCRIPTION = 2;

        /// <summary>
        /// Field group IDs passed to Module.Fields.GetFieldGroup; the prior CACS group is always
        /// laid out before the prior SDS group in both layouts.
        /// </summary>
        private const long fieldGroupPriorCACS = 28051L;
        private const long fieldGroupPriorSDS = 28101L;

        /// <summary>
        /// Ticks every 100 ms while running, and milliseconds counts the elapsed time so that the
        /// click state can be reset after the system double-click time.
        /// </summary>
        private System.Windows.Forms.Timer doubleClickTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// True while the grid is being rebuilt or resized by code, so that
        /// gridControl_DataRow_HeightChanged ignores the HeightChanged events this causes.
        /// </summary>
        private bool changingRowHeight = false;
        /// <summary>
        /// Set once in the constructor from the grid's designer bounds (0,0 with size 261x289) and
        /// not updated afterwards; cell_MouseDown ignores clicks whose location falls outside it.
        /// </summary>
        private System.Drawing.Rectangle doubleClickRectangle = new System.Drawing.Rectangle();
        private bool isFirstClick = true;
        private bool isDoubleClick = false;
        private int milliseconds = 0;

        private System.ComponentModel.IContainer components;
        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.GroupByRow groupByRow2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;

        #endregion Declarations

        #region Constructors

        /// <summary>
        ///
        /// </summary>
        /// <param name="orientation"></param>
        /// <param name="coreController"></param>
        /// <param name="module"></param>
        public GrouperCACS_SDS(eGrouperOrientation orientation, ICoreController coreController, IModule module)
        {
            // Module must be assigned before the event subscriptions below, because they
            // dereference it.
            Orientation = orientation;
            CoreController = coreController;
            Module = module;

            InitializeComponent();

            // If this leaves PopUpMenu null, cell_MouseDown returns at once and right-click shows
            // nothing.
            BuildDataRowContextMenu();

            // hook up events
            Module.RecordFilled += Module_RecordFilled;
            Module.RecordAdded += Module_RecordAdded;
            Module.RecordSaved += Module_RecordSaved;
            Module.RecordDeleted += Module_RecordDeleted;
            Module.RecordGrouper += Module_RecordGrouper;

            doubleClickRectangle.Location = gridControl.Location;
            doubleClickRectangle.Size = gridControl.Size;

            // The interval must stay equal to the 100 that doubleClickTimer_Tick adds on each
            // tick, or the elapsed time it counts will be wrong.
            doubleClickTimer.Interval = 100;
            doubleClickTimer.Tick += doubleClickTimer_Tick;
        }

        #endregion Constructors

        #region Properties

        private ICoreController CoreController { get; set; }

        private IUser user { get; set; }

        private ContextMenuStrip PopUpMenu { get; set; }

        public eGrouperOrientation Orientation { get; set; }

        public IModule Module { get; private set; }
        #endregion Properties

        #region Methods

        private void BuildDataRowContextMenu()
        {
            var m_menu = new cGrouperCACS_SDS_PopUpMenu(this);
            PopUpMenu = m_menu.GetPopUpMenu();
        }

        /// <summary>
        /// The flag stays raised only while the helper applies the height, and it is left false
        /// afterwards, even when a build had raised it earlier.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
            changingRowHeight = false;
        }

        /// <summary>
        /// Persists the current layout's sizes as strings in the user's settings. When the grid has
        /// no columns, as happens before the first build or after a build for an idle record,
        /// nothing is written, so earlier values survive. The branch is chosen by Orientation as it
        /// is now, so after Orientation changes, the columns still present are saved under the new
        /// layout's keys.
        /// </summary>
        public void KeepSettings()
        {
            if (gridControl.Columns.Count == 0)
            {
                return;
            }
            if (Orientation == eGrouperOrientation.Horizontal)
            {
                foreach (Column col in gridControl.Columns)
                {
                    if (col.Tag is IField)
                    {
                        string colName = ((IField)col.Tag).FieldDetail.FieldKey;

                        if (colName.Length > 0)
                        {
                            // Example: field key "X" in module 7 is stored under
                            // "grouperCACS_SDS_ColWH_X_7"; fields with an empty key are not saved.
                            Module.CoreController.CoreControlDetail.User.UserSettings["grouperCACS_SDS_ColWH_" + colName + "_" + Module.ModuleElement.ModuleID.ToString()] = col.Width.ToString();
                        }
                    }
                }
                // The header row height is stored once per module, under a separate key for each
                // orientation.
                CoreController.CoreControlDetail.User.UserSettings["grouperCACS_SDS_RowHH_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();
            }
            else
            {
                // The vertical branch relies on columns 0 and 1 existing; a vertical build always
                // adds both or none.
                Module.CoreController.CoreControlDetail.User.UserSettings[("grouperCACS_SDS_ColWVH_" + Module.ModuleElement.ModuleID.ToString())] = gridControl.Columns[COL_HEADER].Width.ToString();
                Module.CoreController.CoreControlDetail.User.UserSettings[("grouperCACS_SDS_ColWVV_" + Module.ModuleElement.ModuleID.ToString())] = gridControl.Columns[COL_VALUE].Width.ToString();
                CoreController.CoreControlDetail.User.UserSettings["grouperCACS_SDS_RowHV_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();
            }
        }

        /// <summary>
        /// Saving before rebuilding keeps the widths the user dragged, because the builds below
        /// read the same keys back when they recreate the columns.
        /// </summary>
        public void BuildGrid()
        {
            KeepSettings();
            if (Orientation == eGrouperOrientation.Horizontal)
            {
                BuildGridH();
            }
            else
            {
                BuildGridV();
            }
        }

        /// <summary>
        /// Sizes below 8 are raised to 8, so a profile value of 0 or 6 gives an 8-point font; the
        /// profile's BoldGrid element chooses bold or regular.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
            {
                font = 8;
            }
            FontStyle bold = FontStyle.Regular;
            if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
            {
                bold = FontStyle.Bold;
            }
            gridControl.Font = new System.Drawing.Font(gridControl.Font.FontFamily, font, bold);
        }

        /// <summary>
        /// Columns and rows are cleared before the idle check, so an idle record leaves an empty
        /// grid with no columns, which KeepSettings then skips.
        /// </summary>
        private void BuildGridH()
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            // Raised so that the header row and row height changes made during the build are not
            // fed back through the height handler.
            changingRowHeight = true;
            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;

            // The handler is removed before it is added, so every horizontal or vertical build
            // leaves one subscription, which Dispose removes.
            columnManagerRow1.HeightChanged -= new System.EventHandler(gridControl_DataRow_HeightChanged);
            columnManagerRow1.HeightChanged += new System.EventHandler(gridControl_DataRow_HeightChanged);
            // AddColumnH drops fields without full access, so the column count can be smaller than
            // the group size.
            foreach (IField fld in Module.Fields.GetFieldGroup(fieldGroupPriorCACS))
            {
                AddColumnH(fld);
            }

            foreach (IField fld in Module.Fields.GetFieldGroup(fieldGroupPriorSDS))
            {
                AddColumnH(fld);
            }

            AddRowH();
            // The saved header height is read back, with 20 passed as the default, and applied
            // through ChangeRowHeight.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperCACS_SDS_RowHH_" + Module.ModuleElement.ModuleID.ToString()], 20));

            gridControl.EndInit();
            changingRowHeight = false;
        }

        /// <summary>
        /// Each column is named by the field key and tagged with the field, and KeepSettings and
        /// AddRowH find the field through that tag. A saved width between 1 and 19 is raised to the
        /// minimum of 20, for example 10 becomes 20, while 0 or a negative width is kept as it is.
        /// </summary>
        private void AddColumnH(IField field)
        {
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full)
            {
                return;
            }

            var column = new Column(field.FieldDetail.FieldKey);
            column.Title = field.FieldDetail.UserHeader;
            column.Tag = field;
            column.MinWidth = 20;
            int width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperCACS_SDS_ColWH_" + field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], 100);

            if ((width < column.MinWidth) && (width > 0))
            {
                width = column.MinWidth;
            }

            column.Width = width;
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            column.ReadOnly = true;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;
            column.Visible = true;

            gridControl.Columns.Add(column);
        }

        /// <summary>
        /// Adds the single data row of the horizontal layout. Each cell of a field column shows the
        /// System value of the field's element at index 1 and keeps that element in its Tag. Cells
        /// whose column has no field tag, or whose element is null, stay empty but still get the
        /// mouse handler.
        /// </summary>
        private void AddRowH()
        {
            DataRow row = gridControl.DataRows.AddNew();

            foreach (DataCell cell in row.Cells)
            {
                if (cell.ParentColumn.Tag is IField)
                {
                    IFieldElement fieldElement = ((IField)cell.ParentColumn.Tag).FieldElements[1];
                    if (fieldElement is not null)
                    {
                        cell.Value = fieldElement[eFieldValueKey.System];
                        cell.Tag = fieldElement;
                    }
                }
                cell.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cell_MouseDown);
            }

            // Each data row also reports its height changes, and the handler passes the new height
            // on through ChangeRowHeight.
            row.HeightChanged += new System.EventHandler(this.gridControl_DataRow_HeightChanged);
            row.EndEdit();
        }

        /// <summary>
        /// Mirrors BuildGridH, but builds two fixed columns and one row per field, and reads the
        /// row height from the vertical key.
        /// </summary>
        private void BuildGridV()
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            changingRowHeight = true;
            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;

            columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;
            columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;
            // The columns must exist before FillV adds rows, because AddRowV addresses cells by
            // the COL_HEADER and COL_VALUE indexes.
            SetUpColumnsV();
            FillV();
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperCACS_SDS_RowHV_" + Module.ModuleElement.ModuleID.ToString()], 20));

            gridControl.EndInit();
            changingRowHeight = false;
        }

        /// <summary>
        /// Both columns default to 150 when no width is saved, and their titles come from the
        /// string resources.
        /// </summary>
        private void SetUpColumnsV()
        {
            gridControl.Columns.Clear();
            AddColumnV("Header", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Header], cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperCACS_SDS_ColWVH_" + Module.ModuleElement.ModuleID.ToString()], 150));
            AddColumnV("Value", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Value], cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperCACS_SDS_ColWVV_" + Module.ModuleElement.ModuleID.ToString()], 150));
        }

        /// <summary>
        /// Applies the same 20-pixel minimum rule as AddColumnH, so a saved width of 5 becomes 20
        /// while 0 is kept.
        /// </summary>
        private void AddColumnV(string columnName, string title, int colWidth)
        {
            Column clmn = new Column(columnName);
            clmn.Title = title;
            clmn.Visible = true;
            clmn.ReadOnly = true;
            clmn.MinWidth = 20;

            if ((colWidth < clmn.MinWidth) && (colWidth > 0))
            {
                colWidth = clmn.MinWidth;
            }

            clmn.Width = colWidth;
            clmn.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            clmn.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            clmn.CanBeGrouped = false;
            clmn.CanBeSorted = false;

            gridControl.Columns.Add(clmn);
        }

        /// <summary>
        /// FillV clears the rows and checks for an idle record again, so it also works when it is
        /// called without BuildGridV.
        /// </summary>
        private void FillV()
        {
            gridControl.DataRows.Clear();
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            {
                return;
            }

            foreach (IField fld in Module.Fields.GetFieldGroup(fieldGroupPriorCACS))
            {
                AddRowV(fld);
            }

            foreach (IField fld in Module.Fields.GetFieldGroup(fieldGroupPriorSDS))
            {
                AddRowV(fld);
            }
        }

        /// <summary>
        /// Adds one header and value row for a field. The field is skipped when it lacks full
        /// access or when it has no element at index 1.
        /// </summary>
        private void AddRowV(IField field)
        {
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full)
            {
                return;
            }

            var fieldElement = field.FieldElements[1];
            if (field is null || fieldElement is null)
            {
                return;
            }

            // The row's Tag keeps the field element, while its cells keep no Tag, unlike the
            // horizontal layout.
            DataRow row = gridControl.DataRows.AddNew();
            row.Tag = fieldElement;
            foreach (DataCell cell in row.Cells)
            {
                cell.MouseDown += new System.Windows.Forms.MouseEventHandler(cell_MouseDown);
            }

            // The header cell cannot become current, so cell navigation lands only on value cells.
            row.Cells[COL_HEADER].CanBeCurrent = false;
            row.Cells[COL_HEADER].BackColor = SystemColors.ButtonFace;
            row.Cells[COL_HEADER].Value = field.FieldDetail.UserHeader;
            row.Cells[COL_VALUE].BackColor = SystemColors.Window;
            // The vertical layout shows the Display value, while the horizontal layout shows the
            // System value.
            row.Cells[COL_VALUE].Value = fieldElement[eFieldValueKey.Display];
            // Rows for fields that are not visible are still created but hidden, so the row count
            // matches the fields that have full access and an element.
            row.Visible = (field.FieldDetail.FieldVisible == eFieldVisible.VISIBLE);
            row.HeightChanged += new System.EventHandler(gridControl_DataRow_HeightChanged);
            row.EndEdit();
        }

        #endregion Methods

        #region Event handlers
        private void Module_RecordInfoChanged(IModule module)
        {
            // This handler assumes the control sits at least two levels deep in a parent chain,
            // because it reads Parent.Parent without a check.
            if (Parent.Parent.Visible)
            {
                BuildGrid();
            }
        }

        /// <summary>
        /// Every record handler below behaves the same way: it rebuilds only while the grandparent
        /// is visible, and it leaves the grid as it is otherwise.
        /// </summary>
        private void Module_RecordFilled(IModule module)
        {
            if (Parent.Parent.Visible)
            {
                BuildGrid();
            }
        }

        private void Module_RecordAdded(IModule module)
        {
            if (Parent.Parent.Visible)
            {
                BuildGrid();
            }
        }

        private void Module_RecordSaved(IModule module)
        {
            if (Parent.Parent.Visible)
            {
                BuildGrid();
            }
        }

        private void Module_RecordDeleted(IModule module)
        {
            if (Parent.Parent.Visible)
            {
                BuildGrid();
            }
        }

        private void Module_RecordGrouper(IModule module)
        {
            if (Parent.Parent.Visible)
            {
                BuildGrid();
            }
        }

        /// <summary>
        /// Counts 100 ms per tick; with a 500 ms system double-click time, the fifth tick stops the
        /// timer and clears the click state for the next first click.
        /// </summary>
        private void doubleClickTimer_Tick(object sender, EventArgs e)
        {
            milliseconds += 100;
            if (milliseconds >= SystemInformation.DoubleClickTime)
            {
                doubleClickTimer.Stop();
                isFirstClick = true;
                isDoubleClick = false;
                milliseconds = 0;
            }
        }

        /// <summary>
        /// Ignores the click when there is no popup menu or when the click location lies outside
        /// doubleClickRectangle. A right click shows the menu at the point converted from cell
        /// coordinates to grid coordinates. A first left click starts the timer, and later left
        /// clicks do nothing until the timer resets isFirstClick.
        /// </summary>
        private void cell_MouseDown(object sender, MouseEventArgs e)
        {
            if (PopUpMenu == null)
            {
                return;
            }

            if (doubleClickRectangle.Contains(e.Location) == false)
            {
                return;
            }

            // was right mouse button clicked
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                PopUpMenu.Show(this, (sender as Cell).ClientPointToGrid(new Point(e.X, e.Y)));
            }

            // was double mouse button clicked
            if ((e.Button == System.Windows.Forms.MouseButtons.Left) && (isFirstClick))
            {
                isFirstClick = false;
                doubleClickTimer.Start();
            }
        }

        /// <summary>
        /// Handles height changes from the column manager row and from every data row. Changes are
        /// ignored while a build or ChangeRowHeight is running, and also when the sender is not a
        /// Row. Otherwise the sender's new height is passed to ChangeRowHeight.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            if (changingRowHeight)
            {
                return;
            }

            Row curRow = null;

            if (sender is Row)
            {
                curRow = (Row)sender;
            }

            if (curRow == null)
            {
                return;
            }

            ChangeRowHeight(curRow.Height);
        }
        #endregion Event handlers

        #region Dispose overrides

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Removes every handler this control attached, to the module, the header row, each row
            // and each cell, before the grid is cleared and disposed. Then it drops the references
            // and disposes the popup menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                if (Module is not null)
                {
                    Module.RecordFilled -= Module_RecordFilled;
                    Module.RecordAdded -= Module_RecordAdded;
                    Module.RecordSaved -= Module_RecordSaved;
                    Module.RecordDeleted -= Module_RecordDeleted;
                    Module.RecordGrouper -= Module_RecordGrouper;
                }

                if (gridControl is not null)
                {
                    if (columnManagerRow1 is not null)
                    {
                        columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;
                    }
                    foreach (DataRow row in gridControl.DataRows)
                    {
                        foreach (DataCell cell in row.Cells)
                        {
                            cell.MouseDown -= cell_MouseDown;
                        }
                        // Removing a new delegate instance works, because delegates are equal when
                        // their target and method match.
                        row.HeightChanged -= new System.EventHandler(gridControl_DataRow_HeightChanged);
                    }

                    gridControl.Clear();
                    gridControl.Dispose();
                }

                // Module is cleared only after its events have been unsubscribed above, since that
                // unsubscription needs the reference.
                CoreController = null;
                Module = null;

                if (PopUpMenu != null)
                {
                    PopUpMenu.Dispose();
                    PopUpMenu = null;
                }
            }

            base.Dispose(disposing);
        }
        #endregion Dispose overrides

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl = new Xceed.Grid.GridControl();
            dataRow1 = new Xceed.Grid.DataRow();
            groupByRow2 = new Xceed.Grid.GroupByRow();
            columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataRow1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)columnManagerRow1).BeginInit();
            SuspendLayout();
            // 
            // gridControl
            // 
            gridControl.AllowCellNavigation = true;
            gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
            gridControl.DataRowTemplate = dataRow1;
            gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl.FixedColumnSplitter.AllowRepositioning = false;
            gridControl.FixedHeaderRows.Add(groupByRow2);
            gridControl.FixedHeaderRows.Add(columnManagerRow1);
            gridControl.HideSelection = true;
            gridControl.Location = new System.Drawing.Point(0, 0);
            gridControl.Name = "gridControl";
            gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
            gridControl.ShowFocusRectangle = false;
            gridControl.Size = new System.Drawing.Size(261, 289);
            gridControl.TabIndex = 6;
            gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            // 
            // groupByRow2
            // 
            groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            groupByRow2.Visible = false;
            // 
            // GrouperCACS_SDS
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl);
            Name = "GrouperCACS_SDS";
            Size = new System.Drawing.Size(261, 289);
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataRow1).EndInit();
            ((System.ComponentModel.ISupportInitialize)columnManagerRow1).EndInit();
            ResumeLayout(false);
        }
        #endregion Component Designer generated code
    }
}
