using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Editors;

using Xceed.UI;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    // this class is a user control and uses Xceed Grid

    public partial class GrouperFIMD : UserControl
    {
        const int COL_HEADER = 0;
        const int COL_VALUE = 1;
        const int COL_DESCRIPTION = 2;

        private bool changingRowHeight = false;

        //-------------------------------------------------------------//
        // Private Properties
        //-------------------------------------------------------------//

        private ICoreController CoreController { get; set; }
        private ContextMenuStrip PopUpMenu { get; set; }

        public eGrouperOrientation Orientation { get; set; }
        public IModule Module { get; private set; }


        //-------------------------------------------------------------//
        // Contructors and Destructors
        //-------------------------------------------------------------//

        public GrouperFIMD(eGrouperOrientation orientation, ICoreController coreController, IModule module)
        {
            Orientation = orientation;
            CoreController = coreController;
            Module = module;

            InitializeComponent();
            BuildDataRowContextMenu();

            // Each handler added here is removed in Dispose; the module can outlive this control,
            // and a handler left attached would call BuildGrid on a disposed grid.
            Module.RecordFilled += new RecordFilledEventHandler(Module_RecordFilled);
            Module.RecordAdded += new RecordAddedEventHandler(Module_RecordAdded);
            Module.RecordSaved += new RecordSavedEventHandler(Module_RecordSaved);
            Module.RecordDeleted += new RecordDeletedEventHandler(Module_RecordDeleted);
            Module.RecordGrouper += new RecordGrouperEventHandler(Module_RecordGrouper);
        }

        // build the context menus
        private void BuildDataRowContextMenu()
        {
            cGrouperFIMD_PopUpMenu popUpMenu = new cGrouperFIMD_PopUpMenu(this);
            PopUpMenu = popUpMenu.GetPopUpMenu();
        }

        // change the row height and keep a flag so infinite recursion doesn't happen
        private void ChangeRowHeight(int height)
        {
            // Holding the flag across the whole resize stops gridControl_DataRow_HeightChanged
            // from reacting to the heights this call sets itself, which would start another resize
            // from inside this one.
            changingRowHeight = true;

            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);

            changingRowHeight = false;
        }

        //-------------------------------------------------------------//
        // Public Functions
        //-------------------------------------------------------------//


        public void KeepSettings()
        {
            // With no columns there is nothing to keep, and the vertical branch below would index
            // COL_HEADER and COL_VALUE past the end of an empty collection.
            if (gridControl.Columns.Count == 0)
            { return; }

            if (Orientation == eGrouperOrientation.Horizontal)
            {
                // keep track of the column widths
                foreach (Column column in gridControl.Columns)
                {
                    string field = "";
                    if (column.Tag is IField)
                    {
                        field = (column.Tag as IField).FieldDetail.FieldKey;
                    }

                    if (field.Length > 0)
                    {
                        // The key holds both the field key and the module id, so each field keeps
                        // its own width within each module; a field without a key has nothing to
                        // store under and is skipped.
                        Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIMD_ColWH_" + field + "_" + Module.ModuleElement.ModuleID.ToString()] = column.Width.ToString();
                    }
                }

                // Horizontal and vertical layouts store under different keys (RowHH against RowHV,
                // ColWH against ColWVH and ColWVV), so switching orientation never mixes their
                // sizes.
                CoreController.CoreControlDetail.User.UserSettings["grouperFIMD_RowHH_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();
            }
            else
            {
                // keep track of the column widths
                this.Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIMD_ColWVH_" + Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_HEADER].Width.ToString();
                // Only the header and value columns are stored; COL_DESCRIPTION has no setting of
                // its own.
                this.Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIMD_ColWVV_" + Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_VALUE].Width.ToString();

                CoreController.CoreControlDetail.User.UserSettings["grouperFIMD_RowHV_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();

            }
        }


        public void BuildGrid()
        {
            // Widths and heights the user set on the grid being replaced are saved before it is
            // cleared, so the rebuild below reads them back from the user settings rather than
            // losing them.
            KeepSettings();

            if (Orientation == eGrouperOrientation.Horizontal)
            { BuildGridH(); }
            else
            { BuildGridV(); }

        }


        public void SetFontSize(int font)
        {
            // Font sizes below 8 are raised to 8, which also covers a value of zero or a negative
            // one coming from the profile.
            if (font < 8) { font = 8; }

            FontStyle fStyle = FontStyle.Regular;
            if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
            { fStyle = FontStyle.Bold; }

            gridControl.Font = new Font(gridControl.Font.FontFamily, font, fStyle);
        }


        //-------------------------------------------------------------//
        // function to read in a group of fields and use data in
        // second field element as a lookup with field value key of ten

        // this runs horizontally
        //-------------------------------------------------------------//
        #region HORIZONTAL
        private void BuildGridH()
        {
            this.gridControl.DataRows.Clear();
            this.gridControl.Columns.Clear();
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            { return; }

            //Set font size
            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            // do not record any changes to row heights
            changingRowHeight = true;

            gridControl.RowSelectorPane.Visible = true;

            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
            // Removed before it is added, so every rebuild leaves the one subscription Dispose removes.
            columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
            columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            // set up the clumns
            IFieldGroup grouperFields = Module.Fields.GetFieldGroup(118001L);
            foreach (IField field in grouperFields)
            {
                AddColumnH(field);
            }

            AddRowH();

            // set the row height to the user setting
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperFIMD_RowHH_" + Module.ModuleElement.ModuleID.ToString()], 20));

            // The grid is begun in InitializeComponent; this call is reached only when the record
            // is not BlankNoAccess, since the early return above skips it.
            this.gridControl.EndInit();

            // start recording row width again
            changingRowHeight = false;
        }

        // add a column based on a specific field
        private void AddColumnH(IField field)
        {
            // Fields that are not Editable get no column, so they are also left out of the widths
            // saved for the horizontal layout.
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full)
            { return; }

            Column column = new Column(field.FieldDetail.FieldKey);
            column.Title = field.FieldDetail.UserHeader;
            column.Tag = field;

            // see if this particular field has already been visisted and get the width stored if it has
            // just to have some value in case there isn't one
            column.MinWidth = 20;
            int colWidth = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperFIMD_ColWH_" + field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], 100);
            // make sure that the column can't be too small
            if (colWidth < column.MinWidth && colWidth > 0) { colWidth = column.MinWidth; }
            column.Width = colWidth;


            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = VerticalAlignment.Center;
            column.ReadOnly = true;
            // disable menu items
            column.CanBeGrouped = false;
            column.CanBeSorted = false;

            gridControl.Columns.Add(column);
        }

        // add in a new row (also HORIZONTAL)
        private void AddRowH()
        {
            //Add Grid Row
            Xceed.Grid.DataRow row = gridControl.DataRows.AddNew();

            // go through and look for the field elements and get the values
            foreach (Xceed.Grid.DataCell cell in row.Cells)
            {
                // Only cells whose column carries an IField in its Tag are filled, but every cell
                // gets the right-click handler.
                if (cell.ParentColumn.Tag is IField)
                {
                    // get second field element (use that as lookup)
                    IFieldElement fieldElement = (cell.ParentColumn.Tag as IField).FieldElements[1];
                    if (fieldElement != null)
                    {
                        cell.Value = fieldElement[eFieldValueKey.System];
                        cell.Tag = fieldElement;  //Pass Field element to textbox for saving.
                    }
                }

                // The ability to right-click and change the font of the datacells.
                cell.MouseDown += new MouseEventHandler(cell_MouseDown);
            }

            row.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            // The new row is committed so that it stays in the grid with the values set above.
            row.EndEdit();
        }
        #endregion HORIZONTAL

        //-------------------------------------------------------------//
        // function to read in a group of fields and use data in
        // second field element as a lookup with field value key of eleven

        // this runs vertically 
        //-------------------------------------------------------------//
        #region VERTICAL

        private void BuildGridV()
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            { return; }

            //Set font size
            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            // do not record any changes to row heights
            changingRowHeight = true;

            gridControl.RowSelectorPane.Visible = true;

            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
            columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
            columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            // set up the clumns
            SetUpColumnsV();

            // fill in the datarows based on the fields in the module
            FillV();

            // set the row height to the user setting
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperFIMD_RowHV_" + Module.ModuleElement.ModuleID.ToString()], 20));

            this.gridControl.EndInit();

            // start recording row width and height again
            changingRowHeight = false;
        }

        // create the columns
        private void SetUpColumnsV()
        {
            // Columns are cleared here as well as in BuildGridV, so calling this again never adds
            // duplicate Header and Value columns.
            gridControl.Columns.Clear();

            AddColumnV("Header", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Header], cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIMD_ColWVH_" + Module.ModuleElement.ModuleID.ToString()], 150));
            AddColumnV("Value", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Value], cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIMD_ColWVV_" + Module.ModuleElement.ModuleID.ToString()], 150));
        }

        // create one column
        private void AddColumnV(string columnName, string title, int colWidth)
        {
            Column column = new Column(columnName);

            column.Title = title;
            column.Visible = true;
            // read only
            column.ReadOnly = true;


            // make sure the width can't be too small (that will give us an error)
            column.MinWidth = 20;
            // As in AddColumnH, only a positive width below 20 is raised; a saved value of zero or
            // less is applied as it stands.
            if (colWidth < column.MinWidth && colWidth > 0) { colWidth = column.MinWidth; }
            column.Width = colWidth;


            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = VerticalAlignment.Center;
            // disable menu items
            column.CanBeGrouped = false;
            column.CanBeSorted = false;

            gridControl.Columns.Add(column);
        }

        // fill in the grid
        private void FillV()
        {
            gridControl.DataRows.Clear();
            // FillV repeats the BlankNoAccess check made in BuildGridV, so it also works when
            // called on its own.
            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
            { return; }

            IFieldGroup grouperFields = Module.Fields.GetFieldGroup(118001L);
            foreach (IField field in grouperFields)
            {
                AddRowV(field);
            }
        }

        // add on a row for one field
        private void AddRowV(IField field)
        {
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full)
            { return; }

            // get second field element (use that as lookup)
            IFieldElement fieldElement = field.FieldElements[1];
            // field is dereferenced before this check, so the null test only matters for
            // fieldElement.
            if (field == null || fieldElement == null)
            { return; }

            //Add Grid Row for HeaderRow
            Xceed.Grid.DataRow row = gridControl.DataRows.AddNew();
            // This starting height of 20 is replaced by the saved row height when ChangeRowHeight
            // runs after FillV.
            row.Height = 20;
            row.Tag = fieldElement;  //Set the row tag for saving retrieve text.


            // The ability to right-click and change the font of the datacells.
            foreach (Xceed.Grid.DataCell cell in row.Cells)
                cell.MouseDown += new MouseEventHandler(cell_MouseDown);


            // The header cell cannot become current, so cell navigation moves only among the value
            // cells.
            row.Cells[COL_HEADER].CanBeCurrent = false;
            row.Cells[COL_HEADER].BackColor = SystemColors.ButtonFace;
            row.Cells[COL_HEADER].Value = field.FieldDetail.UserHeader;

            row.Cells[COL_VALUE].BackColor = SystemColors.Window;
            row.Cells[COL_VALUE].Value = fieldElement[eFieldValueKey.Display];

            // the ability to change row height
            row.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            row.EndEdit();
        }

        #endregion VERTICAL

        //-------------------------------------------------------------//
        // Private Events
        //-------------------------------------------------------------//

        private void Module_RecordInfoChanged(IModule module)
        {
            // The grid is rebuilt only when the grandparent container is visible. This expects the
            // control to sit at least two levels deep; with no parent this line throws.
            if (this.Parent.Parent.Visible == true)
            { BuildGrid(); }
        }
        private void Module_RecordFilled(IModule module)
        {
            if (this.Parent.Parent.Visible == true)
            { BuildGrid(); }
        }
        private void Module_RecordAdded(IModule module)
        {
            if (this.Parent.Parent.Visible == true)
            { BuildGrid(); }
        }
        private void Module_RecordSaved(IModule module)
        {
            if (this.Parent.Parent.Visible == true)
            { BuildGrid(); }
        }
        private void Module_RecordDeleted(IModule module)
        {
            if (this.Parent.Parent.Visible == true)
            { BuildGrid(); }
        }
        private void Module_RecordGrouper(IModule module)
        {
            if (this.Parent.Parent.Visible == true)
            { BuildGrid(); }
        }



        //mouse down on a cell, to bring up a context menu
        private void cell_MouseDown(object sender, MouseEventArgs e)
        {
            // PopUpMenu is null after Dispose, so a late click does nothing.
            if (PopUpMenu != null)
            {
                if (e.Button == MouseButtons.Right)
                { PopUpMenu.Show(this, (sender as Cell).ClientPointToGrid(new Point(e.X, e.Y))); }
            }
        }


        // after the header or any of the rows are changing size, save any sizes
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            // if we are programatically changing height, just get out so we don't get caught in infinite recursion
            if (changingRowHeight == true) { return; }

            Row row = null;
            // Only Row senders, meaning data rows or the column manager row, have a height that
            // can be copied.
            if (sender is Row)
            { row = (Row)sender; }
            if (row == null)
            { return; }

            // this changes all row heights
            ChangeRowHeight(row.Height);
        }

        #region Designer Generated Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                //---------------------------------- custom dispose
                // unsubscribe from events
                if (Module != null)
                {
                    Module.RecordFilled -= new RecordFilledEventHandler(Module_RecordFilled);
                    Module.RecordAdded -= new RecordAddedEventHandler(Module_RecordAdded);
                    Module.RecordSaved -= new RecordSavedEventHandler(Module_RecordSaved);
                    Module.RecordDeleted -= new RecordDeletedEventHandler(Module_RecordDeleted);
                    Module.RecordGrouper -= new RecordGrouperEventHandler(Module_RecordGrouper);
                }
                // have the header row and data rows unsubscribe from events
                if (gridControl != null)
                {
                    if (this.columnManagerRow1 != null)
                    { this.columnManagerRow1.HeightChanged -= new System.EventHandler(this.gridControl_DataRow_HeightChanged); }

                    // Cell and row handlers are removed before the grid is cleared, because once
                    // the rows are gone they can no longer be reached.
                    foreach (Xceed.Grid.DataRow row in gridControl.DataRows)
                    {
                        foreach (Xceed.Grid.DataCell cell in row.Cells)
                        {
                            // The ability to right-click and change the font of the datacells.
                            cell.MouseDown -= new MouseEventHandler(cell_MouseDown);
                        }

                        // stop listening for row height changes
                        row.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
                    }

                    gridControl.Clear();
                    this.gridControl.Dispose();
                }

                // The references are cleared so the module and controller are not kept alive
                // through this control after disposal.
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

        #region Component Designer generated code

        /// <summary>
        /// dataRow1 is the template for every row that DataRows.AddNew creates.
        /// </summary>
        Xceed.Grid.DataRow dataRow1;
        /// <summary>
        /// groupByRow2 is hidden, which, together with CanBeGrouped being false on each column,
        /// keeps grouping out of the UI.
        /// </summary>
        GroupByRow groupByRow2;


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GridControl gridControl;
        private ColumnManagerRow columnManagerRow1;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl = new Xceed.Grid.GridControl();
            dataRow1 = new Xceed.Grid.DataRow();
            groupByRow2 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.AllowCellNavigation = true;
            this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
            this.gridControl.DataRowTemplate = dataRow1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
            this.gridControl.FixedHeaderRows.Add(groupByRow2);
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
            groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            groupByRow2.Visible = false;
            // 
            // GrouperCMG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "GrouperCMG";
            this.Size = new System.Drawing.Size(261, 289);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
        #endregion
    }
}
