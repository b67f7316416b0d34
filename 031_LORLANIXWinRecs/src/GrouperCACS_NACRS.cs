/*
 * Shows the fields of a module's current record in a read-only Xceed grid, either as one
 * horizontal row with a column per field or as vertical header/value rows. BuildGrid is the entry
 * point: it first saves the current column widths and header-row height into the user's settings
 * under keys built from the module ID, then clears the grid and rebuilds it from field groups
 * 38001 and 38051, reading those sizes back. Record events from the module rebuild the grid while
 * the grandparent control is visible. A timer-based click counter turns a left double-click on a
 * cell into opening the Batch Optimizer dialog, and a right-click shows the popup menu. Dispose
 * detaches every handler the builders and constructor attached.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;


using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed;
using Xceed.UI;
using Xceed.Editors;
using Xceed.SmartUI;

using LORLANIX.ClassInterfaces;
using LORLANIX.BatchInterchange;
using LORLANIX.Common;
using Timer = System.Windows.Forms.Timer;
#endregion

namespace LORLANIX.WinRecs
{
    //		*************************
    //		*  Grouper NACRS Window *
    //		*************************

    public class GrouperCACS_NACRS : UserControl
    {
        public GrouperCACS_NACRS(eGrouperOrientation orientation, ICoreController coreController, IModule module)
        {
            Orientation = orientation;
            CoreController = coreController;
            Module = module;

            //This call is required by the Windows Form Designer.
            InitializeComponent();
            // The popup menu is built once, after the designer controls exist, and its builder is
            // handed this control.
            BuildDataRowContextMenu();

            // These subscriptions are removed again in Dispose; while attached, the module's event
            // lists keep this control reachable.
            Module.RecordFilled += new RecordFilledEventHandler(Module_RecordFilled);
            Module.RecordAdded += new RecordAddedEventHandler(Module_RecordAdded);
            Module.RecordSaved += new RecordSavedEventHandler(Module_RecordSaved);
            Module.RecordDeleted += new RecordDeletedEventHandler(Module_RecordDeleted);
            Module.RecordGrouper += new RecordGrouperEventHandler(Module_RecordGrouper);

            // Rectangle is a struct, so this copies the grid's bounds as they are at construction;
            // later resizing of the docked grid does not change it.
            doubleClickRectangle.Location = gridControl.Location;
            doubleClickRectangle.Size = gridControl.Size;
            // doubleClickTimer_Tick adds 100 to milliseconds per tick, so this interval and that
            // increment must stay equal for the elapsed count to match real time.
            doubleClickTimer.Interval = 100; //Milliseconds
            doubleClickTimer.Tick += new EventHandler(doubleClickTimer_Tick);
        }

        private ICoreController CoreController { get; set; }

		/// <summary>
		/// Set to null in Dispose; cell_MouseDown returns early when it is null.
		/// </summary>
		private ContextMenuStrip PopUpMenu {get; set;}

        /// <summary>
        /// Chooses both the layout BuildGrid builds and which setting keys KeepSettings writes from
        /// the grid currently shown.
        /// </summary>
        public eGrouperOrientation Orientation { get; set; }

        public IModule Module { get; private set; }

        private Timer doubleClickTimer = new Timer();
        /// <summary>
        /// True while waiting for the first click of a pair; a click sets it false, and only the
        /// timer expiring sets it back to true.
        /// </summary>
        private bool isFirstClick = true;
        private Rectangle doubleClickRectangle;
        private bool isDoubleClick;
        /// <summary>
        /// Time elapsed since the first click, counted in 100 ms steps by the timer.
        /// </summary>
        private int milliseconds = 0;
        /// <summary>
        /// While true, gridControl_DataRow_HeightChanged ignores height changes, so heights set by
        /// code are not fed back into ChangeRowHeight.
        /// </summary>
        private bool changingRowHeight;

        private void BuildDataRowContextMenu()
        {
            cGrouperCACS_NACRS_PopUpMenu menu = new cGrouperCACS_NACRS_PopUpMenu(this);

            PopUpMenu = menu.GetPopUpMenu();
        }

        /// <summary>
        /// The flag is raised around the call so HeightChanged events raised while heights are
        /// applied are ignored; it is always false on return, even if the caller had set it.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
            changingRowHeight = false;
        }

        public void KeepSettings()
        {
            // An empty grid, as before the first build or after an Idle record, has no sizes to
            // save, so the stored values are left untouched.
            if (gridControl.Columns.Count == 0) return;

            if (Orientation == eGrouperOrientation.Horizontal)
            {
                //UserSettings...columnWidth and RowHeight
                foreach (Column column in gridControl.Columns)
                {
                    // Columns whose Tag is not an IField keep an empty key and are skipped below.
                    string fieldKey = "";
                    if (column.Tag is IField)
                    {
                        fieldKey = ((IField)column.Tag).FieldDetail.FieldKey;
                    }

                    if (fieldKey.Length > 0)
                    {
                        // For field key "ABC" in module 7 the key is "grouperCACS_ColWH_ABC_7", so
                        // widths are kept per field and per module.
                        Module.CoreController.CoreControlDetail.User.UserSettings["grouperCACS_ColWH_" + fieldKey + "_" + Module.ModuleElement.ModuleID.ToString()] = column.Width.ToString();
                    }
                }

                // One header-row height per module for the horizontal layout, separate from the
                // vertical layout's RowHV key.
                CoreController.CoreControlDetail.User.UserSettings["grouperCACS_RowHH_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();
            }
            else
            {
                //Orientation = Vertical
                Module.CoreController.CoreControlDetail.User.UserSettings["grouperCACS_ColWVH_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[0].Width.ToString();
                // Index 0 is the header column and index 1 the value column, in the order
                // SetUpColumnsV adds them.
                Module.CoreController.CoreControlDetail.User.UserSettings["grouperCACS_ColWVV_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[1].Width.ToString();

                CoreController.CoreControlDetail.User.UserSettings["grouperCACS_RowHV_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();
            }
        }

        /// <summary>
        /// KeepSettings must run first because both builders clear Columns; saving afterwards would
        /// record the freshly built sizes instead of the user's.
        /// </summary>
        public void BuildGrid()
        {
            //Save off User Setting...width and height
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

        public void SetFontSize(int font)
        {
            // Sizes below 8 are raised to 8: a profile value of 6 gives 8, while 12 is kept.
            if (font < 8) font = 8;

            //Get Font Bold
            FontStyle fontStyle = new FontStyle();
            if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
            {
                fontStyle = FontStyle.Bold;
            }

            // The font family is kept; only size and style change.
            gridControl.Font = new Font(gridControl.Font.FontFamily, font, fontStyle);
        }

        private void BuildGridH()
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();

            // An Idle record leaves the grid cleared and empty.
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) return;

            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            changingRowHeight = true;
            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
            // Removing before adding means repeated builds leave exactly one subscription;
            // removing a handler that is not attached does nothing.
            columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
            columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            // Group 38001 columns come first, then group 38051, so the column order follows the
            // groups.
            foreach (IField field in Module.Fields.GetFieldGroup(38001))
            {
                AddColumnH(field);
            }

            foreach (IField field in Module.Fields.GetFieldGroup(38051))
            {
                AddColumnH(field);
            }
            AddRowH();
            // The stored header height is read with a default of 20 and applied to the rows just
            // added.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperCACS_RowHH_" + Module.ModuleElement.ModuleID.ToString()], 20));
            this.gridControl.EndInit();
            changingRowHeight = false;
        }

        private void AddColumnH(IField field)
        {
            // Fields without Full access get no column and so no cell in AddRowH.
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full) return;

            Column column = new Column(field.FieldDetail.FieldKey);
            column.Title = field.FieldDetail.UserHeader;
            column.Tag = field;

            column.MinWidth = 20;
            int userWidth = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperCACS_ColWH_" + field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], 100);
            // A stored width of 12 is raised to the 20 minimum; 0 or a negative value is not
            // raised and is assigned as is.
            if (userWidth < column.MinWidth
                && userWidth > 0)
            {
                userWidth = column.MinWidth;
            }
            column.Width = userWidth;
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = VerticalAlignment.Top;
            column.ReadOnly = true;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;
            // Hidden columns still exist, so KeepSettings still saves their widths.
            column.Visible = (field.FieldDetail.FieldVisible == eFieldVisible.VISIBLE);

            gridControl.Columns.Add(column);
        }

        private void AddRowH()
        {
            // The horizontal layout has a single data row; each cell takes the System value of the
            // element at index 1 of its column's field.
            DataRow row = this.gridControl.DataRows.AddNew();

            foreach (DataCell cell in row.Cells)
            {
                if (cell.ParentColumn.Tag is IField)
                {
                    // Cells whose column has no IField tag get no value or Tag but still receive
                    // the mouse handler.
                    IFieldElement fieldElement = ((IField)cell.ParentColumn.Tag).FieldElements[1];

                    if (fieldElement != null)
                    {
                        cell.Value = fieldElement[eFieldValueKey.System];
                        cell.Tag = fieldElement;
                    }
                }
                cell.MouseDown += new MouseEventHandler(cell_MouseDown);
            }
            // A user resize of this row passes the new height to ChangeRowHeight.
            row.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            row.EndEdit();
        }

        private void BuildGridV()
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) return;

            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            // The same header-row setup as the horizontal layout.
            changingRowHeight = true; gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
            columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
            columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            // Columns must exist before FillV, because AddRowV writes to Cells[0] and Cells[1].
            SetUpColumnsV();
            FillV();
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperCACS_RowHV_" + Module.ModuleElement.ModuleID.ToString()],20));
            this.gridControl.EndInit();
            changingRowHeight = false;
        }

        private void SetUpColumnsV()
        {
            gridControl.Columns.Clear();

            // Both columns default to a width of 150 when no user setting is stored.
            AddColumnV("Header", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Header], cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperCACS_ColWVH_" + Module.ModuleElement.ModuleID.ToString()], 150));
            AddColumnV("Value", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Value], cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperCACS_ColWVV_" + Module.ModuleElement.ModuleID.ToString()], 150));
        }

        private void AddColumnV(string columnName, string title, int colWidth)
        {
            Column column = new Column(columnName);
            column.Title = title;
            column.Visible = true;
            column.ReadOnly = true;

            column.MinWidth = 20;
            // The same minimum rule as AddColumnH: 5 becomes 20, while 0 passes through unchanged.
            if (colWidth < column.MinWidth
                && colWidth > 0)
            {
                colWidth = column.MinWidth;
            }
            column.Width = colWidth;
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = VerticalAlignment.Top;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;

            gridControl.Columns.Add(column);
        }

        private void FillV()
        {
            gridControl.DataRows.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) return;

            foreach (IField field in Module.Fields.GetFieldGroup(38001))
            {
                // The row for FK38009 (CACS_ACW_HBAM) is added only when the CACSON_Grouper permission is
                // not Override and the implementation name is "ON" or "5". All other fields in
                // group 38001 are always passed on to AddRowV.
                if (field.FieldDetail.FieldKey == FieldKeysNACRS.CACS_ACW_HBAM)
                {
                    // The HBAM row needs both conditions: the permission must be anything other
                    // than FULL, and the province test must hold; with FULL permission the row is
                    // left out whatever the province value is.
                    if (CoreController.CoreControlDetail.Profile.ProfileCDKey.CACSON_Grouper != eCDKeyPermission.FULL &&
                        (CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "ON" || CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber) == "5"))
                    {
                        AddRowV(field);
                    }

                }
                else
                {
                    AddRowV(field);
                }
            }

            // Group 38051 rows follow without any extra condition beyond AddRowV's own checks.
            foreach (IField field in Module.Fields.GetFieldGroup(38051))
            {
                AddRowV(field);
            }
        }

        private void AddRowV(IField field)
        {
            // Fields without Full access get no row.
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full) return;

            IFieldElement fieldElement = field.FieldElements[1];

            if (field == null || fieldElement == null) return;

            // The row's Tag holds the field element shown in its value cell.
            DataRow dataRow = gridControl.DataRows.AddNew();
            dataRow.Tag = fieldElement;

            foreach (DataCell cell in dataRow.Cells)
            {
                cell.MouseDown += new MouseEventHandler(cell_MouseDown);
            }

            // The header cell cannot become current and is shaded like a button face, so only the
            // value cell looks like data.
            dataRow.Cells[0].CanBeCurrent = false;
            dataRow.Cells[0].BackColor = SystemColors.ButtonFace;
            dataRow.Cells[0].Value = field.FieldDetail.UserHeader;
            dataRow.Cells[1].BackColor = SystemColors.Window;
            dataRow.Cells[1].Value = fieldElement[eFieldValueKey.System];
            // Hidden fields still get a row; only its visibility is turned off.
            dataRow.Visible = (field.FieldDetail.FieldVisible == eFieldVisible.VISIBLE);

            dataRow.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            dataRow.EndEdit();
        }

        private void Module_RecordInfoChanged(IModule module)
        {
            // Rebuilds are skipped while the grandparent is hidden; the control must be hosted at
            // least two levels deep, or Parent.Parent is null.
            if (Parent.Parent.Visible) BuildGrid();
        }

        /// <summary>
        /// The filled, added, saved, deleted and grouper events all rebuild through the same
        /// visibility check.
        /// </summary>
        private void Module_RecordFilled(IModule module)
        {
            if (Parent.Parent.Visible) BuildGrid();
        }

        private void Module_RecordAdded(IModule module)
        {
            if (Parent.Parent.Visible) BuildGrid();
        }

        private void Module_RecordSaved(IModule module)
        {
            if (Parent.Parent.Visible) BuildGrid();
        }

        private void Module_RecordDeleted(IModule module)
        {
            if (Parent.Parent.Visible) BuildGrid();
        }

        private void Module_RecordGrouper(IModule module)
        {
            if (Parent.Parent.Visible) BuildGrid();
        }

        private void doubleClickTimer_Tick(object sender, EventArgs e)
        {
            // With a DoubleClickTime of 500 ms, the fifth tick stops the timer and resets the
            // click state.
            milliseconds += 100;

            if (milliseconds >= SystemInformation.DoubleClickTime)
            {
                doubleClickTimer.Stop();

                isFirstClick = true;
                isDoubleClick = false;
                milliseconds = 0;
            }
        }

        // Open the Batch Optimizer
        private void cell_MouseDown(object sender, MouseEventArgs e)
        {
            if (PopUpMenu == null) return;

            // The click point is converted from cell coordinates to grid coordinates before the
            // menu is shown on this control.
            if ((e.Button == MouseButtons.Right) && (doubleClickRectangle.Contains(e.Location)))
            {
	            (PopUpMenu as ToolStripDropDown).Show(this, (sender as Cell).ClientPointToGrid(new Point(e.X, e.Y)));
            }

            if ((e.Button == MouseButtons.Left) && (doubleClickRectangle.Contains(e.Location)))
            {
                if (isFirstClick)
                {
                    // The first left click only starts the timer; nothing opens yet.
                    isFirstClick = false;
                    doubleClickTimer.Start();
                }
                else
                {
                    // A second left click before the timer expires counts as a double-click;
                    // isFirstClick stays false until expiry, so later clicks in the same window
                    // count too.
                    if (doubleClickRectangle.Contains(e.Location) &&
                        milliseconds < SystemInformation.DoubleClickTime)
                    {
                        isDoubleClick = true;

                        // Records with a FiscalYear of 2012 or earlier get a message instead of
                        // the dialog.
                        if (Module.ModuleElement.RecordElement.FiscalYear < 2013)
                        {
                            MessageBox.Show("The Batch Optimizer cannot be used on abstracts coded prior 2013", "Batch Optimizer Unvailable", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            fBatchOptimizer batchOptimizer = new fBatchOptimizer(CoreController, Module);
                            // ShowDialog is modal, so this handler does not return until the
                            // optimizer closes.
                            batchOptimizer.ShowDialog();
                        }
                    }
                }
            }
        }
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            // Height changes made by ChangeRowHeight or during a build are ignored here.
            if (changingRowHeight) return;

            Row row = null;
            if (sender is Row)
            {
                row = (Row)sender;
            }

            // Senders that are not a Row are ignored.
            if (row == null) return;

            ChangeRowHeight(row.Height);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            if (disposing)
            {
                // Detaching the module events stops a module that outlives this control from
                // calling BuildGrid on a disposed grid.
                if (Module != null)
                {
                    Module.RecordFilled -= Module_RecordFilled;
                    Module.RecordAdded -= Module_RecordAdded;
                    Module.RecordSaved -= Module_RecordSaved;
                    Module.RecordDeleted -= Module_RecordDeleted;
                    Module.RecordGrouper -= Module_RecordGrouper;
                }

                if(gridControl != null)
                {
                    if(columnManagerRow1 != null)
                        columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;
                    
                    // The mouse and height handlers attached by AddRowH and AddRowV are removed
                    // row by row before the grid is cleared.
                    foreach (DataRow row in gridControl.DataRows)
                    {
                        foreach (DataCell cell in row.Cells)
                            cell.MouseDown -= cell_MouseDown;
                        
                        row.HeightChanged -= gridControl_DataRow_HeightChanged;
                    }

                    gridControl.Clear();
                    gridControl.Dispose();
                }

                // Dropping the references lets the controller and module be released independently
                // of this control.
                CoreController = null;
                Module = null;

                if (PopUpMenu != null)
                {
                    PopUpMenu.Dispose();
                    PopUpMenu = null;
                }
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl = new Xceed.Grid.GridControl();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.groupByRow2 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.AllowCellNavigation = true;
            this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
            this.gridControl.DataRowTemplate = this.dataRow1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
            this.gridControl.FixedHeaderRows.Add(this.groupByRow2);
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControl.HideSelection = true;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridControl.ShowFocusRectangle = false;
            this.gridControl.Size = new System.Drawing.Size(261, 289);
            this.gridControl.TabIndex = 6;
            this.gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            // 
            // groupByRow2
            // 
            this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow2.Visible = false;
            // 
            // GrouperCACS_NACRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "GrouperCACS_NACRS";
            this.Size = new System.Drawing.Size(261, 289);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.GroupByRow groupByRow2;
        /// <summary>
        /// Its height is the row height that KeepSettings saves and that ChangeRowHeight applies.
        /// </summary>
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private const int COL_HEADER = 0;
        private const int COL_VALUE = 1;
        private const int COL_DESCRIPTION = 2;
    }
}
