/*
 * Shows the fields of one field group (128001) of the module's current record in an Xceed grid. In
 * horizontal orientation it builds one row with a column per field; in vertical orientation it
 * builds one row per field, with a header column and a value column. Each record event the
 * constructor subscribes to calls BuildGrid. BuildGrid first writes the current column widths and
 * header-row height into user settings keyed by module ID, then clears the grid and rebuilds it,
 * reading those sizes back. A height change on one row is applied to all rows through
 * ChangeRowHeight, and the changingRowHeight flag stops that from re-entering.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    public class GrouperFIMF : System.Windows.Forms.UserControl
    {
        const int COL_HEADER = 0;
        const int COL_VALUE = 1;
        const int COL_DESCRIPTION = 2;

        /// <summary>
        /// Guard flag that is true while heights are set from code, so
        /// gridControl_DataRow_HeightChanged ignores the HeightChanged events this raises instead
        /// of handling them again.
        /// </summary>
        bool changingRowHeight = false;

        private Xceed.Grid.GridControl gridControl;
        /// <summary>
        /// Template data row that the designer assigns to the grid; rows added through
        /// DataRows.AddNew are created from it.
        /// </summary>
        private DataRow dataRow1;
        private GroupByRow groupByRow2;
        /// <summary>
        /// Header row of the grid; KeepSettings saves its Height as the row-height setting, and
        /// dragging its height resizes every row.
        /// </summary>
        private ColumnManagerRow columnManagerRow1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Module must be non-null, because its events are subscribed here without a check. The
        /// three properties are assigned before BuildDataRowContextMenu, which hands this control
        /// to the menu builder. Dispose removes these subscriptions with equal delegates.
        /// </summary>
        public GrouperFIMF(eGrouperOrientation orientation, ICoreController coreController, IModule module)
        {
            this.Orientation = orientation;
            this.CoreController = coreController;
            this.Module = module;
            
            InitializeComponent();
            BuildDataRowContextMenu();

            Module.RecordFilled += new RecordFilledEventHandler(Module_RecordFilled);
            Module.RecordAdded += new RecordAddedEventHandler(Module_RecordAdded);
            Module.RecordSaved += new RecordSavedEventHandler(Module_RecordSaved);
            Module.RecordDeleted += new RecordDeletedEventHandler(Module_RecordDeleted);
            Module.RecordGrouper += new RecordGrouperEventHandler(Module_RecordGrouper);
        }

        /// <summary>
        /// KeepSettings reads this value to choose which setting keys the existing columns are
        /// saved under. The value in force when BuildGrid runs therefore decides both where the old
        /// layout is stored and which layout is built.
        /// </summary>
        public eGrouperOrientation Orientation { get; set; }

        public IModule Module { get; private set; }
        ICoreController CoreController { get; set; }

        /// <summary>
        /// Stays null if the builder returns no menu; cell_MouseDown then does nothing.
        /// </summary>
        ContextMenuStrip PopUpMenu { get; set; }

        #region | DATA ROW METHODS |

        private void BuildDataRowContextMenu() 
        {
            // Only the ContextMenuStrip returned by the builder is kept; Dispose disposes it.
            cGrouperFIMF_PopUpMenu p = new cGrouperFIMF_PopUpMenu(this);
            PopUpMenu = p.GetPopUpMenu();
        }

        /// <summary>
        /// The flag is cleared on exit even when a caller such as BuildGridH had set it earlier, so
        /// HeightChanged events raised after this call are handled again.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
            changingRowHeight = false;
        }

        #endregion


        #region | PUBLIC |

        /// <summary>
        /// Returns early when there are no columns, for example before the first build or after a
        /// build for an idle record. Horizontal keys combine field key and module ID, so field
        /// "NAME" in module 7 is stored as "grouperFIMF_ColWH_NAME_7". Columns whose Tag is not an
        /// IField, or whose key is empty, are skipped.
        /// </summary>
        public void KeepSettings()
        {
            if (gridControl.Columns.Count == 0) return;

            if (Orientation == eGrouperOrientation.Horizontal)
            {
                foreach (Column col in gridControl.Columns)
                {
                    string colName = "";
                    if (col.Tag is IField) colName = ((IField)col.Tag).FieldDetail.FieldKey;
                    if (colName.Length > 0)
                    {
                        Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIMF_ColWH_" + colName + "_" + Module.ModuleElement.ModuleID.ToString()] = col.Width.ToString();
                    }
                }

                CoreController.CoreControlDetail.User.UserSettings["grouperFIMF_RowHH_" + this.Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();
            }
            else
            {
                // Vertical layout stores only the first two columns, which SetUpColumnsV creates
                // in header-then-value order.
                Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIMF_ColWVH_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[0].Width.ToString();
                Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIMF_ColWVV_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[1].Width.ToString();

                CoreController.CoreControlDetail.User.UserSettings["grouperFIMF_RowHV_" + this.Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();
            }
        }

        /// <summary>
        /// Saving must come before the rebuild, because both builders clear the columns and then
        /// read widths back from these same settings. Without it, sizes the user dragged would be
        /// lost on every record event.
        /// </summary>
        public void BuildGrid()
        {
            //save column layout
            KeepSettings();

            if (Orientation == eGrouperOrientation.Horizontal) BuildGridH();
            else BuildGridV();
        }

        public void SetFontSize(int font)
        {
            // Sizes below 8, such as 0 or a negative number, are raised to 8. The font family of
            // the grid's current font is kept.
            if (font < 8) font = 8;

            FontStyle st = FontStyle.Regular;
            if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid))) st = FontStyle.Bold;
            this.gridControl.Font = new System.Drawing.Font(this.gridControl.Font.FontFamily, font, st);
        }

        #endregion


        #region | HORIZONTAL METHODS |

        /// <summary>
        /// Clears the grid first, so an idle record leaves an empty grid and the next KeepSettings
        /// returns without saving.
        /// </summary>
        private void BuildGridH() 
        {
            this.gridControl.DataRows.Clear();
            this.gridControl.Columns.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) return;

            SetFontSize(LORLANIX.Common.cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            // Held true while columns and the row are added, so height changes made during setup
            // do not spread to other rows.
            changingRowHeight = true;
            gridControl.RowSelectorPane.Visible = true;

            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
            // Removing the handler before adding it keeps exactly one subscription across repeated
            // builds; removing a handler that is not attached has no effect.
            columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
            columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            //get grouper fields
            foreach (IField f in Module.Fields.GetFieldGroup(128001))
            {
                AddColumnH(f);
            } //foreach

            //Add row
            AddRowH();

            // The saved header height is passed to cCheckUserSizeSetting with 20 as its fallback
            // and is then applied to every row.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperFIMF_RowHH_" + this.Module.ModuleElement.ModuleID.ToString()], 20));

            gridControl.EndInit();
            changingRowHeight = false;
        }

        void AddColumnH(IField field)
        {
            // Fields without Full access get no column, so they do not appear in the single data
            // row either.
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full) return;

            // Tag holds the field so that AddRowH can fill the cell value and KeepSettings can
            // recover the FieldKey for the width key.
            Column col = new Column(field.FieldDetail.FieldKey);
            col.Title = field.FieldDetail.UserHeader;
            col.Tag = field;
            col.MinWidth = 20;
            int tw = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperFIMF_ColWH_" + field.FieldDetail.FieldKey + "_" + this.Module.ModuleElement.ModuleID.ToString()], 100);
            // A saved width of 10 becomes the minimum of 20. A width of 0 or less is passed
            // through unchanged.
            if (tw < col.MinWidth && tw > 0) tw = col.MinWidth;
            col.Width = tw;
            col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            col.ReadOnly = true;
            col.CanBeGrouped = false;
            col.CanBeSorted = false;

            gridControl.Columns.Add(col);
        }

        /// <summary>
        /// Builds the only data row. Each cell whose column carries a field gets the System value
        /// of that field's element at index 1, and the cell Tag keeps that element. Every cell gets
        /// the context-menu handler.
        /// </summary>
        void AddRowH()
        {
            DataRow row = this.gridControl.DataRows.AddNew();
            foreach (DataCell cell in row.Cells)
            {
                //add detail data
                if (cell.ParentColumn.Tag is IField)
                {
                    IFieldElement el = ((IField)cell.ParentColumn.Tag).FieldElements[1];
                    if (el != null)
                    {
                        cell.Value = el[eFieldValueKey.System];
                        cell.Tag = el;
                    }
                }

                //context menu
                cell.MouseDown += new System.Windows.Forms.MouseEventHandler(cell_MouseDown);
            }

            //event to resize fields
            row.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            row.EndEdit();
        }

        #endregion


        #region | VERTICAL METHODS |

        /// <summary>
        /// Mirrors BuildGridH, but the columns are fixed and each field becomes a row.
        /// </summary>
        private void BuildGridV()
        {
            this.gridControl.DataRows.Clear();
            this.gridControl.Columns.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) return;

            SetFontSize(LORLANIX.Common.cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            changingRowHeight = true;
            gridControl.RowSelectorPane.Visible = true;

            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
            columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
            columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            //Set columns
            SetUpColumnsV();

            //Add rows
            FillV();

            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["grouperFIMF_RowHV_" + this.Module.ModuleElement.ModuleID.ToString()], 20));

            gridControl.EndInit();
            changingRowHeight = false;
        }

        /// <summary>
        /// Creates two columns, "Header" and "Value", each 150 wide unless a width is saved. Their
        /// order matters, because KeepSettings reads Columns[0] and Columns[1] as header and value
        /// widths.
        /// </summary>
        void SetUpColumnsV()
        {
            this.gridControl.Columns.Clear();
            AddColumnV("Header", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Header], cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIMF_ColWVH_" + this.Module.ModuleElement.ModuleID.ToString()], 150));
            AddColumnV("Value", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Value], cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIMF_ColWVV_" + this.Module.ModuleElement.ModuleID.ToString()], 150));
        }

        void AddColumnV(string columnName, string title, int colWidth)
        {
            Column col = new Column(columnName);
            col.Title = title;
            col.Visible = true;
            col.ReadOnly = true;
            col.MinWidth = 20;
            // Same clamp as in AddColumnH: 10 becomes 20, while 0 or less is kept.
            if (colWidth < col.MinWidth && colWidth > 0) colWidth = col.MinWidth;
            col.Width = colWidth;
            col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            col.CanBeGrouped = false;
            col.CanBeSorted = false;
            this.gridControl.Columns.Add(col);
        }

        /// <summary>
        /// Clears the rows and checks for an idle record again, so it can run on its own without
        /// BuildGridV's earlier checks.
        /// </summary>
        void FillV()
        {
            this.gridControl.DataRows.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) return;

            foreach (IField fld in Module.Fields.GetFieldGroup(128001))
            {
                AddRowV(fld);
            } //foreach
        }

        /// <summary>
        /// The element is kept on the row Tag, whereas the horizontal layout keeps it on each cell.
        /// </summary>
        void AddRowV(IField field)
        {
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full) return;

            IFieldElement el = field.FieldElements[1];

            if (field == null || el == null) return;

            DataRow row = this.gridControl.DataRows.AddNew();
            // Starting height only; BuildGridV replaces it through ChangeRowHeight once all rows
            // exist.
            row.Height = 20;
            row.Tag = el;

            foreach (DataCell cell in row.Cells)
            {
                cell.MouseDown += new System.Windows.Forms.MouseEventHandler(cell_MouseDown);
            }

            // The header cell cannot become current and uses the button colour, so it reads as a
            // label beside the value cell.
            row.Cells[0].CanBeCurrent = false;
            row.Cells[0].BackColor = SystemColors.ButtonFace;
            row.Cells[0].Value = field.FieldDetail.UserHeader;

            row.Cells[1].BackColor = SystemColors.Window; //normal mini detail
            row.Cells[1].Value = el[eFieldValueKey.System];

            //event to resize fields
            row.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            row.EndEdit();
        }

        #endregion


        #region | EVENTS - parent |

        private void Module_RecordInfoChanged(IModule module)
        {
            if (this.Parent.Parent.Visible) BuildGrid();
        }

        /// <summary>
        /// Rebuilds only when the control's grandparent is visible, so this control must sit two
        /// levels deep in a parent chain. A hidden grid keeps its old content until an event
        /// arrives while it is visible.
        /// </summary>
        private void Module_RecordFilled(IModule module)
        {
            if (this.Parent.Parent.Visible) BuildGrid();
        }

        private void Module_RecordAdded(IModule module)
        {
            if (this.Parent.Parent.Visible) BuildGrid();
        }

        private void Module_RecordSaved(IModule module)
        {
            if (this.Parent.Parent.Visible) BuildGrid();
        }

        private void Module_RecordDeleted(IModule module)
        {
            if (this.Parent.Parent.Visible) BuildGrid();
        }

        private void Module_RecordGrouper(IModule module)
        {
            if (this.Parent.Parent.Visible) BuildGrid();
        }
        #endregion


        #region | EVENTS - grid |

        /// <summary>
        /// Only the right button opens the menu. The cell-relative point is converted to grid
        /// coordinates; because the grid is docked to fill at 0,0, those coordinates match this
        /// control's.
        /// </summary>
        private void cell_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (PopUpMenu == null) return;
            if (e.Button == System.Windows.Forms.MouseButtons.Right) //context menu
            {
                PopUpMenu.Show(this, (sender as Cell).ClientPointToGrid(new Point(e.X, e.Y)));
            }
        }

        /// <summary>
        /// Changes row heights. We do this because we do not want wordwrap
        /// but non-wordwrap causes wrapping of text on copy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            // Applying a height to all rows raises HeightChanged on each of them, and this check
            // stops that cascade. Data rows and the header row both send their events here, so
            // resizing either one resizes all rows.
            if (changingRowHeight) return;

            Row r = null;
            if (sender is Row) r = (Row)sender;
            if (r == null) return;

            ChangeRowHeight(r.Height);
        }

        #endregion

        #region | DISPOSE |

        /// <summary>
        /// Removes every handler this control attached to the module, rows, cells and header row,
        /// then disposes the grid and the menu. After this call Module and CoreController are null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            if (disposing)
            {
                if (Module != null)
                {
                    Module.RecordFilled -= new RecordFilledEventHandler(Module_RecordFilled);
                    Module.RecordAdded -= new RecordAddedEventHandler(Module_RecordAdded);
                    Module.RecordSaved -= new RecordSavedEventHandler(Module_RecordSaved);
                    Module.RecordDeleted -= new RecordDeletedEventHandler(Module_RecordDeleted);
                    Module.RecordGrouper -= new RecordGrouperEventHandler(Module_RecordGrouper);
                }

                if (gridControl != null)
                {
                    if (columnManagerRow1 != null) columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
                    // Handlers were attached per cell and per row in AddRowH and AddRowV, so they
                    // are removed by walking the same rows before the grid is cleared.
                    foreach (DataRow dr in gridControl.DataRows)
                    {
                        foreach (DataCell dc in dr.Cells)
                        {
                            dc.MouseDown -= new System.Windows.Forms.MouseEventHandler(cell_MouseDown);
                        }
                        dr.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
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


        #region Designer Code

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
            gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent | Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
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
            gridControl.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            // 
            // groupByRow2
            // 
            groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            groupByRow2.Visible = false;
            // 
            // GrouperCMG
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl);
            Name = "GrouperCMG";
            Size = new System.Drawing.Size(261, 289);
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataRow1).EndInit();
            ((System.ComponentModel.ISupportInitialize)columnManagerRow1).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
