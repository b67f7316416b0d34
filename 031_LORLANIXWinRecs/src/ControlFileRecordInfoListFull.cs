/*
 * Presents a single-column grid listing control file fields, from which the user moves one field
 * at a time into another list. Fill clears the grid, adds a row per eligible field with the field
 * kept in the row's Tag, and then hides the rows whose field already has a RecordInfoField above
 * zero. Row colouring depends on field state, and the current row is painted yellow while it is
 * current. A double-click on a cell or the right button hides the current row and raises
 * ControlFileRecordListMove with its field. Reload later refreshes a single field's row, and shows
 * it again once its RecordInfoField is zero or less.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Editors;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
	public class ControlFileRecordInfoListFull : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Row that the move action works on; set when a row becomes current or a cell is
		/// double-clicked, and reset to null by Clear.
		/// </summary>
		private Xceed.Grid.DataRow currentDataRow;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Panel pnlSummary;
		private System.Windows.Forms.Panel pnlList;
		private Xceed.Grid.GridControl gridControl;
		private System.Windows.Forms.Splitter splitter1;
		private WinRecsButton wbtnRight;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ControlFileRecordInfoListFull()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			currentDataRow = null;

			//Set up datagrid

			SetUpDataGrid();

			// Set up tooltips
			wbtnRight.ToolTipText = "Move field into list";

			// Set up event handlers
			wbtnRight.Click += new EventHandler(this.wbtnRight_Click);
			pnlButtons.Paint += new PaintEventHandler(pnlButtons_Paint);
		}

		/// <summary>
		/// Raised with the moved field only after its row has been hidden, so handlers see the grid
		/// already without that field.
		/// </summary>
		public event ControlFileRecordListMoveEventHandler ControlFileRecordListMove;

		#region Dataflex Code

		/// <summary>
		/// Resets the first cell to window colours before checking the field, so reused rows lose
		/// earlier highlighting; an invisible field overrides a disabled one's foreground, e.g.
		/// disabled and invisible gives light gray on dark gray.
		/// </summary>
		private void SetDataRowColour(cControlFileField field, DataRow dataRow)
		{
			dataRow.Cells[0].BackColor = SystemColors.Window;
			dataRow.Cells[0].ForeColor = System.Drawing.SystemColors.WindowText;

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
		/// Empties rows and columns before adding the one column, so every row written later uses
		/// cell index 0.
		/// </summary>
		private void SetUpDataGrid()
		{
			gridControl.BeginInit();

			gridControl.AllowCellNavigation = true;
			gridControl.BorderStyle = BorderStyle.FixedSingle;
			gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.None;
			gridControl.FixedColumnSplitter.AllowRepositioning = false;
			gridControl.HideSelection = true;
			gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
			gridControl.ShowFocusRectangle = false;
			gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;

			gridControl.RowSelectorPane.Visible = true;
			gridControl.ScrollBars = GridScrollBars.ForcedVertical;

			gridControl.DataRows.Clear();
			gridControl.Columns.Clear();

			// ColumnManagerRow
			columnManagerRow1.AllowSort = true;
			columnManagerRow1.AllowColumnReorder = false;
			columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;

			// Columns
			Xceed.Grid.Column field = new Xceed.Grid.Column("FieldList");
			field.Title = "";
			field.Visible = true;
			field.ReadOnly = true;
			// Width is taken from the grid at setup time and is not changed when the control
			// resizes.
			field.Width = gridControl.Width;
			field.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			field.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			field.CanBeGrouped = false;
			field.CanBeSorted = true;
			gridControl.Columns.Add(field);

			// Finish
			gridControl.EndInit();

		}

		private void AddField(cControlFileField field)
		{
			// Grouped fields and fields with Visible, Grouper or Alternate access never get a row,
			// so they cannot be moved from this list.
			if (field.GroupType != eGroupType.NONE || field.AccessLevel == eAccessLevel.Visible || field.AccessLevel == eAccessLevel.Grouper || field.AccessLevel == eAccessLevel.Alternate)
			{
				return;
			}

			DataRow dataRow = gridControl.DataRows.AddNew();
			SetDataRowColour(field, dataRow);
            dataRow.Cells[0].CanBeCurrent = true;
			dataRow.Cells[0].Value = field.UserHeader;
			dataRow.Height = 20;

			// The Tag links the row back to its field; every handler checks that the Tag is a
			// cControlFileField before acting.
			dataRow.Tag = field;

			// Each row gets its own handlers, and Clear discards them together with the rows.
			dataRow.IsCurrentChanged += new EventHandler(this.gridControl_DataRow_IsCurrentChanged);

			foreach (DataCell dataCell in dataRow.Cells)
			{
                dataCell.DoubleClick += new EventHandler(this.gridControl_Cell_DoubleClick);
			}

			dataRow.EndEdit();
		}

		public void Clear()
		{
			gridControl.DataRows.Clear();
			currentDataRow = null;
		}

		/// <summary>
		/// Order matters: rows are hidden by Supress before the first visible row is made current,
		/// so hidden fields are never selected at start. If all rows are hidden, no row is made
		/// current.
		/// </summary>
		public void Fill(cControlFileFields fields)
		{
			this.Clear();

			foreach (cControlFileField field in fields)
			{
				AddField(field);
			}

			Supress();

			foreach (DataRow dataRow in gridControl.DataRows)
			{
				if (dataRow.Visible == true)
				{
					gridControl.CurrentRow = dataRow;
					return;
				}
			}

		}

		/// <summary>
		/// Recomputes visibility for every row from each field's RecordInfoField, showing again any
		/// row that was hidden by a move but is now unassigned.
		/// </summary>
		public void Supress()
		{
			foreach(DataRow dataRow in gridControl.DataRows)
			{
				if((dataRow.Tag is cControlFileField) && ((cControlFileField)dataRow.Tag).RecordInfoField > 0)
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
		/// Matches rows by FieldID rather than by object, so a different instance with the same ID
		/// refreshes the row's colours, text and visibility.
		/// </summary>
		public void Reload(cControlFileField field)
		{
			foreach (DataRow dataRow in gridControl.DataRows)
			{
				if (dataRow.Tag is cControlFileField && ((cControlFileField)dataRow.Tag).FieldID == field.FieldID)
				{
					SetDataRowColour(field, dataRow);
					dataRow.Cells[0].Value = field.UserHeader;
					if (field.RecordInfoField > 0)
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

		/// <summary>
		/// Does nothing and returns false when there are fewer than two rows; hidden rows still
		/// count toward that total.
		/// </summary>
		public bool MoveKeyUp()
		{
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
        #endregion

        #region Event Handlers

        private void OnControlFileRecordListMove()
		{
			// Ignores a null, already hidden or untagged current row, so a repeated click cannot
			// move the same field twice.
			if(currentDataRow==null || !currentDataRow.Visible || !(currentDataRow.Tag is cControlFileField))
			{
				return;
			}

			cControlFileField field = (cControlFileField)currentDataRow.Tag;

			currentDataRow.Visible = false;

			if(ControlFileRecordListMove!=null)
			{
				ControlFileRecordListMove(field);
			}
		}

		#region GridControl

		// DataRow event handlers --------------------------------------------------------

		void gridControl_DataRow_IsCurrentChanged(object sender, EventArgs e)
		{
			if (!(((DataRow)sender).Tag is cControlFileField))
			{
				return;
			}

			cControlFileField field = (cControlFileField)((DataRow)sender).Tag;

			// Gaining current paints the row yellow; losing it restores the field's colours.
			if (((DataRow)sender).IsCurrent)
			{
				currentDataRow = (DataRow)sender;
				currentDataRow.Cells[0].BackColor = Color.Yellow;
				currentDataRow.Cells[0].ForeColor = SystemColors.WindowText;
				// Any exception from BringIntoView is swallowed, so scrolling problems never stop
				// the highlight.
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
		/// Double-clicking sets the current row directly from the cell's parent row, so the move
		/// works even if the row never became current.
		/// </summary>
		void gridControl_Cell_DoubleClick(object sender, EventArgs e)
		{
			if (!(((DataCell)sender).ParentRow.Tag is cControlFileField))
			{
				return;
			}

			currentDataRow = (DataRow)((DataCell)sender).ParentRow;
			OnControlFileRecordListMove();
		}
		#endregion

		#endregion

		#region User Interface Buttons

		/// <summary>
		/// Moves the highlighted row, the same as a double-click on it.
		/// </summary>
		private void wbtnRight_Click(object sender, EventArgs e)
		{
			OnControlFileRecordListMove();
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlFileRecordInfoListFull));
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.wbtnRight = new LORLANIX.WinRecs.WinRecsButton();
			this.pnlSummary = new System.Windows.Forms.Panel();
			this.pnlList = new System.Windows.Forms.Panel();
			this.gridControl = new Xceed.Grid.GridControl();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.splitter1 = new System.Windows.Forms.Splitter();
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
			// wbtnRight
			// 
			this.wbtnRight.Image = ((System.Drawing.Image)(resources.GetObject("wbtnRight.Image")));
			this.wbtnRight.Location = new System.Drawing.Point(2, 3);
			this.wbtnRight.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
			this.wbtnRight.Name = "wbtnRight";
			this.wbtnRight.Size = new System.Drawing.Size(20, 20);
			this.wbtnRight.TabIndex = 43;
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
			// ControlFileRecordInfoListFull
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnlSummary);
			this.Controls.Add(this.pnlList);
			this.Controls.Add(this.pnlButtons);
			this.Name = "ControlFileRecordInfoListFull";
			this.Size = new System.Drawing.Size(252, 458);
			this.pnlButtons.ResumeLayout(false);
			this.pnlList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Draws a one-pixel black vertical line at x equal to the panel width, from the panel's
		/// Top to its Height.
		/// </summary>
		private void pnlButtons_Paint(object sender, PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;
			{
				Pen datawindowOutlinePen = new Pen(Color.Black, 1);
				
				Point start1 = new Point(pnlButtons.Width, pnlButtons.Top);
				Point end1 = new Point(pnlButtons.Width, pnlButtons.Height);
				g.DrawLine(datawindowOutlinePen,  start1, end1);
			}
		}
	}
}
