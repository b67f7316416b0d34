/*
 * Shows the record-information fields of a cControlFileFields collection as a one-column list of
 * their UserHeader texts, and lets the user reorder or remove them. Fill loads the grid through
 * AddField, which skips fields that have no position or are grouped or hidden, and each row keeps
 * its field in Tag. The IsCurrentChanged handler keeps currentDataRow pointing at the highlighted
 * row, and the up, down and remove actions all work from that row. A move swaps the two fields'
 * RecordInfoField numbers and then swaps the fields between the two rows. A removal sets the
 * field's number to 0 and raises ControlFileFieldRemove; any change reported by
 * KeepRecordInfoField marks Fields.IsUpdated.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    public partial class ControlFileRecordInfoList : UserControl
    {

        /// <summary>
        /// Raised after the current row has been removed from the grid, passing the field that row
        /// held.
        /// </summary>
        public event ControlFileFieldRemoveEventHandler ControlFileFieldRemove;


        /// <summary>
        /// Row most recently made current, painted yellow; null after Clear, and after its own row
        /// is removed.
        /// </summary>
        private Xceed.Grid.DataRow currentDataRow;

        /// <summary>
        /// Set by Fill; Include, moves and removals flag changes on this collection, so Fill must
        /// run first.
        /// </summary>
        cControlFileFields Fields { get; set; }

        public ControlFileRecordInfoList()
        {
            InitializeComponent();

            // Prepare.
            currentDataRow = null;
            // Must follow InitializeComponent, because it configures the gridControl and
            // columnManagerRow1 created there.
            SetUpDataGrid();

            // Set tool tips.
            this.wbtnUp.ToolTipText = "Move field up";
            this.wbtnDown.ToolTipText = "Move field down";
            this.wbtnRemove.ToolTipText = "Remove field";

            // Wire up events.
            this.wbtnUp.Click += new EventHandler(this.wbtnUp_Click);
            this.wbtnDown.Click += new EventHandler(this.wbtnDown_Click);
            this.wbtnRemove.Click += new EventHandler(this.wbtnRemove_Click);

            // Wire up paint event.
            this.pnlButtons.Paint += this.pnlButtons_Paint;
        }

        /// <summary>
        /// Restores the normal window colours on the single cell, undoing the yellow highlight set
        /// when a row became current.
        /// </summary>
        private void SetDataRowColour(cControlFileField field, Xceed.Grid.DataRow dataRow)
        {
            dataRow.Cells[0].BackColor = SystemColors.Window;
            dataRow.Cells[0].ForeColor = SystemColors.WindowText;
        }

        /// <summary>
        /// Builds the single read-only "FieldList" column with an empty title, and turns off the
        /// grid's own selection so the yellow colouring is the only current-row marker.
        /// </summary>
        private void SetUpDataGrid()
        {
            // Set up the data grid.
            this.gridControl.BeginInit();

            this.gridControl.AllowCellNavigation = true;
            this.gridControl.BorderStyle = BorderStyle.FixedSingle;
            this.gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.None;
            this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
            this.gridControl.HideSelection = true;
            this.gridControl.SelectionMode = SelectionMode.None;
            this.gridControl.ShowFocusRectangle = false;
            this.gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;

            this.gridControl.RowSelectorPane.Visible = true;
            this.gridControl.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;

            this.gridControl.DataRows.Clear();
            this.gridControl.Columns.Clear();

            // Setup the column manager row to look MODERN with no grid.
            columnManagerRow1.AllowSort = false;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = Xceed.Grid.ShowFixedColumnSplitter.WhenFixedColumnsExist;

            // Add a single column
            Xceed.Grid.Column col = new Xceed.Grid.Column("FieldList");
            col.Title = "";
            col.Visible = true;
            col.ReadOnly = true;
            // Takes the grid width at construction time, which is 227 in the designed layout.
            col.Width = this.gridControl.Width;
            col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            col.CanBeGrouped = false;
            col.CanBeSorted = false;

            this.gridControl.Columns.Add(col);

            // Finish up.
            this.gridControl.EndInit();
        }

        /// <summary>
        /// Returns null and adds nothing for a field with RecordInfoField 0 or less, a grouped
        /// field, or access level None, AltVisible or Alternate. Otherwise it appends a row showing
        /// UserHeader with the field in Tag. Example: a field with RecordInfoField 0 is not listed.
        /// </summary>
        private Xceed.Grid.DataRow AddField(cControlFileField field)
        {
            if (field.RecordInfoField <= 0)
            {
                return null;
            }

            if(field.GroupType != eGroupType.NONE ||
                field.AccessLevel == eAccessLevel.None ||
                field.AccessLevel == eAccessLevel.AltVisible ||
                field.AccessLevel == eAccessLevel.Alternate)
                { 
                return null;
            }

            Xceed.Grid.DataRow dataRow = this.gridControl.DataRows.AddNew();
            SetDataRowColour(field, dataRow);
            dataRow.Cells[0].CanBeCurrent = true;
            dataRow.Cells[0].Value = field.UserHeader;
            dataRow.Height = 20;
            dataRow.Tag = field;

            // Subscribed per row so that the handler receives the row itself as sender.
            dataRow.IsCurrentChanged += this.gridControl_DataRow_IsCurrentChanged;

            foreach (Xceed.Grid.DataCell dataCell in dataRow.Cells)
            {
                dataCell.DoubleClick += this.gridControl_Cell_DoubleClick;
            }

            // Finish up.
            dataRow.EndEdit();
            return dataRow;
        }

        /// <summary>
        /// Rows stay in place and the fields move between them. Example: field A (number 3) in row
        /// 2 moves up to row 1, which holds B (number 2). A gets 2, B gets 3, row 1 now shows A and
        /// row 2 shows B, and row 1 becomes current.
        /// </summary>
        private void MoveDataRow(Xceed.Grid.DataRow rowFrom, Xceed.Grid.DataRow rowTo)
        {

            // NOTE : This step is important to prevent duplicates.
            // The rows are different but the fields could be the same, as this is a scrolling control.
            // In other controls the rows are swapped and the fields remain fixed.

            cControlFileField fieldFrom = (cControlFileField)rowFrom.Tag;
            cControlFileField fieldTo = (cControlFileField)rowTo.Tag;

            // Switch the sort orders.
            int nSortFrom = fieldFrom.RecordInfoField;
            if (fieldFrom.KeepRecordInfoField(fieldTo.RecordInfoField))
            {
                Fields.IsUpdated = true;
            }

            if (fieldTo.KeepRecordInfoField(nSortFrom))
            {
                Fields.IsUpdated = true;
            }

            MoveField(rowFrom, fieldTo);
            MoveField(rowTo, fieldFrom);

            // Focus on the moved row.
            this.gridControl.CurrentRow = rowTo;
        }

        /// <summary>
        /// Repaints the row, replaces its text and retags it with the field now shown in that slot.
        /// </summary>
        private void MoveField(Xceed.Grid.DataRow dataRow, cControlFileField field)
        {
            SetDataRowColour(field, dataRow);
            dataRow.Cells[0].Value = field.UserHeader;
            dataRow.Tag = field;
        }
        /// <summary>
        /// Only reset, to false, at the end of Fill, and only when no visible row was found.
        /// </summary>
        public bool IsUpdated { get; private set; }

        public void SetFocus()
        {
        }

        /// <summary>
        /// Also drops currentDataRow, so the buttons do nothing until a row becomes current again.
        /// </summary>
        public void Clear()
        {
            // Clear the grid.
            this.gridControl.DataRows.Clear();
            this.currentDataRow = null;
        }

        /// <summary>
        /// BeginInit and EndInit bracket the clearing and adding of rows; the first visible row is
        /// then made current.
        /// </summary>
        public void Fill(cControlFileFields fields)
        {
            // Block events.
            this.gridControl.BeginInit();

            // Clear and fill the grid.
            Clear();
            this.Fields = fields;

            foreach (cControlFileField field in fields.RecordInformationFieldList())
            {
                AddField(field);
            }

            // Unblock events.
            this.gridControl.EndInit();

            // Focus on the first row.
            foreach (Xceed.Grid.DataRow dataRow in this.gridControl.DataRows)
            {
                if (dataRow.Visible)
                {
                    this.gridControl.CurrentRow = dataRow;
                    // Returning here skips the IsUpdated reset below.
                    return;
                }
            }

            IsUpdated = false;
        }

        /// <summary>
        /// The field is given the next position, the row count plus one (4 rows gives 5), before
        /// AddField runs. A field that still had a number of 0 would otherwise be rejected by
        /// AddField's first check.
        /// </summary>
        public void Include(cControlFileField field)
        {
            if (field.KeepRecordInfoField(this.gridControl.DataRows.Count + 1))
            {
                Fields.IsUpdated = true;
            }

            // Block events.
            this.gridControl.BeginInit();

            // Add the field to the display list.
            Xceed.Grid.DataRow dataRow = AddField(field);

            // Unblock events.
            this.gridControl.EndInit();

            // Focus on the added field.
            this.gridControl.CurrentRow = dataRow;
        }

        /// <summary>
        /// Refreshes the text and colours of every row whose field has the same FieldID; the Tag is
        /// left as it was.
        /// </summary>
        public void Reload(cControlFileField field)
        {
            // Find the matching data row.
            foreach (Xceed.Grid.DataRow dataRow in this.gridControl.DataRows)
            {
                if (dataRow.Tag is cControlFileField &&
                    ((cControlFileField)dataRow.Tag).FieldID == field.FieldID)
                {
                    // Reload field.
                    SetDataRowColour(field, dataRow);
                    dataRow.Cells[0].Value = field.UserHeader;
                }
            }
        }

        /// <summary>
        /// Moves only the grid's current row and does not reorder fields; it returns false when
        /// there are fewer than two rows.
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

        /// <summary>
        /// Does nothing without a current field row. Otherwise it removes the row, sets the field's
        /// position to 0 so AddField would skip it, and then notifies subscribers.
        /// </summary>
        private void OnControlFileFieldRemove()
        {
            // Does some field qualify?
            if (currentDataRow == null ||
                currentDataRow.Tag is not cControlFileField)
            {
                return;
            }
            
            // Retrieve field from the currently focussed data grid element.
            cControlFileField cFileField = ((cControlFileField)currentDataRow.Tag);

            Xceed.Grid.DataRow removedRow = currentDataRow;
            this.gridControl.DataRows.Remove(currentDataRow);
            // If the removal makes another row current, its handler replaces currentDataRow; only
            // a reference still pointing at the removed row is cleared.
            if (currentDataRow == removedRow)
            {
                currentDataRow = null;
            }

            if (cFileField.KeepRecordInfoField(0))
            {
                Fields.IsUpdated = true;
            }

            if (this.ControlFileFieldRemove != null)
            {
                this.ControlFileFieldRemove(cFileField);
            }
        }

        /// <summary>
        /// Rows without a field in Tag are ignored. A row that becomes current is stored, painted
        /// yellow and scrolled into view, and any exception from scrolling is swallowed. A row that
        /// stops being current gets window colours through currentDataRow.
        /// </summary>
        private void gridControl_DataRow_IsCurrentChanged(object sender, System.EventArgs e)
        {
            if (((Xceed.Grid.DataRow)sender).Tag is not cControlFileField)
            {
                return;
            }
            cControlFileField field = (cControlFileField)((Xceed.Grid.DataRow)sender).Tag;

            if (((Xceed.Grid.DataRow)sender).IsCurrent)
            {
                currentDataRow = (Xceed.Grid.DataRow)sender;
                currentDataRow.Cells[0].BackColor = Color.Yellow;
                currentDataRow.Cells[0].ForeColor = SystemColors.WindowText;

                // Ensure DataRow is visible.
                try
                {
                    currentDataRow.BringIntoView();
                }
                catch { }

            }
            else
            {
                SetDataRowColour(field, currentDataRow);
            }
        }

        /// <summary>
        /// Double-clicking removes the field of currentDataRow, the same as the remove button.
        /// </summary>
        private void gridControl_Cell_DoubleClick(object sender, System.EventArgs e)
        {
            this.OnControlFileFieldRemove();
        }

        /// <summary>
        /// Ignored at index 0 or with no current field row; otherwise the field swaps places with
        /// the row above.
        /// </summary>
        private void wbtnUp_Click(object sender, System.EventArgs e)
        {
            // If we are at the first item or we don't have a field do nothing!
            if (currentDataRow == null ||
                currentDataRow.Index == 0 ||
                currentDataRow.Tag is not cControlFileField)
            {
                return;
            }

            // Move row up.
            Xceed.Grid.DataRow nfrom = (Xceed.Grid.DataRow)this.currentDataRow;
            Xceed.Grid.DataRow nTo = this.gridControl.DataRows[this.currentDataRow.Index - 1];

            this.MoveDataRow(nfrom, nTo);
        }

        /// <summary>
        /// Ignored on the last row or with no current field row; otherwise the field swaps places
        /// with the row below.
        /// </summary>
        private void wbtnDown_Click(object sender, System.EventArgs e)
        {
            // We can't go down the list if pointing to last field or do nothing if no field selected.
            if (currentDataRow == null ||
                (currentDataRow.Index + 1) >= this.gridControl.DataRows.Count ||
                currentDataRow.Tag is not cControlFileField)
            {
                return;
            }

            // Move row down.
            Xceed.Grid.DataRow nfrom = (Xceed.Grid.DataRow)this.currentDataRow;
            Xceed.Grid.DataRow nTo = this.gridControl.DataRows[this.currentDataRow.Index + 1];

            this.MoveDataRow(nfrom, nTo);
        }

        private void wbtnRemove_Click(object sender, System.EventArgs e)
        {
            OnControlFileFieldRemove();
        }

        /// <summary>
        /// Draws a one-pixel black vertical line at the buttons panel's right edge, x = Width - 1
        /// (24 at the designed width of 25).
        /// </summary>
        private void pnlButtons_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            {
                var pen = new Pen(Color.Black, 1);
                Point right = new Point(this.pnlButtons.Width - 1, this.pnlButtons.Top);
                Point left = new Point(this.pnlButtons.Width - 1, this.pnlButtons.Height);

                g.DrawLine(pen, right, left);
            }
        }
    }
}
