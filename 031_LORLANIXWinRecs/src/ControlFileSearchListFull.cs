/*
 * Shows a one-column grid of control-file fields from which the user moves fields into a search
 * list. Fill clears the grid and adds one row per field that passes the filter in AddField. It
 * then hides rows whose field already has a SearchField above zero and makes the first visible row
 * current. The IsCurrentChanged handler records the current row in currentDataRow and paints it
 * yellow. A double-click on a cell, or the right button, hides that row and raises
 * ControlFileSearchListMove with its field, and Reload refreshes one row after its field changes
 * elsewhere.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
	public class ControlFileSearchListFull : UserControl
	{
        /// <summary>
        /// Row last made current or double-clicked. It is null after Clear and until a row becomes
        /// current, and while null a move request does nothing.
        /// </summary>
        private Xceed.Grid.DataRow currentDataRow;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Panel pnlSummary;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Splitter splitter1;
        private Xceed.Grid.GridControl gridControl;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private WinRecsButton wbtnRight;

		public event ControlFileSearchListMoveEventHandler ControlFileSearchListMove;

        public ControlFileSearchListFull()
		{
			// InitializeComponent must come first, because SetUpDataGrid and the handler wiring
			// below use the controls it creates.
			InitializeComponent();
            currentDataRow = null;	
			SetUpDataGrid();
			wbtnRight.ToolTipText = "Move field into list";
            wbtnRight.Click += wbtnRight_Click;
            pnlButtons.Paint += pnlButtons_Paint;
		}

        /// <summary>
        /// Both colours are reset to the window defaults first, so a reused row drops earlier
        /// colours such as the yellow highlight. The invisible check runs second, so a field that
        /// is both disabled and invisible ends with dark gray text on light gray.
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

		private void SetUpDataGrid()
		{
			// Selection and the focus rectangle are turned off, and the current row is marked only
			// by the colours set in the IsCurrentChanged handler. The single column is read-only
			// and sortable, and it takes the grid's width at the time of this call.
			gridControl.BeginInit();
			gridControl.AllowCellNavigation = true;
            gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.None;
			gridControl.FixedColumnSplitter.AllowRepositioning = false;
			gridControl.HideSelection = true;
			gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
			gridControl.ShowFocusRectangle = false;
			gridControl.UIStyle = Xceed.UI.UIStyle.System;
			gridControl.RowSelectorPane.Visible = true;
            gridControl.ScrollBars = GridScrollBars.Horizontal | GridScrollBars.ForcedVertical;
			gridControl.DataRows.Clear();
			gridControl.Columns.Clear();
			columnManagerRow1.AllowSort = true;
			columnManagerRow1.AllowColumnReorder = false;
			columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist;

			Column column = new Column("FieldList");
			column.Title = "";
			column.Visible = true;
			column.ReadOnly = true;
			column.Width = gridControl.Width;
			column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			column.CanBeGrouped = false;
			column.CanBeSorted = true;
			gridControl.Columns.Add(column);
			
			gridControl.EndInit();
		}

		/// <summary>
		/// Only Data group fields are added, and only if their access level is not None, AltVisible
		/// or Grouper and they have both a table name and a column name. Any other field is skipped
		/// silently. Each added row keeps its field in Tag, which every handler reads back.
		/// </summary>
		private void AddField(cControlFileField field)
		{
			// At this level we need to do filtering of what we don't allow to be added?

            if ((field.GroupType != eGroupType.Data) || (field.AccessLevel == eAccessLevel.None) ||
                (field.AccessLevel == eAccessLevel.AltVisible) || (field.AccessLevel == eAccessLevel.Grouper))
            {
                return;
            }

            if ((field.TableName.Length == 0) || (field.ColumnName.Length == 0))
            {
                return;
            }

			DataRow dataRow = gridControl.DataRows.AddNew();
			// Non-visual fields, etc may be a diff colour
            SetDataRowColour(field, dataRow);
			dataRow.Cells[0].CanBeCurrent = true;
			dataRow.Cells[0].Value = field.UserHeader;
			dataRow.Height = 20;
			dataRow.Tag = field;
			dataRow.IsCurrentChanged += new EventHandler(gridControl_DataRow_IsCurrentChanged);
			foreach (DataCell cell in dataRow.Cells)
			{
				cell.DoubleClick += new EventHandler(gridControl_Cell_DoubleClick);
			}
			// EndEdit commits the new row to the grid after its value, tag and handlers are set.
			dataRow.EndEdit();
		}

		public void Clear()
		{
			gridControl.DataRows.Clear();
			currentDataRow = null;
		}

		public void Fill(cControlFileFields fields)
		{
			Clear();
			// Fields are already sorted in user defined sequence order
			foreach (cControlFileField field in fields)
			{
                AddField(field);
			}
			// Rows are hidden only after all fields are added. If no row is left visible, no row
			// is made current and currentDataRow stays null from Clear.
			Supress();
			foreach (DataRow dataRow in gridControl.DataRows)
			{
				if (dataRow.Visible)
				{
					// Setting CurrentRow fires IsCurrentChanged, which stores and highlights this
					// row.
					gridControl.CurrentRow = dataRow;
					return;
				}
			}
		}

		/// <summary>
		/// Rows whose field has SearchField above zero are hidden, and every other row is shown,
		/// including any row whose Tag is not a field.
		/// </summary>
		public void Supress()
		{
			foreach(DataRow dataRow in gridControl.DataRows)
			{
                if ((dataRow.Tag is cControlFileField field) && (field.SearchField > 0))
				{
					dataRow.Visible = false;
				}
				else
				{
					dataRow.Visible = true;
				}
			}
		}

		/// <summary>
		/// Matches rows by FieldID and keeps scanning, so every matching row is updated. For
		/// example, a field whose SearchField changes from 0 to 2 has its row hidden.
		/// </summary>
		public void Reload(cControlFileField field)
		{
			foreach (DataRow dataRow in gridControl.DataRows)
			{
                if ((dataRow.Tag is cControlFileField gridField) && (gridField.FieldID == field.FieldID))
				{
                    // Non-visual fields, etc may be a diff colour
                    SetDataRowColour(field, dataRow);
                    dataRow.Cells[0].Value = field.UserHeader;
                    if (field.SearchField > 0)
					{
						dataRow.Visible = false;
					}
					else
					{
						dataRow.Visible = true;
					}
				}
			}
		}

		public bool MoveKeyUp()
        {
            // The count includes hidden rows, so this returns true whenever two or more rows
            // exist, even if the current row cannot move further.
            if (gridControl.DataRows.Count > 1)
            {
                gridControl.MoveCurrentRow(VerticalDirection.Up);
                return true;
            }
            return false;
		}

		public bool MoveKeyDown()
		{
			if (gridControl.DataRows.Count > 1)
			{
				gridControl.MoveCurrentRow(VerticalDirection.Down);
				return true;
			}
            return false;
        }

        private void OnControlFileSearchListMove()
		{
            // The row must still be visible, so a second click on a row already moved does not
            // raise the event twice.
            if ((currentDataRow != null) && currentDataRow.Visible && (currentDataRow.Tag is cControlFileField field))
			{	// just to be safe
				// The row is hidden before the event is raised, so subscribers see it as already
				// moved.
				currentDataRow.Visible = false;
				if (ControlFileSearchListMove != null)
				{
					ControlFileSearchListMove(field);
				}	
			}
		}

		private void gridControl_DataRow_IsCurrentChanged(object sender, EventArgs e)
		{
            if ((sender as DataRow).Tag is cControlFileField field)
            {
                if ((sender as DataRow).IsCurrent)
                {
                    currentDataRow = (DataRow)sender;
                    currentDataRow.Cells[0].BackColor = Color.Yellow;
                    currentDataRow.Cells[0].ForeColor = SystemColors.WindowText;
                    // Errors from BringIntoView are swallowed so the change of current row still
                    // takes effect.
                    try
                    {
                        currentDataRow.BringIntoView();
                    }
                    catch
                    {
                        // ignore - happens at times when various fields are being fiddled with
                    }
                }
                else
                {
                    // Non-visual fields, etc may be a diff colour
                    SetDataRowColour(field, (DataRow)sender);
                }
            }
		}

		private void gridControl_Cell_DoubleClick(object sender, EventArgs e)
		{
            if (((sender as DataCell).ParentRow as DataRow).Tag is cControlFileField)
            {
                // The clicked row is used directly, even if it never became the grid's current
                // row.
                currentDataRow = (DataRow)(sender as DataCell).ParentRow;
                OnControlFileSearchListMove();
            }
        }

        private void wbtnRight_Click(object sender, EventArgs e)
        {
            OnControlFileSearchListMove();
        }

        private void pnlButtons_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            Pen p = new Pen(Color.Black, 1.0f);
            // Draws a one-pixel black vertical line along the panel's right edge.
            Point point1 = new Point(pnlButtons.Width, pnlButtons.Top);
            Point point2 = new Point(pnlButtons.Width, pnlButtons.Height);
            graphics.DrawLine(p, point1, point2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are docked in reverse order of addition, so pnlButtons claims the right edge
        /// before pnlList fills the rest. The summary panel and splitter start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlFileSearchListFull));
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.pnlSummary = new System.Windows.Forms.Panel();
            this.pnlList = new System.Windows.Forms.Panel();
            this.gridControl = new Xceed.Grid.GridControl();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.wbtnRight = new WinRecsButton();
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
            this.pnlButtons.Controls.Add(this.wbtnRight);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtons.Location = new System.Drawing.Point(227, 0);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(25, 458);
            this.pnlButtons.TabIndex = 58;
            // 
            // pnlSummary
            // 
            this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSummary.Location = new System.Drawing.Point(0, 403);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Size = new System.Drawing.Size(227, 55);
            this.pnlSummary.TabIndex = 68;
            this.pnlSummary.Visible = false;
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.gridControl);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(227, 458);
            this.pnlList.TabIndex = 66;
            // 
            // gridControl
            // 
            this.gridControl.DataRowTemplate = this.dataRowTemplate1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(227, 458);
            this.gridControl.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 400);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(227, 3);
            this.splitter1.TabIndex = 69;
            this.splitter1.TabStop = false;
            this.splitter1.Visible = false;
            // 
            // wbtnRight
            // 
            this.wbtnRight.Image = ((System.Drawing.Image)(resources.GetObject("wbtnRight.Image")));
            this.wbtnRight.Location = new System.Drawing.Point(2, 3);
            this.wbtnRight.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
            this.wbtnRight.Name = "wbtnRight";
            this.wbtnRight.Size = new System.Drawing.Size(20, 20);
            this.wbtnRight.TabIndex = 44;
            // 
            // ControlFileSearchListFull
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlSummary);
            this.Controls.Add(this.pnlList);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ControlFileSearchListFull";
            this.Size = new System.Drawing.Size(252, 458);
            this.pnlButtons.ResumeLayout(false);
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
