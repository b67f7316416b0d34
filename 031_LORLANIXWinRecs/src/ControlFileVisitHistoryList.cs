/*
 * Shows the fields of an IVisitHistoryFields collection as a one-column Xceed grid, in the order
 * GetEnumeratorSort gives, and lets the user reorder or remove them. Each row keeps its
 * IVisitHistoryField in Tag, and every other method reads the field back from there. Each row's
 * IsCurrentChanged handler tracks the selected row in currentDataRow and paints it yellow; the up,
 * down and remove buttons and cell double-clicks act on that row. Moves and removals change sort
 * orders through KeepSortOrder, and each call that returns true sets Fields.IsUpdated. Fields is
 * assigned only in Fill, so Include, moves and removals rely on Fill having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.UI;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public class ControlFileVisitHistoryList : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlSummary;
        private System.Windows.Forms.Panel pnlList;
        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private WinRecsButton wbtnRemove;
        private WinRecsButton wbtnDown;
        private WinRecsButton wbtnUp;

        public ControlFileVisitHistoryList()
        {
            InitializeComponent();

            // currentDataRow starts empty, so the button handlers return early until a row becomes
            // current.
            currentDataRow = null;
            SetUpDataGrid();

            wbtnUp.ToolTipText = "Move field up";
            wbtnDown.ToolTipText = "Move field down";
            wbtnRemove.ToolTipText = "Remove field";

            wbtnUp.Click += new System.EventHandler(this.wbtnUp_Click);
            wbtnDown.Click += new System.EventHandler(this.wbtnDown_Click);
            wbtnRemove.Click += new System.EventHandler(this.wbtnRemove_Click);
            pnlButtons.Paint += new PaintEventHandler(this.pnlButtons_Paint);
        }

        /// <summary>
        /// The collection passed to Fill; this control writes only its IsUpdated flag.
        /// </summary>
        private IVisitHistoryFields Fields { get; set; }

        /// <summary>
        /// Puts the first cell back to the system window colours, which undoes the yellow highlight
        /// of the current row.
        /// </summary>
        private void SetDataRowColour(DataRow dataRow)
        {
            dataRow.Cells[0].BackColor = SystemColors.Window;
            dataRow.Cells[0].ForeColor = SystemColors.WindowText;
        }

        /// <summary>
        /// Clears any rows and columns and builds a single read-only, unsortable column as wide as
        /// the grid. The grid's own selection is switched off, so the current row is shown only by
        /// the colours set in the IsCurrentChanged handler.
        /// </summary>
        private void SetUpDataGrid()
        {
            this.gridControl.BeginInit();
            this.gridControl.AllowCellNavigation = true;
            this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.None;
            this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
            this.gridControl.HideSelection = true;
            this.gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridControl.ShowFocusRectangle = false;
            this.gridControl.UIStyle = Xceed.UI.UIStyle.System;
            this.gridControl.RowSelectorPane.Visible = true;
            this.gridControl.ScrollBars = GridScrollBars.ForcedVertical;

            this.gridControl.DataRows.Clear();
            this.gridControl.Columns.Clear();
            this.columnManagerRow1.AllowSort = false;
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;

            Xceed.Grid.Column colField = new Xceed.Grid.Column("FieldList");
            colField.Title = "";
            colField.Visible = true;
            colField.ReadOnly = true;
            colField.Width = gridControl.Width;
            colField.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            colField.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            colField.CanBeGrouped = false;
            colField.CanBeSorted = false;
            this.gridControl.Columns.Add(colField);

            this.gridControl.EndInit();
        }

        /// <summary>
        /// Returns null without adding a row when SortOrder is 0 or less, so a field with sort
        /// order 0 is left out of the list. Otherwise the row gets the field's header as its text,
        /// the field as its Tag, and its own IsCurrentChanged and per-cell DoubleClick handlers.
        /// </summary>
        private DataRow AddField(IVisitHistoryField field)
        {
            // only add if included
            if(field.SortOrder <= 0)
                return null;

            DataRow dataRow = this.gridControl.DataRows.AddNew();
            SetDataRowColour(dataRow);

            dataRow.Cells[0].CanBeCurrent = true;
            dataRow.Cells[0].Value = field.Header;
            dataRow.Height = 20;
            dataRow.Tag = field;

            dataRow.IsCurrentChanged += new EventHandler(this.gridControl_DataRow_IsCurrentChanged);

            foreach (DataCell cell in dataRow.Cells)
            {
                cell.DoubleClick += new EventHandler(this.gridControl_Cell_DoubleClick);
            }

            dataRow.EndEdit();

            return dataRow;
        }

        /// <summary>
        /// The two rows stay where they are; instead the fields exchange sort orders and then
        /// exchange row text and Tag. For example, with A (order 1) in row 0 and B (order 2) in row
        /// 1, moving A down gives A order 2 and B order 1, row 0 shows B and row 1 shows A.
        /// </summary>
        private void MoveDataRow(DataRow rowFrom, DataRow rowTo)
        {
            IVisitHistoryField fieldFrom = (IVisitHistoryField)rowFrom.Tag;
            IVisitHistoryField fieldTo = (IVisitHistoryField)rowTo.Tag;

            // Read before the first KeepSortOrder call, because that call may change
            // fieldFrom.SortOrder, and fieldTo must receive the old value.
            int sortFrom = fieldFrom.SortOrder;
            if(fieldFrom.KeepSortOrder(fieldTo.SortOrder) == true)
            {
                Fields.IsUpdated = true;
            }
            if(fieldTo.KeepSortOrder(sortFrom) == true)
            {
                Fields.IsUpdated = true;
            }

            MoveField(rowFrom, fieldTo);
            MoveField(rowTo, fieldFrom);

            // Makes the row that now holds the moved field current, so the highlight follows it
            // through the IsCurrentChanged handler.
            this.gridControl.CurrentRow = rowTo;
        }

        private void MoveField(DataRow dataRow, IVisitHistoryField field)
        {
            SetDataRowColour(dataRow);

            dataRow.Cells[0].Value = field.Header;
            dataRow.Tag = field;

        }

        public bool IsUpdated { get; private set; }

        public void SetFocus()
        {
        }

        /// <summary>
        /// currentDataRow is reset because the rows it could point to are gone.
        /// </summary>
        public void Clear()
        {
            this.gridControl.DataRows.Clear();
            this.currentDataRow = null;
        }

        /// <summary>
        /// BeginInit and EndInit wrap the whole batch of rows. Rows follow the order of
        /// GetEnumeratorSort, and fields with sort order 0 or less get no row.
        /// </summary>
        public void Fill(IVisitHistoryFields fields)
        {
            this.gridControl.BeginInit();

            Clear();
            this.Fields = fields;
            foreach (IVisitHistoryField field in fields.GetEnumeratorSort())
            {
                AddField(field);
            }

            this.gridControl.EndInit();

            // The first visible row is made current, which highlights it and sets currentDataRow.
            foreach (DataRow dataRow in this.gridControl.DataRows)
            {
                if (dataRow.Visible == true)
                {
                    this.gridControl.CurrentRow = dataRow;
                    return;
                }
            }

            this.IsUpdated = false;
        }

        public void Include(IVisitHistoryField field)
        {
            // The new field is asked to keep sort order Count + 1, so with three rows listed it
            // gets 4 and sorts after them.
            if (field.KeepSortOrder(this.gridControl.DataRows.Count + 1) == true)
            {
                Fields.IsUpdated = true;
            }

            this.gridControl.BeginInit();

            DataRow dataRow = AddField(field);

            this.gridControl.EndInit();

            this.gridControl.CurrentRow = dataRow;
        }

        /// <summary>
        /// Rows are matched by FieldKey, not by object, so a different instance with the same key
        /// refreshes the shown header; the row's Tag keeps the object it already had.
        /// </summary>
        public void Reload(IVisitHistoryField field)
        {
            for(int i = 0; i < this.gridControl.DataRows.Count; i++)
            {
                DataRow dataRow = this.gridControl.DataRows[i];
                if (dataRow.Tag is IVisitHistoryField && ((IVisitHistoryField)dataRow.Tag).FieldKey == field.FieldKey)
                {
                    SetDataRowColour(dataRow);
                    dataRow.Cells[0].Value = field.Header;
                }
            }
        }

        /// <summary>
        /// Moves only the grid's current row, not the field, so sort orders are untouched; returns
        /// false when there are fewer than two rows.
        /// </summary>
        public bool MoveKeyUp()
        {
            if (this.gridControl.DataRows.Count > 1)
            {
                this.gridControl.MoveCurrentRow(Xceed.Grid.VerticalDirection.Up);
                return true;
            }
            return false;
        }

        public bool MoveKeyDown()
        {
            if (this.gridControl.DataRows.Count > 1)
            {
                this.gridControl.MoveCurrentRow(Xceed.Grid.VerticalDirection.Down);
                return true;
            }
            return false;
        }

        // event handling
        private DataRow currentDataRow;

        /// <summary>
        /// Raised after a removal, with the removed field as its argument.
        /// </summary>
        public event ControlFileVisitHistoryRemoveEventHandler ControlFileVisitHistoryRemove;

        /// <summary>
        /// Removes the current row and asks the field to keep sort order 0, so later calls to
        /// AddField leave it out, then notifies listeners.
        /// </summary>
        private void OnControlFileFieldRemove()
        {
            if (currentDataRow == null || !(currentDataRow.Tag is IVisitHistoryField))
                return;
            IVisitHistoryField field = (IVisitHistoryField)currentDataRow.Tag;
            // Removing the row can make another row current, and the handler then points
            // currentDataRow at it; the field is cleared only if it still refers to the removed
            // row.
            DataRow removedRow = currentDataRow;
            this.gridControl.DataRows.Remove(currentDataRow);
            if (currentDataRow == removedRow)
                currentDataRow = null;
            if (field.KeepSortOrder(0))
            {
                Fields.IsUpdated = true;
            }

            if (ControlFileVisitHistoryRemove != null)
                ControlFileVisitHistoryRemove(field);
        }

        /// <summary>
        /// Rows without a field in Tag are ignored. A row becoming current is painted yellow and
        /// scrolled into view, and any exception from scrolling is swallowed. When a row stops
        /// being current, the colours of currentDataRow are reset.
        /// </summary>
        private void gridControl_DataRow_IsCurrentChanged(object sender, EventArgs e)
        {
            if (!(((DataRow)sender).Tag is IVisitHistoryField))
                return;

            if (((DataRow)sender).IsCurrent == true)
            {
                currentDataRow = (DataRow)sender;
                currentDataRow.Cells[0].BackColor = Color.Yellow;
                currentDataRow.Cells[0].ForeColor = SystemColors.WindowText;
                try
                {
                    currentDataRow.BringIntoView();
                }
                catch
                {
                }
            }
            else
            {
                SetDataRowColour(currentDataRow);
            }
        }

        /// <summary>
        /// A double-click on any cell removes the current row, the same as the remove button.
        /// </summary>
        private void gridControl_Cell_DoubleClick(object sender, EventArgs e)
        {
            OnControlFileFieldRemove();
        }

        private void wbtnUp_Click(object sender, System.EventArgs e)
        {
            // Returns on the first row, since there is no row above to exchange with.
            if (currentDataRow == null || currentDataRow.Index == 0 || !(currentDataRow.Tag is IVisitHistoryField))
                return;
            DataRow rowFrom = currentDataRow;
            DataRow rowTo = this.gridControl.DataRows[currentDataRow.Index - 1];
            MoveDataRow(rowFrom, rowTo);
        }

        private void wbtnDown_Click(object sender, System.EventArgs e)
        {
            // Returns on the last row; for example, with three rows, index 2 gives 2 + 1 >= 3.
            if (currentDataRow == null || currentDataRow.Index + 1 >= this.gridControl.DataRows.Count || !(currentDataRow.Tag is IVisitHistoryField))
                return;
            DataRow rowFrom = currentDataRow;
            DataRow rowTo = this.gridControl.DataRows[currentDataRow.Index + 1];
            MoveDataRow(rowFrom, rowTo);
        }

        private void wbtnRemove_Click(object sender, System.EventArgs e)
        {
            OnControlFileFieldRemove();
        }

        /// <summary>
        /// Draws a one-pixel black line down the right edge of the button panel.
        /// </summary>
        private void pnlButtons_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            {
                // Draw the right border of the panel
                Pen pen = new Pen(System.Drawing.Color.Black, 1);
                var startPoint = new System.Drawing.Point(this.pnlButtons.Width - 1, this.pnlButtons.Top);
                var endPoint = new System.Drawing.Point(this.pnlButtons.Width - 1, this.pnlButtons.Height);
                g.DrawLine(pen, startPoint, endPoint);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlFileVisitHistoryList));
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlSummary = new System.Windows.Forms.Panel();
            this.pnlList = new System.Windows.Forms.Panel();
            this.gridControl = new Xceed.Grid.GridControl();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.wbtnDown = new LORLANIX.WinRecs.WinRecsButton();
            this.wbtnUp = new LORLANIX.WinRecs.WinRecsButton();
            this.wbtnRemove = new LORLANIX.WinRecs.WinRecsButton();
            this.pnlButtons.SuspendLayout();
            this.pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.AutoScroll = true;
            this.pnlButtons.Controls.Add(this.wbtnRemove);
            this.pnlButtons.Controls.Add(this.wbtnDown);
            this.pnlButtons.Controls.Add(this.wbtnUp);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtons.Location = new System.Drawing.Point(227, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(25, 458);
            this.pnlButtons.TabIndex = 58;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 400);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(227, 3);
            this.splitter1.TabIndex = 73;
            this.splitter1.TabStop = false;
            this.splitter1.Visible = false;
            // 
            // pnlSummary
            // 
            this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSummary.Location = new System.Drawing.Point(0, 403);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Size = new System.Drawing.Size(227, 55);
            this.pnlSummary.TabIndex = 72;
            this.pnlSummary.Visible = false;
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.gridControl);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(227, 458);
            this.pnlList.TabIndex = 71;
            // 
            // gridControl
            // 
            this.gridControl.DataRowTemplate = this.dataRowTemplate1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(227, 458);
            this.gridControl.TabIndex = 1;
            // 
            // wbtnDown
            // 
            this.wbtnDown.Image = ((System.Drawing.Image)(resources.GetObject("wbtnDown.Image")));
            this.wbtnDown.Location = new System.Drawing.Point(2, 26);
            this.wbtnDown.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            this.wbtnDown.Name = "wbtnDown";
            this.wbtnDown.Size = new System.Drawing.Size(20, 20);
            this.wbtnDown.TabIndex = 46;
            // 
            // wbtnUp
            // 
            this.wbtnUp.Image = ((System.Drawing.Image)(resources.GetObject("wbtnUp.Image")));
            this.wbtnUp.Location = new System.Drawing.Point(2, 3);
            this.wbtnUp.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            this.wbtnUp.Name = "wbtnUp";
            this.wbtnUp.Size = new System.Drawing.Size(20, 20);
            this.wbtnUp.TabIndex = 45;
            // 
            // wbtnRemove
            // 
            this.wbtnRemove.Image = ((System.Drawing.Image)(resources.GetObject("wbtnRemove.Image")));
            this.wbtnRemove.Location = new System.Drawing.Point(2, 52);
            this.wbtnRemove.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            this.wbtnRemove.Name = "wbtnRemove";
            this.wbtnRemove.Size = new System.Drawing.Size(20, 20);
            this.wbtnRemove.TabIndex = 47;
            // 
            // ControlFileVisitHistoryList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlSummary);
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ControlFileVisitHistoryList";
            this.Size = new System.Drawing.Size(252, 458);
            this.pnlButtons.ResumeLayout(false);
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
