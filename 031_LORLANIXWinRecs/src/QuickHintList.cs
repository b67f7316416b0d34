/*
 * Shows the hint rows for a module in a grid with a tick-box column, and reports either a
 * double-clicked hint or all ticked hints by record ID. Build stores the module, clears the grid,
 * applies the font, configures the grid, adds the columns, loads rows from cFetchQuickHintList and
 * applies the saved row height. Build must run before any member that reads Module. The
 * changingRowHeight flag is shared by Clear, Build, ChangeRowHeight and the height-changed
 * handler, so the grid's own height events are ignored while this code resizes rows. KeepSettings
 * writes column widths and row height back to the user settings that Build reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.UI;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// The QuickHintList is a list of hints accessible from within LORLANIX.
    /// </summary>
    public class QuickHintList : UserControl
    {
        //length etc
        private const int COL_SELECTED = 0;
        /// <summary>
        /// These indexes are cell positions, so they only hold while SetUpColumns adds the tick
        /// column first, then RecordID, Count, Code and Description in that order.
        /// </summary>
        private const int COL_RECORD_ID = 1;
        private const int COL_COUNT = 2;
        private const int COL_CODE = 3;
        private const int COL_DESC = 4;

        //variables
        private bool changingRowHeight;

        //designer controls
        private IContainer components;
        private GridControl gridControl;
        private DataRow dataRow1;
        private GroupByRow groupByRow2;
        private ColumnManagerRow columnManagerRow1;

        /// <summary>
        /// Raised with the double-clicked row's record ID, parsed to a long.
        /// </summary>
        public event QuickHintSelectedEvent QuickHintSelected;


        //constructor
        public QuickHintList()
        {
            //build form controls
            InitializeComponent();

            //init fields
            changingRowHeight = false;
            // Module stays null until Build assigns it, so SetFontSize, SetUpColumns and
            // KeepSettings on a grid with columns cannot run before Build.
            Module = null;
        }
        private IModule Module { get; set; }


        //methods
        private void SelectQuickHint()
        {
            //called when user double-clicks on a hint

            //double-click approved
            if (gridControl.SelectedRows.Count <= 0) return;

            // Only the first selected row is used; Build sets SelectionMode.One, so at most one
            // row can be selected.
            RaiseQuickHintSelected((DataRow)gridControl.SelectedRows[0]);
        }
        /// <summary>
        /// Attaches the tick box's CheckedChanged when its editor is activated and detaches it on
        /// deactivation, so a handler is never left on an editor that is no longer shown.
        /// </summary>
        private void LinkCheckBoxEvent()
        {
            //link events

            //get reference to cell manager for selected column
            CellEditorManager ceMan = gridControl.Columns[COL_SELECTED].CellEditorManager;

            //link in events
            ceMan.ActivatingControl += gridControl_ActivatingControl;
            ceMan.DeactivatingControl += gridControl_DeactivatingControl;
        }
        /// <summary>
        /// The flag stops gridControl_DataRow_HeightChanged from calling back in here for every row
        /// that cChangeGridRowHeight resizes; without it, each resize would start the whole pass
        /// over again.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            //guard to stop height change event firing
            changingRowHeight = true;

            //execute command
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);

            changingRowHeight = false;
        }


        //initialisation
        private void SetUpColumns()
        {
            //data columns
            AddColumnSelect();
            // RecordID has zero minimum and maximum widths; a maximum of 0 is skipped by
            // AddColumn, and the column is hidden just below.
            AddColumn("RecordID",                                           "Record ID", 0, 0, 0);
            // Widths come from user settings under the same keys KeepSettings writes, with 100
            // passed to cCheckUserSizeSetting as the default. Titles come from the string
            // resources.
            AddColumn("Count",        Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Count                       ], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["QuickHint_ColW_Count"], 100));
            AddColumn("Code",         Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Code                        ], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["QuickHint_ColW_Code" ], 100));
            AddColumn("Description",  Module.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Description               ], 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["QuickHint_ColW_Desc"],  100));

            //make the 'recordId' cell invisible
            gridControl.Columns[COL_RECORD_ID].Visible = false;

            //link events
            LinkCheckBoxEvent();
        }
        /// <summary>
        /// The tick column is fixed at 20 pixels, with minimum, maximum and width all equal, so the
        /// user cannot resize it. It is editable and cannot be grouped or sorted. It must be added
        /// first so that it sits at COL_SELECTED.
        /// </summary>
        private void AddColumnSelect()
        {
            //create
            Column col = new Column("SelectFlag", typeof(bool));
            col.Fixed = true;
            col.Title = "";
            col.Tag = true;
            col.Visible = true;
            col.ReadOnly = false;
            col.MinWidth = 20;
            col.MaxWidth = 20;
            col.Width = 20;
            col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            col.CanBeGrouped = false;
            col.CanBeSorted = false;

            //add to grid control
            gridControl.Columns.Add(col);
        }
        /// <summary>
        /// Adds a read-only text column. A maxWidth of 0 or less leaves the maximum unset, so only
        /// a positive value caps resizing.
        /// </summary>
        private void AddColumn(string columnName, 
                               string title, 
                               int minWidth, 
                               int maxWidth, 
                               int colWidth)
        {
            //create
            Column col = new Column(columnName);
            col.Title = title;
            col.Tag = true;
            col.Visible = true;
            col.ReadOnly = true;
            col.MinWidth = minWidth;

            //max width only set when column not to be visible (hides user from seeing)
            if (maxWidth > 0) col.MaxWidth = maxWidth;
            
            col.Width = colWidth;

            col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            col.CanBeGrouped = false;
            col.CanBeSorted = false;

            //add to grid control
            gridControl.Columns.Add(col);
        }
        /// <summary>
        /// Only the first table of the fetched data set is read; each of its rows becomes one grid
        /// row.
        /// </summary>
        private void AddRows(System.Data.DataSet dataSet)
        {
            foreach (System.Data.DataRow dataRow in dataSet.Tables[0].Rows) AddRow(dataRow);
        }
        /// <summary>
        /// The source row's first four fields are taken by position as ID, count, code and
        /// description, and each is stored as its ToString() text, so a database null becomes an
        /// empty string.
        /// </summary>
        private void AddRow(System.Data.DataRow row)
        {
            //add row
            DataRow dataRow = gridControl.DataRows.AddNew();

            //set values
            dataRow.Cells[COL_RECORD_ID].Value = row[0].ToString();
            dataRow.Cells[COL_COUNT    ].Value = row[1].ToString();
            dataRow.Cells[COL_CODE     ].Value = row[2].ToString();
            dataRow.Cells[COL_DESC     ].Value = row[3].ToString();
            
            //tick box
            dataRow.Cells[COL_SELECTED ].Value = false;
            // The tick cell starts unticked and is the only cell left writable. Its editor is
            // shown at all times, not just when the cell is current.
            dataRow.Cells[COL_SELECTED ].ReadOnly = false;

            //set events
            dataRow.HeightChanged += gridControl_DataRow_HeightChanged;

            //row entry settings
            dataRow.Cells[COL_SELECTED].CellEditorDisplayConditions = CellEditorDisplayConditions.Always;

            //commit row
            dataRow.EndEdit();
        }


        //public methods
        public void KeepSettings()
        {
            //called before form close

            //exit conditions
            if (gridControl.Columns.Count == 0) return;

            //keep settings
            Module.CoreController.CoreControlDetail.User.UserSettings["QuickHint_ColW_Count"] = gridControl.Columns[COL_COUNT].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["QuickHint_ColW_Code" ] = gridControl.Columns[COL_CODE ].Width.ToString();
            Module.CoreController.CoreControlDetail.User.UserSettings["QuickHint_ColW_Desc" ] = gridControl.Columns[COL_DESC ].Width.ToString();

            // The header row's height is saved as the row height because ChangeRowHeight keeps
            // every row the same height; Build reads it back with a default of 20.
            Module.CoreController.CoreControlDetail.User.UserSettings["QuickHint_RowH"] = columnManagerRow1.Height.ToString();
        }
        /// <summary>
        /// Clear sets the flag so that height events raised while the grid is emptied are ignored.
        /// BeginInit and EndInit batch the change.
        /// </summary>
        public void Clear()
        {
            //not binding data so simple clear
            changingRowHeight = true;

            //remove controls
            gridControl.BeginInit();
            gridControl.Clear();
            gridControl.EndInit();

            changingRowHeight = false;
        }
        /// <summary>
        /// The order matters. Module must be set before SetFontSize and SetUpColumns read it, and
        /// the columns must exist before AddRows writes cells by index.
        /// </summary>
        public void Build(IModule module)
        {
            //build entire list

            //load module
            Module = module;

            //clear
            Clear();

            //set form font
            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.FontSize)));

            //build grid controls
            changingRowHeight = true;
            // The flag stays set while the grid is built, so row-height events from setup do not
            // trigger a resize of every row.
            gridControl.BeginInit();

            //column manager
            columnManagerRow1.AllowSort = true;
            columnManagerRow1.AllowColumnReorder = true;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
            // The header row and the data row template both feed the same handler, so resizing
            // either one resizes every row.
            columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;

            //template
            gridControl.DataRowTemplate.HeightChanged += gridControl_DataRow_HeightChanged;

            //add rows to grid
            gridControl.FixedHeaderRows.Add(columnManagerRow1);

            //other controls
            gridControl.AllowCellNavigation = true;
            gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.CellIsCurrent;
            gridControl.FixedColumnSplitter.AllowRepositioning = false;
            gridControl.HideSelection = true;
            gridControl.SelectionMode = SelectionMode.One;
            gridControl.ShowFocusRectangle = false;
            gridControl.UIStyle = UIStyle.WindowsXP;
            gridControl.RowSelectorPane.Visible = true;

            SetUpColumns();

            //default columns...
            foreach (Xceed.Grid.DataCell dataCell in gridControl.DataRowTemplate.Cells) dataCell.DoubleClick += cell_DoubleClick;

            // Double-click handlers are attached to the template cells before AddRows creates rows
            // from the template.
            AddRows(cFetchQuickHintList.Execute(Module));

            //set row heights
            ChangeRowHeight(cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["QuickHint_RowH"], 20));

            //finish
            gridControl.EndInit();
            changingRowHeight = false;
        }
        /// <summary>
        /// Font sizes below 8 are raised to 8; for example, a profile size of 6 becomes 8. The
        /// style is bold only when the module's BoldGrid profile element parses as true.
        /// </summary>
        public void SetFontSize(int font)
        {
            //sets font size of list

            //boundry conditions - font too small to read
            if (font < 8) font = 8;

            //code
            FontStyle fontStyle = FontStyle.Regular;
            if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid))) fontStyle = FontStyle.Bold;
            gridControl.Font = new System.Drawing.Font(gridControl.Font.FontFamily, font, fontStyle);
        }
        public List<long> GetList()
        {
            //returns a list of quickhint ids that have been ticked off

            List<long> list = new List<long>();

            // Any row still being edited is committed first, so a tick just clicked is counted.
            // For example, ticked rows with IDs 5 and 9 return [5, 9] in grid order.
            foreach (DataRow row in gridControl.DataRows)
            {
                //commit row before reading
                if (row.IsBeingEdited) row.EndEdit();

                //read tick
                if ((bool)row.Cells[COL_SELECTED].Value) list.Add(cCommonMethods.ParseLong(row.Cells[COL_RECORD_ID].Value.ToString()));
            }

            return list;
        }


        //event raisers
        private void RaiseQuickHintSelected(DataRow row)
        {
            //double-clicker

            if (QuickHintSelected != null) QuickHintSelected(cCommonMethods.ParseLong(row.Cells[COL_RECORD_ID].Value.ToString()));
        }


        //events
        private void cell_CheckedChanged(object sender, EventArgs e)
        {
            //user can edit cell - nothing to do - just added for completeness
        }
        /// <summary>
        /// A double-click on any data cell selects that row's hint.
        /// </summary>
        private void cell_DoubleClick(object sender, EventArgs e)
        {
            //straight into double-clicking
            SelectQuickHint();
        }
        /// <summary>
        /// Called once a cell editor has been created and shown.
        /// </summary>
        private void gridControl_ActivatingControl(object sender, CellEditorEventArgs e)
        {
            //once editor created and shown

            //if check box - link the check changed event
            if (e.Control is WinCheckBox) (e.Control as WinCheckBox).CheckedChanged += cell_CheckedChanged;
        }
        /// <summary>
        /// Called before a cell editor is destroyed.
        /// </summary>
        private void gridControl_DeactivatingControl(object sender, CellEditorEventArgs e)
        {
            //before editor destroyed

            //if check box - unlink the check changed event
            if (e.Control is WinCheckBox) (e.Control as WinCheckBox).CheckedChanged -= cell_CheckedChanged;
        }
        /// <summary>
        /// Applies a user's resize of one row to every row. For example, dragging a row to 30
        /// pixels sets all rows and the header to 30, which KeepSettings then stores. The handler
        /// does nothing while the flag is set, or when the sender is not a Row.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            //return if in same height changing code as this event will fire
            if (changingRowHeight) return;

            //find row that has changed height - in this case this will be the only way row height changes are allowed
            Row myRow = null;
            if (sender is Row) myRow = (Row)sender;

            //exit conditions
            if (myRow == null) return;

            //change row height for all rows
            ChangeRowHeight(myRow.Height);
        }


        //designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }
        /// <summary>
        /// The designer sets SelectionMode.None and adds a hidden group-by row; Build later
        /// switches to single selection.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl = new GridControl();
            dataRow1 = new DataRow();
            groupByRow2 = new GroupByRow();
            columnManagerRow1 = new ColumnManagerRow();
            ((ISupportInitialize)gridControl).BeginInit();
            ((ISupportInitialize)dataRow1).BeginInit();
            ((ISupportInitialize)columnManagerRow1).BeginInit();
            SuspendLayout();

            //gridControl
            gridControl.AllowCellNavigation = true;
            gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.CellIsCurrent;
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
            gridControl.Size = new Size(528, 273);
            gridControl.TabIndex = 6;
            gridControl.UIStyle = UIStyle.WindowsXP;

            //groupByRow2
            groupByRow2.CellBackColor = SystemColors.Control;
            groupByRow2.Visible = false;

            //QuickHintList
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl);
            Name = "QuickHintList";
            Size = new Size(528, 273);
            ((ISupportInitialize)gridControl).EndInit();
            ((ISupportInitialize)dataRow1).EndInit();
            ((ISupportInitialize)columnManagerRow1).EndInit();
            ResumeLayout(false);
        }
    }
}
