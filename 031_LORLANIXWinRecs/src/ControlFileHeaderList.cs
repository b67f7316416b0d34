/*
 * Shows the headers of a set of control file fields in a one-column Xceed grid and lets the user
 * reorder them with up and down buttons. Fill loads a cControlFileFields collection, skips some
 * fields by group type and access level, and tags each remaining row with its field. When a row
 * becomes current it is highlighted yellow, stored in currentDataRow and reported through
 * ControlFileFieldListSelect. The up and down buttons swap list and group order between the
 * current field and its neighbour, push group order to the fields sharing a group, flag the
 * collection as updated and swap what the two rows show, so Fill must run before any move.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.UI;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public partial class ControlFileHeaderList : UserControl
    {
        /// <summary>
        /// Raised with the field of the current row when a row becomes current or when SetFocus is
        /// called; not raised while no row is current.
        /// </summary>
        public event ControlFileFieldSelectEventHandler ControlFileFieldListSelect;

        public ControlFileHeaderList()
        {
            InitializeComponent();

            this.currentDataRow = null;

            // Runs after InitializeComponent because it configures the grid and column manager row
            // that the designer code creates.
            this.SetUpDataGrid();

            this.wbtnUp.ToolTipText = "Move field up";
            this.wbtnDown.ToolTipText = "Move field down";

            this.wbtnUp.Click += new EventHandler(this.wbtnUp_Click);
            this.wbtnDown.Click += new EventHandler(this.wbtnDown_Click);

            this.pnlButtons.Paint += new PaintEventHandler(this.pnlButtons_Paint);
        }
        /// <summary>
        /// Set by Fill and cleared by Clear; the move methods read and flag it, so they rely on
        /// Fill having run.
        /// </summary>
        private cControlFileFields ControlFileFields { get; set; }
        /// <summary>
        /// Resets to window colours first so a reused row keeps no earlier colouring. The invisible
        /// check comes second, so an invisible field gets grey text over light grey even when it is
        /// also disabled.
        /// </summary>
        private void SetDataRowColour(cControlFileField field, DataRow dataRow)
        {
            dataRow.Cells[0].BackColor = SystemColors.Window;
            dataRow.Cells[0].ForeColor = SystemColors.WindowText;

            if (field.OriginalFieldEnabled == eFieldEnabled.Disable)
            {
                dataRow.Cells[0].BackColor = Color.LightGray;
            }

            if (field.FieldVisible == eFieldVisible.INVISIBLE)
            {
                dataRow.Cells[0].BackColor = Color.LightGray;
                dataRow.Cells[0].ForeColor = Color.DarkGray;
            }
        }
        /// <summary>
        /// Builds a single read-only, unsortable column sized to the grid's width at setup time.
        /// Grid selection is turned off, so the current row is shown only by the yellow back colour
        /// set in gridControl_DataRow_IsCurrentChanged.
        /// </summary>
        private void SetUpDataGrid()
        {
            this.gridControl.BeginInit();

            this.gridControl.AllowCellNavigation = true;
            this.gridControl.BorderStyle = BorderStyle.FixedSingle;
            this.gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.None;
            this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
            this.gridControl.HideSelection = true;
            this.gridControl.SelectionMode = SelectionMode.None;
            this.gridControl.ShowFocusRectangle = false;
            this.gridControl.UIStyle = UIStyle.System;

            this.gridControl.RowSelectorPane.Visible = true;

            this.gridControl.ScrollBars = GridScrollBars.Both;

            this.gridControl.DataRows.Clear();
            this.gridControl.Columns.Clear();

            this.columnManagerRow1.AllowSort = false;
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;

            Column column;

            column = new Column("FieldList");
            column.Title = "";
            column.Visible = true;
            column.ReadOnly = true;
            column.Width = this.gridControl.Width;
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = VerticalAlignment.Center;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;
            this.gridControl.Columns.Add(column);

            this.gridControl.EndInit();
        }
        private void AddField(cControlFileField field)
        {
            // Fields of the top group type and those with Visible, AltVisible or Grouper access
            // get no row, so a row index need not match the field's position in the collection.
            if (field.GroupType == eGroupType.Top ||
                field.AccessLevel == eAccessLevel.Visible ||
                field.AccessLevel == eAccessLevel.AltVisible ||
                field.AccessLevel == eAccessLevel.Grouper)
            {
                return;
            }

            DataRow dataRow;

            dataRow = this.gridControl.DataRows.AddNew();

            this.SetDataRowColour(field, dataRow);

            dataRow.Cells[0].CanBeCurrent = true;

            dataRow.Cells[0].Value = field.UserHeader;
            dataRow.Height = 20;
            // The tag is how every later handler finds the field behind a row.
            dataRow.Tag = field;

            dataRow.IsCurrentChanged += new EventHandler(gridControl_DataRow_IsCurrentChanged);

            foreach (DataCell dataCell in dataRow.Cells)
            {
                dataCell.DoubleClick += new EventHandler(gridControl_Cell_DoubleClick);
            }

            dataRow.EndEdit();
        }
        /// <summary>
        /// Swaps list order and group order between the two fields, then swaps which field each row
        /// displays. Example: pressing up on row 2 holding A (ListOrder 3) with row 1 holding B
        /// (ListOrder 2) gives A order 2 and B order 3; row 2 then shows B, row 1 shows A, and row
        /// 1 becomes current so the selection follows A.
        /// </summary>
        private void MoveDataRow(DataRow rowFrom, DataRow rowTo)
        {
            cControlFileField fieldFrom = (cControlFileField)rowFrom.Tag;
            cControlFileField fieldTo = (cControlFileField)rowTo.Tag;

            // Saved before fieldFrom is overwritten, otherwise fieldTo would get its own value
            // back. groupOrderFrom below is saved for the same reason.
            int listOrderFrom = fieldFrom.ListOrder;
            if (fieldFrom.KeepListOrder(fieldTo.ListOrder) == true)
            {
                this.ControlFileFields.IsUpdated = true;
            }
            if (fieldTo.KeepListOrder(listOrderFrom) == true)
            {
                this.ControlFileFields.IsUpdated = true;
            }

            int groupOrderFrom = fieldFrom.GroupOrder;
            if (fieldFrom.KeepGroupOrder(fieldTo.GroupOrder))
            {
                this.ControlFileFields.IsUpdated = true;
            }

            if (fieldTo.KeepGroupOrder(groupOrderFrom))
            {
                this.ControlFileFields.IsUpdated = true;
            }

            this.MoveField(rowFrom, fieldTo);
            this.MoveField(rowTo, fieldFrom);

            this.gridControl.CurrentRow = rowTo;
        }
        /// <summary>
        /// Also copies the field's group order to every field with the same GroupID, keeping group
        /// members in step after a swap.
        /// </summary>
        private void MoveField(DataRow dataRow, cControlFileField field)
        {
            UpdateFieldGroupOrder(field.GroupID, field.GroupOrder);
            SetDataRowColour(field, dataRow);
            dataRow.Cells[0].Value = field.UserHeader;
            dataRow.Tag = field;
        }
        private void UpdateFieldGroupOrder(int groupID, int groupOrder)
        {
            foreach (cControlFileField field in this.ControlFileFields)
            {
                if (field.GroupID == groupID && field.KeepGroupOrder(groupOrder))
                {
                    this.ControlFileFields.IsUpdated = true;
                }
            }
        }
        public bool IsUpdated { get; private set; }
        /// <summary>
        /// Raises the select event again for the row already current.
        /// </summary>
        public void SetFocus()
        {
            this.OnControlFileFieldListSelect();
        }
        public void Clear()
        {
            this.ControlFileFields = null;
            this.gridControl.DataRows.Clear();
            this.currentDataRow = null;
        }
        public void Fill(cControlFileFields fields)
        {
            this.Clear();

            this.ControlFileFields = fields;

            foreach (cControlFileField field in this.ControlFileFields)
            {
                this.AddField(field);
            }
        }
        /// <summary>
        /// Matches rows by FieldID rather than by reference, so an edited copy of a field still
        /// refreshes the row's colours and header text; the row's tag is left as it was.
        /// </summary>
        public void Reload(cControlFileField field)
        {
            foreach (DataRow dataRow in this.gridControl.DataRows)
            {
                if (dataRow.Tag is cControlFileField &&
                    ((cControlFileField)dataRow.Tag).FieldID == field.FieldID)
                {
                    this.SetDataRowColour(field, dataRow);

                    dataRow.Cells[0].Value = field.UserHeader;
                }
            }
        }
        /// <summary>
        /// Returns true whenever there are two or more rows, whether or not the current row could
        /// actually move up.
        /// </summary>
        public bool MoveKeyUp()
        {
            if (this.gridControl.DataRows.Count > 1)
            {
                this.gridControl.MoveCurrentRow(VerticalDirection.Up);
                return true;
            }
            else
                return false;
        }
        public bool MoveKeyDown()
        {
            if (this.gridControl.DataRows.Count > 1)
            {
                this.gridControl.MoveCurrentRow(VerticalDirection.Down);
                return true;
            }
            else
                return false;
        }
        private void OnControlFileFieldListSelect()
        {
            if (this.currentDataRow == null ||
                (currentDataRow.Tag is cControlFileField) == false)
            {
                return;
            }

            cControlFileField field = (cControlFileField)currentDataRow.Tag;

            if (ControlFileFieldListSelect != null)
            {
                this.ControlFileFieldListSelect(field);
            }
        }
        private void gridControl_DataRow_IsCurrentChanged(object sender, EventArgs e)
        {
            if (((DataRow)sender).Tag is cControlFileField == false)
            {
                return;
            }

            cControlFileField field = (cControlFileField)((DataRow)sender).Tag;

            // Row becoming current: remember it, highlight it, scroll to it and raise the select
            // event.
            if (((DataRow)sender).IsCurrent)
            {
                this.currentDataRow = (DataRow)sender;

                this.currentDataRow.Cells[0].BackColor = Color.Yellow;
                this.currentDataRow.Cells[0].ForeColor = SystemColors.WindowText;

                // Any exception from scrolling or from the select handlers is discarded, so it
                // does not interrupt the change of current row.
                try
                {
                    this.currentDataRow.BringIntoView();
                    OnControlFileFieldListSelect();
                }
                catch
                {
                }
            }
            else
            {
                // Row losing current status: SetDataRowColour re-applies the sender's field
                // colours to the row held in currentDataRow.
                SetDataRowColour(field, this.currentDataRow);
            }
        }
        private void gridControl_Cell_DoubleClick(object sender, EventArgs e)
        {
        }
        private void wbtnUp_Click(object sender, EventArgs e)
        {
            if (this.currentDataRow == null ||
                (currentDataRow.Tag is cControlFileField) == false)
            {
                return;
            }

            // Row 0 has no row above it to swap with.
            if (this.currentDataRow.Index == 0)
            {
                return;
            }

            DataRow rowFrom = this.currentDataRow;
            DataRow rowTo = this.gridControl.DataRows[currentDataRow.Index - 1];

            MoveDataRow(rowFrom, rowTo);
        }
        private void wbtnDown_Click(object sender, EventArgs e)
        {
            if (this.currentDataRow == null ||
                (currentDataRow.Tag is cControlFileField) == false)
            {
                return;
            }

            // Index + 1 equal to Count means the current row is the last one, so there is nothing
            // below to swap with.
            if (this.currentDataRow.Index + 1 >= this.gridControl.DataRows.Count)
            {
                return;
            }

            DataRow rowFrom = this.currentDataRow;
            DataRow rowTo = this.gridControl.DataRows[currentDataRow.Index + 1];

            MoveDataRow(rowFrom, rowTo);
        }
        /// <summary>
        /// Draws a one-pixel black line down the right edge of the button panel.
        /// </summary>
        private void pnlButtons_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;
            {
                Pen pen = new Pen(Color.Black, 1);

                Point p1;
                Point p2;
                p1 = new Point(this.pnlButtons.Width - 1, this.pnlButtons.Top);
                p2 = new Point(this.pnlButtons.Width - 1, this.pnlButtons.Height);
                graphics.DrawLine(pen, p1, p2);
            }
        }
        /// <summary>
        /// Disposes the designer's component container, if any, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
