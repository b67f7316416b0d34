/*
 * A user control that shows one record's field group read-only in a grid, either as one row with a
 * column per field (horizontal) or as one header/value row per field (vertical). Module record
 * events call BuildGrid, which first saves the current column widths and header-row height into
 * user settings keyed by module ID. It then clears the grid and rebuilds it in the chosen
 * orientation, reading those same settings back. The changingRowHeight flag is shared by the build
 * methods, ChangeRowHeight and the HeightChanged handler so that resizing done in code does not
 * loop back into itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utils.Logging;
using Xceed.Grid;
using Xceed.UI;
using Timer = System.Windows.Forms.Timer;

namespace LORLANIX.WinRecs
{
	public class GrouperRUGS_IRRS : UserControl
    {
		/// <summary>
		/// Ticks every 100 ms once started; its Tick handler is wired in the constructor.
		/// </summary>
		private Timer doubleClickTimer = new Timer();
		/// <summary>
		/// While true, gridControl_DataRow_HeightChanged returns at once, so heights set by code
		/// are not fed back into ChangeRowHeight.
		/// </summary>
		private bool changingRowHeight;
		private Rectangle doubleClickRectangle;
		
		/// <summary>
		/// Cell indexes within a vertical row; they match the order in which SetUpColumnsV adds the
		/// Header and Value columns.
		/// </summary>
		private const int COL_HEADER 		= 0;
		private const int COL_VALUE			= 1;
		private const int COL_DESCRIPTION	= 2;

        private System.ComponentModel.IContainer components;
        private Panel panel2;
        private GridControl gridControlRUG44;
        private DataRow dataRow1;
        private GroupByRow groupByRow2;
        private ColumnManagerRow columnManagerRow1;

        public bool isFirst = false;
        #region Properties
        private ICoreController CoreController
        { get; set; }
    
        private IUser user
        { get; set; }

        private ContextMenuStrip PopUpMenu
        { get; set; }

        /// <summary>
        /// Chooses the builder that BuildGrid calls and the set of user-setting keys that
        /// KeepSettings writes.
        /// </summary>
        public eGrouperOrientation Orientation { get; set; }

		public IModule Module { get; private set; }
        #endregion


        #region Construction
        public GrouperRUGS_IRRS(eGrouperOrientation orientation, ICoreController coreController, IModule module)
        {
            Orientation = orientation;
            CoreController = coreController;
            Module = module;
            // The designer must create the grid and its rows before anything below subscribes to
            // them or sizes them.
            InitializeComponent();
            BuildDataRowContextMenu();

            // These subscriptions are undone in Dispose; each handler rebuilds the grid only while
            // the host container is visible.
            Module.RecordFilled += new RecordFilledEventHandler(Module_RecordFilled);
            Module.RecordAdded += new RecordAddedEventHandler(Module_RecordAdded);
            Module.RecordSaved += new RecordSavedEventHandler(Module_RecordSaved);
            Module.RecordDeleted += new RecordDeletedEventHandler(Module_RecordDeleted);
            Module.RecordGrouper += new RecordGrouperEventHandler(Module_RecordGrouper);

            this.gridControlRUG44.Dock = DockStyle.Fill;

            // Copies the grid's bounds at construction time, after docking has been set.
            doubleClickRectangle.Location = gridControlRUG44.Location;
            doubleClickRectangle.Size = gridControlRUG44.Size;
            doubleClickTimer.Interval = 100;
            doubleClickTimer.Tick += new EventHandler(doubleClickTimer_Tick);
            gridControlRUG44.DoubleClick += new EventHandler(doubleClick_Grid);
			gridControlRUG44.Enabled = true;
        }

        private void BuildDataRowContextMenu()
        {
        }

        /// <summary>
        /// Raises the guard flag around the call so that the HeightChanged events fired while
        /// heights are applied return early instead of calling back into this method.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControlRUG44, columnManagerRow1, height);
            changingRowHeight = false;
        }

        /// <summary>
        /// Settings are saved before rebuilding because both builders clear the columns whose
        /// widths KeepSettings reads.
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
        /// Values below 8 are raised to 8, so a profile value that parses to 0 still gives an
        /// 8-point font; the style is bold only when the BoldGrid profile element parses as true.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
            {
                font = 8;
            }
            FontStyle fontstyle = FontStyle.Regular;
            if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
            {
                fontstyle = FontStyle.Bold;
            }
            gridControlRUG44.Font = new Font(gridControlRUG44.Font.FontFamily, (float)font, fontstyle);
        }

        public void KeepSettings()
        {
            // An empty grid, as on the first build or after a build that stopped early for a new
            // record, has nothing to save, so the stored settings are left untouched.
            if (gridControlRUG44.Columns.Count == 0) { return; }
            if (Orientation == eGrouperOrientation.Horizontal)
            {
                foreach (Column column in gridControlRUG44.Columns)
                {
                    string lsFieldKey = "";
                    if (column.Tag is IField) lsFieldKey = ((IField)column.Tag).FieldDetail.FieldKey;
                    // Each column's width is stored under a key built from its field key and the
                    // module ID, for example "grouperRUGIRRS_ColWH_ABC_5" for field key ABC in
                    // module 5; columns with no IField tag, or whose key is empty, are not saved.
                    if (lsFieldKey.Length > 0) Module.CoreController.CoreControlDetail.User.UserSettings["grouperRUGIRRS_ColWH_" + lsFieldKey + "_" + Module.ModuleElement.ModuleID.ToString()] = column.Width.ToString();
                }
                CoreController.CoreControlDetail.User.UserSettings["grouperRUGIRRS_RowHH_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();
            }
            else
            {
                // Vertical mode always has exactly two columns, Header at index 0 and Value at
                // index 1, so their widths are stored under fixed keys per module.
                Module.CoreController.CoreControlDetail.User.UserSettings["grouperRUGIRRS_ColWVH_" + Module.ModuleElement.ModuleID.ToString()] = gridControlRUG44.Columns[0].Width.ToString();
                Module.CoreController.CoreControlDetail.User.UserSettings["grouperRUGIRRS_ColWVV_" + Module.ModuleElement.ModuleID.ToString()] = gridControlRUG44.Columns[1].Width.ToString();
                CoreController.CoreControlDetail.User.UserSettings["grouperRUGIRRS_RowHV_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();
            }
        }
        #endregion

        #region Horizontal Orientation
        private void BuildGridH()
        {
            // The grid is cleared before the new-record check, so a new record leaves an empty
            // grid rather than the previous record's values.
            gridControlRUG44.DataRows.Clear();
            gridControlRUG44.Columns.Clear();
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.New) { return; }

            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            // The flag stays up while columns and the row are created, so their HeightChanged
            // events are ignored.
            changingRowHeight = true;
            gridControlRUG44.RowSelectorPane.Visible = true;

            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
            // Removing the handler before adding it keeps exactly one subscription across repeated
            // rebuilds, because C# delegates for the same target and method compare equal and
            // removing one that is absent does nothing.
            columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
            columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            //Fill column headers
            //Put all the fields of the group in a row
            IFieldGroup lFieldGroup = Module.Fields.GetFieldGroup(703801L);
            if (lFieldGroup != null)
            {
                foreach (IField lField in lFieldGroup)
                {
                    AddColumnH(lField);
                }
                // Only one data row is added, after every column exists, so that its cells line up
                // with the columns.
                AddRowH();
            }
            // The saved header-row height from the horizontal key is applied, with 20 passed as
            // the fallback argument.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperRUGIRRS_RowHH_" + Module.ModuleElement.ModuleID.ToString()], 20));
            gridControlRUG44.EndInit();
            changingRowHeight = false;
        }


        private void AddColumnH(IField field)
        {
            // Fields without full access get no column, so they have no cell in the row and no
            // saved width.
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full) { return; }
            Column column = new Column(field.FieldDetail.FieldKey);
            column.Title = field.FieldDetail.UserHeader;
            // The field stored in the tag is read back by AddRowH to fill the cell and by
            // KeepSettings to build the width key.
            column.Tag = field;
            column.MinWidth = 20;
            int width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperRUGIRRS_ColWH_" + field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], 100);
            // Positive widths under the minimum are raised to it: a stored 12 becomes 20, while 0
            // or negative values pass through unchanged.
            if (width < column.MinWidth && width > 0) { width = column.MinWidth; }
            column.Width = width;
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            column.ReadOnly = true;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;
            // Hidden fields still get a column, only made invisible, so their widths are saved and
            // restored like the rest.
            column.Visible = field.FieldDetail.FieldVisible == eFieldVisible.VISIBLE;
            gridControlRUG44.Columns.Add(column);
        }
        
        private void AddRowH()
        {
            DataRow lgrouperRow = gridControlRUG44.DataRows.AddNew();
            foreach (DataCell lCell in lgrouperRow.Cells)
            {
                if (lCell.ParentColumn.Tag is IField)
                {
                    // Each cell shows the Description of the element at index 1 of its column's
                    // field; the element is also kept in the cell tag, and a null element leaves
                    // the cell empty.
                    IFieldElement lFieldElement = ((IField)lCell.ParentColumn.Tag).FieldElements[1];
                    if (lFieldElement != null)
                    {
                        lCell.Value = lFieldElement[eFieldValueKey.Description];
                        lCell.Tag = lFieldElement;
                    }
                }
                lCell.MouseDown += new MouseEventHandler(cell_MouseDown);
                lCell.DoubleClick += new EventHandler(doubleClick_Grid);
            }
            lgrouperRow.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            // Ends editing on the new row so that its values are stored in the grid.
            lgrouperRow.EndEdit();
            lgrouperRow.DoubleClick += new EventHandler(doubleClick_Grid);
        }
        #endregion

        
        #region Vertical Orientation

        private void BuildGridV()
        {
            gridControlRUG44.DataRows.Clear();
            gridControlRUG44.Columns.Clear();
            // Same early exit as the horizontal build: a new record ends with an empty grid.
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.New) { return; }

            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            changingRowHeight = true;
            gridControlRUG44.RowSelectorPane.Visible = true;

            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
            columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
            columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            // The columns must exist before FillV adds rows, because AddRowV writes to cells by
            // the COL_HEADER and COL_VALUE indexes.
            SetUpColumnsV();

            FillV();
            // The vertical height key is separate from the horizontal one, so each orientation
            // remembers its own row height.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperRUGIRRS_RowHV_" + Module.ModuleElement.ModuleID.ToString()], 20));
            gridControlRUG44.EndInit();
            changingRowHeight = false;
        }

        private void SetUpColumnsV()
        {
            gridControlRUG44.Columns.Clear();
            // Both column titles come from the string resources; each width falls back to 150 when
            // passed through cCheckUserSizeSetting.Execute.
            AddColumnV("Header", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Header], cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperRUGIRRS_ColWVH_" + Module.ModuleElement.ModuleID.ToString()], 150));
            AddColumnV("Value", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Value], cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperRUGIRRS_ColWVV_" + Module.ModuleElement.ModuleID.ToString()], 150));
        }

        private void AddColumnV(String columnName, String title, int colWidth)
        {
            Column column = new Column(columnName);
            column.Title = title;
            column.Visible = true;
            column.ReadOnly = true;
            column.MinWidth = 20;
            // Uses the same clamp as AddColumnH: a width of 5 becomes 20, and 0 is kept.
            if (colWidth < column.MinWidth && colWidth > 0) { colWidth = column.MinWidth; }
            column.Width = colWidth;
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;
            gridControlRUG44.Columns.Add(column);
        }

        private void FillV()
        {
            //Fill column headers
            gridControlRUG44.DataRows.Clear();
            // FillV repeats the new-record check, so it returns without adding rows if the record
            // is new.
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.New) { return; }
            // Rows follow the order of the fields in the fixed group; if no group is found, the
            // grid keeps its columns but gets no rows.
            IFieldGroup lFieldGroup = Module.Fields.GetFieldGroup(703801L);
            if (lFieldGroup != null)
            {
                foreach (IField lField in lFieldGroup)
                {
                    AddRowV(lField);
                }
            }
        }
        
        private void AddRowV(IField field)
        {
            // Fields without full access, and fields with no element at index 1, get no row.
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full)
            {
                return;
            }
            IFieldElement lFieldElement = field.FieldElements[1];
            if (field == null || lFieldElement == null) { return; }

            DataRow newFieldElementRow = gridControlRUG44.DataRows.AddNew();
            newFieldElementRow.Height = 20;
            // The element is kept on the row itself, not on the cells as in horizontal mode.
            newFieldElementRow.Tag = lFieldElement;

            foreach (DataCell cell in newFieldElementRow.Cells)
            {
                cell.DoubleClick += new EventHandler(doubleClick_Grid);
                cell.MouseDown +=new MouseEventHandler(cell_MouseDown);
            }

            //Heading cell
            newFieldElementRow.Cells[COL_HEADER].CanBeCurrent = false;
            newFieldElementRow.Cells[COL_HEADER].BackColor = System.Drawing.SystemColors.ButtonFace;
            newFieldElementRow.Cells[COL_HEADER].Value = field.FieldDetail.UserHeader;

            //Value
            newFieldElementRow.Cells[COL_VALUE].BackColor = System.Drawing.SystemColors.Window;
            newFieldElementRow.Cells[COL_VALUE].Value = lFieldElement[eFieldValueKey.Description];

            //Visibility
            newFieldElementRow.Visible = field.FieldDetail.FieldVisible == eFieldVisible.VISIBLE;
            newFieldElementRow.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            newFieldElementRow.EndEdit();
            newFieldElementRow.DoubleClick += new EventHandler(doubleClick_Grid);
        }

        #endregion
        
        #region Event handlers

        private void Module_RecordInfoChanged(IModule module)
		{
			// Assumes the control sits two containers deep; while that outer container is hidden,
			// the rebuild is skipped and the grid keeps its last contents.
			if (Parent.Parent.Visible)
			{
				BuildGrid();
			}
		}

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

        private void doubleClickTimer_Tick(object sender, EventArgs e)
        {
        }

        private void doubleClick_Grid(object sender, EventArgs e)
        {
        }

        private void cell_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// When the user resizes the header row or any data row, its new height is applied through
        /// ChangeRowHeight; the guard flag stops the height changes made there from calling this
        /// handler again.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            if (changingRowHeight) { return; }
            Row lgridControl_DataRow = null;
            // Senders that are not Row objects are ignored.
            if (sender is Row) { lgridControl_DataRow = (Row)sender; }
            if (lgridControl_DataRow == null) { return; }
            ChangeRowHeight(lgridControl_DataRow.Height);
        }

        #endregion

        #region Disposal
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                if (Module != null)
                {
                    // Each removal uses a new delegate for the same method as the constructor's
                    // subscription, so it detaches that subscription and the module stops holding
                    // this control alive.
                    Module.RecordFilled -= new RecordFilledEventHandler(Module_RecordFilled);
                    Module.RecordAdded -= new RecordAddedEventHandler(Module_RecordAdded);
                    Module.RecordSaved -= new RecordSavedEventHandler(Module_RecordSaved);
                    Module.RecordDeleted -= new RecordDeletedEventHandler(Module_RecordDeleted);
                    Module.RecordGrouper -= new RecordGrouperEventHandler(Module_RecordGrouper);
                }
                if (gridControlRUG44 != null)
                {
                    if (columnManagerRow1 != null)
                    {
                        // Mirrors the subscriptions made by the builders on the header row, the
                        // data rows and their cells before the grid is cleared and disposed.
                        columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
                    }
                    foreach (DataRow row in gridControlRUG44.DataRows)
                    {
                        foreach (DataCell cell in row.Cells)
                        {
                            cell.MouseDown -= new MouseEventHandler(cell_MouseDown);
                        }
                        row.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
                    }
                    gridControlRUG44.Clear();
                    gridControlRUG44.Dispose();
                }
                // The references are dropped after the handlers are detached, so the event
                // removals above still reach the module.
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
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Designer layout: a docked panel holding the grid, a data row template, a hidden group-by
        /// row, and the column manager row whose height KeepSettings saves.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.gridControlRUG44 = new Xceed.Grid.GridControl();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.groupByRow2 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRUG44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridControlRUG44);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(261, 259);
            this.panel2.TabIndex = 9;
            // 
            // gridControlRUG44
            // 
            this.gridControlRUG44.AllowCellNavigation = true;
            this.gridControlRUG44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControlRUG44.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.Always;
            this.gridControlRUG44.DataRowTemplate = this.dataRow1;
            this.gridControlRUG44.FixedColumnSplitter.AllowRepositioning = false;
            this.gridControlRUG44.FixedHeaderRows.Add(this.groupByRow2);
            this.gridControlRUG44.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControlRUG44.HideSelection = false;
            this.gridControlRUG44.Location = new System.Drawing.Point(25, 55);
            this.gridControlRUG44.Name = "gridControlRUG44";
            this.gridControlRUG44.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlRUG44.ShowFocusRectangle = false;
            this.gridControlRUG44.Size = new System.Drawing.Size(205, 185);
            this.gridControlRUG44.TabIndex = 9;
            this.gridControlRUG44.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // groupByRow2
            // 
            this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow2.Visible = false;
            // 
            // GrouperRUGS_IRRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Name = "GrouperRUGS_IRRS";
            this.Size = new System.Drawing.Size(261, 289);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlRUG44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
