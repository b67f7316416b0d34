/*
 * Shows the fields of one field group of a module's current record in a read-only Xceed grid. In
 * the horizontal layout that is a single row with one column per field; in the vertical layout it
 * is a two-column header/value list with one row per field. Module record events call BuildGrid,
 * which first saves the current column widths and row height to the user's settings through
 * KeepSettings, then clears and rebuilds the grid and reads those sizes back. Row heights are kept
 * uniform: a height change on any row is copied to every row through ChangeRowHeight. The
 * changingRowHeight flag stops the height events that this copying, and the build itself, would
 * otherwise feed back in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.WinRecs
{
    public class GrouperSCIPP : UserControl
    {
        #region Constants

        /// <summary>
        /// Cell indexes used by AddRowV for the vertical layout; they match the order in which
        /// SetUpColumnsV adds the Header and Value columns.
        /// </summary>
        private const int COL_HEADER = 0;
        private const int COL_VALUE = 1;

        #endregion

        #region Fields

        /// <summary>
        /// True while heights are being set by code. gridControl_DataRow_HeightChanged returns
        /// early while it is set, so programmatic resizes are not echoed back into ChangeRowHeight.
        /// </summary>
        private bool changingRowHeight;
        private System.ComponentModel.IContainer components = null;
        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.GroupByRow groupByRow2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;

        #endregion

        #region Properties


        private ICoreController CoreController { get; set; }

        private ContextMenuStrip PopUpMenu { get; set; }

        /// <summary>
        /// Set once in the constructor. It selects BuildGridH or BuildGridV, and it selects which
        /// setting keys KeepSettings writes.
        /// </summary>
        public eGrouperOrientation Orientation { get; set; }


        //-----------
        // interfaces 
        //-----------
        public IModule Module { get; private set; }

        #endregion
        #region Constructors

        /// <summary>
        /// The five module events are subscribed after InitializeComponent, so gridControl exists
        /// before any handler can reach BuildGrid. Dispose removes the same five subscriptions.
        /// </summary>
        public GrouperSCIPP(eGrouperOrientation orientation,
           ICoreController coreController, IModule module)
        {
            Orientation = orientation;
            CoreController = coreController;
            Module = module;

            InitializeComponent();
            BuildDataRowContextMenu();

            //-----------
            // Events
            //-----------
            Module.RecordFilled += Module_RecordFilled;
            Module.RecordAdded += Module_RecordAdded;
            Module.RecordSaved += Module_RecordSaved;
            Module.RecordDeleted += Module_RecordDeleted;
            Module.RecordGrouper += Module_RecordGrouper;
        }

        #endregion
        #region Private Methods

        private void BuildDataRowContextMenu()
        {
            

        }

        /// <summary>
        /// The flag is raised around the call so the HeightChanged events fired by resizing the
        /// rows do not re-enter this method. It is cleared on return, even when the caller had
        /// already set it.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
            changingRowHeight = false;
        }



        #endregion       

        #region Public Methods

        /// <summary>
        /// Sizes are stored in UserSettings under keys that end in the module ID, so each module
        /// keeps its own layout. With no columns, for example after a build that stopped on an Idle
        /// record, nothing is written and the saved sizes stay as they were.
        /// </summary>
        public void KeepSettings()
        {
            if (gridControl.Columns.Count == 0)
                return;

            if (Orientation == eGrouperOrientation.Horizontal)
            {
                // Only columns tagged with a field that has a nonempty key are saved, one entry
                // per field, keyed as "grouperSCIPP_ColWH_" + field key + "_" + module ID.
                foreach (Column column in gridControl.Columns)
                {
                    var fieldKey = "";
                    if (column.Tag is IField)
                        fieldKey = ((IField)column.Tag).FieldDetail.FieldKey;
                    if (fieldKey.Length > 0)
                        Module.CoreController.CoreControlDetail.User.UserSettings[
                           "grouperSCIPP_ColWH_" + fieldKey + "_" + Module.ModuleElement.ModuleID.ToString()] =
                             column.Width.ToString();
                }

                //Keep Base Row Height
                CoreController.CoreControlDetail.User.UserSettings[
                   "grouperSCIPP_RowHH_" + Module.ModuleElement.ModuleID.ToString()] =
                    columnManagerRow1.Height.ToString();
            }
            else
            {
                // Relies on the two columns from SetUpColumnsV being present: index 0 is the
                // header column and index 1 is the value column.
                Module.CoreController.CoreControlDetail.User.UserSettings[
                   "grouperSCIPP_ColWVH_" + Module.ModuleElement.ModuleID.ToString()] =
                     gridControl.Columns[0].Width.ToString();
                Module.CoreController.CoreControlDetail.User.UserSettings[
                   "grouperSCIPP_ColWVV_" + Module.ModuleElement.ModuleID.ToString()] =
                     gridControl.Columns[1].Width.ToString();
                CoreController.CoreControlDetail.User.UserSettings[
                  "grouperSCIPP_RowHV_" + Module.ModuleElement.ModuleID.ToString()] =
                    columnManagerRow1.Height.ToString(); 

            }
        }

        /// <summary>
        /// Saving before rebuilding lets sizes the user dragged survive the rebuild, because
        /// BuildGridH and BuildGridV read them back from the same keys.
        /// </summary>
        public void BuildGrid()
        {
            KeepSettings();
            if (Orientation == eGrouperOrientation.Horizontal)
                BuildGridH();
            else 
                BuildGridV(); 
        }

        /// <summary>
        /// Sizes below 8 are raised to 8; for example, a profile value that parses to 0 gives an
        /// 8-point font. The font family is kept, and the BoldGrid profile element decides between
        /// bold and regular.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
                font = 8;

            FontStyle fs = 0;
            if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(
               Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
                fs = FontStyle.Bold;
            gridControl.Font = new Font(gridControl.Font.FontFamily, (float)font, fs);
        }


        #endregion

        #region Private Methods

        private void BuildGridH()
        {
            // Clearing happens before the Idle check, so an Idle record leaves an empty grid
            // rather than stale values.
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;

            SetFontSize(
              cCommonMethods.ParseInteger(
                 Module.CoreController.CoreControlDetail.Profile.GetProfileElement(
                     Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            // Row heights set during the build must not trigger ChangeRowHeight through the height
            // handler.
            changingRowHeight = true;

            gridControl.RowSelectorPane.Visible = true;

            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = Xceed.Grid.ShowFixedColumnSplitter.WhenFixedColumnsExist;

            // Removing the handler before adding it keeps exactly one subscription, however many
            // times the grid is rebuilt.
            columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;
            columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;

            //-----------
            // columns
            //-----------
            foreach (IField field in Module.Fields.GetFieldGroup(303700L))
                AddColumnH(field);

            //------
            // row
            //------
            AddRowH();                   

            // Restores the saved row height for this module, with 20 passed to
            // cCheckUserSizeSetting.Execute along with the stored setting.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings[
               "grouperSCIPP_RowHH_" + Module.ModuleElement.ModuleID.ToString()], 20));

            gridControl.EndInit();

            changingRowHeight = false;
        }

        // add a column to the grid using the specified field 
        private void AddColumnH(IField field)
        {
            // Fields without Full access get no column, so their values never appear. The column's
            // Tag holds the field, which AddRowH and KeepSettings read back.
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full)
                return;

            //Add the column and store the field in the tag.
            Column column = new Column(field.FieldDetail.FieldKey);
            column.Title = field.FieldDetail.UserHeader;
            column.Tag = field;

            column.MinWidth = 20;
            int width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings[
               "grouperSCIPP_ColWH_" + field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], 100);
            // A positive width below the 20 minimum is raised to it, so 12 becomes 20. Zero or
            // negative results are passed through unchanged.
            if (width < column.MinWidth && width > 0)
                width = column.MinWidth;
            column.Width = width;

            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = VerticalAlignment.Center;

            column.ReadOnly = true;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;

            gridControl.Columns.Add(column);
        }

        /// <summary>
        /// Fills the single data row. Each cell finds its field through its column's Tag, shows the
        /// System value of that field's element at index 1, and keeps the element in its own Tag. A
        /// cell with no field or element stays empty but still gets the right-click handler.
        /// </summary>
        private void AddRowH()
        {
            var row = gridControl.DataRows.AddNew();
            foreach (DataCell cell in row.Cells)
            {
                if (cell.ParentColumn.Tag is IField)
                {
                    IFieldElement fieldElement = ((IField)cell.ParentColumn.Tag).FieldElements[1];
                    if (fieldElement != null)
                    {
                        cell.Value = fieldElement[eFieldValueKey.System];
                        cell.Tag = fieldElement;
                    }
                }
                cell.MouseDown += cell_MouseDown;
            }
            // Resizing this row resizes every row, through gridControl_DataRow_HeightChanged.
            row.HeightChanged += gridControl_DataRow_HeightChanged;

            //this removes the editing text box.
            row.EndEdit();          
        }

        //--------------------
        // build grid vertical
        //---------------------    
        private void BuildGridV()
        {
            // Same sequence as BuildGridH, but with a row per field instead of a column per field.
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;

            SetFontSize(
              cCommonMethods.ParseInteger(
                 Module.CoreController.CoreControlDetail.Profile.GetProfileElement(
                     Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            changingRowHeight = true;

            //-----------
            // columns
            //-----------
            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = Xceed.Grid.ShowFixedColumnSplitter.WhenFixedColumnsExist;
            // The unsubscribe/subscribe pair keeps a single handler on the column manager row
            // across rebuilds.
            columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;
            columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;

            SetUpColumnsV();
            FillV();

            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings[
               "grouperSCIPP_RowHV_" + Module.ModuleElement.ModuleID.ToString()], 20));

            gridControl.EndInit();

            changingRowHeight = false;
        }


        /// <summary>
        /// The Header column is added before the Value column, matching COL_HEADER and COL_VALUE.
        /// Each width comes from its own saved setting, with 150 passed alongside it.
        /// </summary>
        private void SetUpColumnsV()
        {
            gridControl.Columns.Clear();

            AddColumnV("Header",
                       CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Header],
                       cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[
                          "grouperSCIPP_ColWVH_" + Module.ModuleElement.ModuleID.ToString()], 150));
            AddColumnV("Value",
                       CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Value],
                       cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[
                          "grouperSCIPP_ColWVV_" + Module.ModuleElement.ModuleID.ToString()], 150));
        }

        private void AddColumnV(string columnName, string title, int colWidth)
        {
            Column column = new Column(columnName);

            column.Title = title;
            column.Visible = true;
            column.ReadOnly = true;
            column.MinWidth = 20;
            // Same clamp as AddColumnH: a positive width under 20 becomes 20.
            if (colWidth < column.MinWidth && colWidth > 0)
                colWidth = column.MinWidth; 
            column.Width = colWidth;
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = VerticalAlignment.Center;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;

            gridControl.Columns.Add(column);
        }

        /// <summary>
        /// Repeats the clear and the Idle check, so calling it on its own also leaves an empty grid
        /// for an Idle record.
        /// </summary>
        private void FillV()
        {
            gridControl.DataRows.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
                return;

            foreach (IField field in Module.Fields.GetFieldGroup(303700L))
                AddRowV(field);
        }

        // add a row to the grid using the specified field 
        private void AddRowV(IField field)
        {
            // Fields without Full access get no row. Rows whose element at index 1 is null are
            // skipped as well.
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full)
                return;

            IFieldElement fieldElement = field.FieldElements[1];

            if (field == null || fieldElement == null)
                return;

            //Add the row and store the field in the row's tag.
            DataRow dr = gridControl.DataRows.AddNew();
            // This height is only a starting value; the ChangeRowHeight call in BuildGridV then
            // sets every row to the saved height.
            dr.Height = 20;
            dr.Tag = fieldElement;

            foreach (Xceed.Grid.DataCell cell in dr.Cells)
                cell.MouseDown += cell_MouseDown;

            //Label
            dr.Cells[COL_HEADER].CanBeCurrent = false;
            // The header cell cannot become current, so cell navigation moves only through the
            // value cells.
            dr.Cells[COL_HEADER].BackColor = SystemColors.ButtonFace;
            dr.Cells[COL_HEADER].Value = field.FieldDetail.UserHeader;

            //Value       
            dr.Cells[COL_VALUE].BackColor = SystemColors.Window;
            // The vertical layout shows the Display value, whereas AddRowH shows the System value.
            dr.Cells[COL_VALUE].Value = fieldElement[eFieldValueKey.Display];

            dr.HeightChanged += gridControl_DataRow_HeightChanged;

            dr.EndEdit();         
        }

        #endregion

        #region events

        #region Module events

        private void Module_RecordInfoChanged(IModule module)
        {
            if(Parent.Parent.Visible)
                BuildGrid();
        }

        /// <summary>
        /// Each record event rebuilds only while the control's grandparent is visible. This
        /// requires the control to sit at least two levels deep in the control tree.
        /// </summary>
        private void Module_RecordFilled(IModule module)
        {
            if (Parent.Parent.Visible)
                BuildGrid();
        }

        private void Module_RecordAdded(IModule module)
        {
            if (Parent.Parent.Visible)
                BuildGrid();
        }

        private void Module_RecordSaved(IModule module)
        {
            if (Parent.Parent.Visible)
                BuildGrid();
        }

        private void Module_RecordDeleted(IModule module)
        {
            if (Parent.Parent.Visible)
                BuildGrid();
        }

        private void Module_RecordGrouper(IModule module)
        {
            if (Parent.Parent.Visible)
                BuildGrid();
        } 

        #endregion

        //------------------------
        // when the mouse is clicked on the cell
        // show the cell popup menu
        //------------------------
        private void cell_MouseDown(object sender, MouseEventArgs e)
        {
            // With no menu assigned, the handler does nothing. On a right click, the cell-relative
            // mouse point is converted to grid coordinates, so the menu opens where the cell was
            // clicked.
            if (PopUpMenu == null)
                return;

            if (e.Button == MouseButtons.Right)
            {
                PopUpMenu.Show(this, ((Cell)sender).ClientPointToGrid(new Point(e.X, e.Y)));
            }
        }

        /// <summary>
        /// The sender can be a data row or the column manager row; its new height is applied to all
        /// rows. Senders that are not a Row are ignored, and so are events raised while the flag is
        /// set.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            if (changingRowHeight)
                return;

            Row dr = null;
            if (sender is Row)
                dr = (Row)sender;

            if (dr == null)
                return;

            ChangeRowHeight(dr.Height);
        }

        #endregion

        #region IDispose


        /// <summary>
        /// Releases the grid and the popup menu and breaks the links to the module.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                if(Module != null)
                {
                    // Unsubscribing means the module no longer holds this control and will not
                    // call BuildGrid on a disposed grid.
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
                    // Per-row and per-cell handlers are detached before the grid is cleared and
                    // disposed.
                    foreach (Xceed.Grid.DataRow dr in gridControl.DataRows)
                    {
                        foreach(Cell cell in dr.Cells)
                            cell.MouseDown -= cell_MouseDown;
                        dr.HeightChanged -= gridControl_DataRow_HeightChanged;
                    }
                    gridControl.Clear();
                    gridControl.Dispose();
                }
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
        /// The group-by header row is hidden, and the column manager row carries the column titles
        /// and the row-height events. Selection mode is None and the focus rectangle is off.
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
            this.gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.Always;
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
            this.gridControl.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // groupByRow2
            // 
            this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow2.Visible = false;
            // 
            // GrouperSCIPP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "GrouperCMG";
            this.Size = new System.Drawing.Size(261, 289);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
