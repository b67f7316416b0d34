/*
 * Shows the search fields of a control-file field collection in a one-column grid, where the user
 * can reorder them with the up and down buttons and remove them by button or double-click. Fill
 * loads rows from the collection's search field list, and each row's Tag holds its field. The
 * IsCurrentChanged handler records the current row and highlights it; the buttons act on that row.
 * Moving swaps the search numbers of two neighbouring fields and swaps what their rows show,
 * rather than moving the rows. Include, moves and removal write to Fields, which only Fill
 * assigns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
	public partial class ControlFileSearchList : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised after the row has left the grid and KeepSearchField(0) has been called, passing
		/// the removed field.
		/// </summary>
		public event ControlFileFieldRemoveEventHandler ControlFileFieldRemove;

		/// <summary>
		/// Row that the up, down and remove actions work on; null after Clear, or when the removed
		/// row was the current one.
		/// </summary>
		private Xceed.Grid.DataRow currentDataRow;

		public ControlFileSearchList()
		{
			InitializeComponent();

			currentDataRow = null;

			SetUpDataGrid();

			wbtnUp.ToolTipText = "Move field up";
			wbtnDown.ToolTipText = "Move field down";
			wbtnRemove.ToolTipText = "Remove field";

			wbtnUp.Click += new EventHandler(wbtnUp_Click);
			wbtnDown.Click += new EventHandler(wbtnDown_Click);
			wbtnRemove.Click += new EventHandler(wbtnRemove_Click);

			pnlButtons.Paint += new PaintEventHandler(pnlButtons_Paint);
		}

		private cControlFileFields Fields { get; set; }

		/// <summary>
		/// Sets a row back to the normal window colours; this undoes the yellow highlight on the
		/// current row.
		/// </summary>
		private void SetDataRowColour(cControlFileField field, Xceed.Grid.DataRow dataRow)
		{
			dataRow.Cells[0].BackColor = SystemColors.Window;

			dataRow.Cells[0].ForeColor = SystemColors.WindowText;
		}

		/// <summary>
		/// One read-only column that can't be sorted or grouped, as wide as the grid at
		/// construction. With selection and cell editors off, the current row is shown only by its
		/// colour.
		/// </summary>
		private void SetUpDataGrid()
		{
			// Add a column to the DataGrid...
			gridControl.BeginInit();

			gridControl.AllowCellNavigation = true;
			gridControl.BorderStyle = BorderStyle.FixedSingle;
			gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.None;
			gridControl.FixedColumnSplitter.AllowRepositioning = false;
			gridControl.HideSelection = true;
			gridControl.SelectionMode = SelectionMode.None;
			gridControl.ShowFocusRectangle = false;
			gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;

			gridControl.RowSelectorPane.Visible = true;

			gridControl.ScrollBars = Xceed.Grid.GridScrollBars.Vertical;

			gridControl.DataRows.Clear();

			gridControl.Columns.Clear();

			columnManagerRow1.AllowSort = false;
			columnManagerRow1.AllowColumnReorder = false;

			columnManagerRow1.ShowFixedColumnSplitter = Xceed.Grid.ShowFixedColumnSplitter.WhenFixedColumnsExist;

			Xceed.Grid.Column col1 = new Xceed.Grid.Column("FieldList");

			col1.Title = "";
			col1.Visible = true;
			col1.ReadOnly = true;
			col1.Width = gridControl.Width;
			col1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			col1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			col1.CanBeGrouped = false;
			col1.CanBeSorted = false;

			gridControl.Columns.Add(col1);

			gridControl.EndInit();
		}

		/// <summary>
		/// Returns null and adds nothing for a field with SearchField of 0 or less, a group type
		/// other than NONE, or Grouper, Alternate or AltVisible access.
		/// </summary>
		private Xceed.Grid.DataRow AddField(cControlFileField field)
		{
			if (field.SearchField <= 0 ||
				field.GroupType != eGroupType.NONE ||
				field.AccessLevel == eAccessLevel.Grouper ||
				field.AccessLevel == eAccessLevel.Alternate ||
				field.AccessLevel == eAccessLevel.AltVisible)
			{
				return null;
			}
			
			Xceed.Grid.DataRow dataRow = gridControl.DataRows.AddNew();

			SetDataRowColour(field, dataRow);

			dataRow.Cells[0].CanBeCurrent = true;
			dataRow.Cells[0].Value = field.UserHeader;

			dataRow.Height = 20;

			dataRow.Tag = field;

			// Handlers are attached to each row, so every added row tracks whether it is current
			// and removes its field on double-click.
			dataRow.IsCurrentChanged += new EventHandler(gridControl_DataRow_IsCurrentChanged);

			foreach (Xceed.Grid.DataCell cell in dataRow.Cells)
			{
				cell.DoubleClick += new EventHandler(gridControl_Cell_DoubleClick);
			}

			dataRow.EndEdit();

			return dataRow;
		}

		/// <summary>
		/// Swaps two neighbouring fields. For example, if fieldFrom has search number 3 and fieldTo
		/// has 2, they end up with 2 and 3, and each row shows the other field. rowTo then becomes
		/// current, so the highlight follows the moved field.
		/// </summary>
		private void MoveDataRow(Xceed.Grid.DataRow rowFrom, Xceed.Grid.DataRow rowTo)
		{
			cControlFileField fieldFrom = (cControlFileField)rowFrom.Tag;
			cControlFileField fieldTo = (cControlFileField)rowTo.Tag;

			// Saved first because the next call overwrites fieldFrom's number, and fieldTo must
			// receive the old value.
			int position = fieldFrom.SearchField;

			if (fieldFrom.KeepSearchField(fieldTo.SearchField))
			{
				Fields.IsUpdated = true;
			}

			if (fieldTo.KeepSearchField(position))
			{
				Fields.IsUpdated = true;
			}

			MoveField(rowFrom, fieldTo);
			MoveField(rowTo, fieldFrom);

			gridControl.CurrentRow = rowTo;
		}

		private void MoveField(Xceed.Grid.DataRow dataRow, cControlFileField field)
		{
			SetDataRowColour(field, dataRow);
			dataRow.Cells[0].Value = field.UserHeader;

			dataRow.Tag = field;
		}

		#region Properties 

		public bool IsUpdated { get; private set; }

		#endregion
		#region Public Methods

		public void SetFocus()
		{
		}

		/// <summary>
		/// Only the rows are cleared; Fields and IsUpdated stay as they are.
		/// </summary>
		public void Clear()
		{
			gridControl.DataRows.Clear();
			currentDataRow = null;
		}

		/// <summary>
		/// The rows are added in one batch between BeginInit and EndInit. The first visible row is
		/// then made current, which highlights it.
		/// </summary>
		public void Fill(cControlFileFields fields)
		{
			gridControl.BeginInit();

			Clear();

			this.Fields = fields;

			foreach (cControlFileField field in fields.SearchFieldList())
			{
				AddField(field);
			}

			gridControl.EndInit();

			// Set the first visible field
			foreach (Xceed.Grid.DataRow dataRow in gridControl.DataRows)
			{
				if (dataRow.Visible)
				{
					gridControl.CurrentRow = dataRow;
					return;
				}
			}
            IsUpdated = false;
        }
        public void Include(cControlFileField field)
        {
			// Asks for the position one past the row count, which is the end of the list (4 rows
			// gives 5). A true result marks the collection as updated.
			if (field.KeepSearchField(gridControl.DataRows.Count + 1))
			{
				Fields.IsUpdated = true;
			}

			gridControl.BeginInit();

			Xceed.Grid.DataRow dataRow = AddField(field);

			gridControl.EndInit();

			gridControl.CurrentRow = dataRow;
		}

		/// <summary>
		/// Rows are matched by FieldID rather than by reference, and every matching row gets the
		/// field's current header.
		/// </summary>
		public void Reload(cControlFileField field)
		{
			foreach (Xceed.Grid.DataRow dataRow in gridControl.DataRows)
			{
				if (dataRow.Tag is cControlFileField && ((cControlFileField)dataRow.Tag).FieldID == field.FieldID)
				{
					SetDataRowColour(field, dataRow);
					dataRow.Cells[0].Value = field.UserHeader;
				}
			}
		}

		/// <summary>
		/// Moves the grid's current row, not the fields. With fewer than two rows nothing moves and
		/// false is returned.
		/// </summary>
		public bool MoveKeyUp()
		{
			if (gridControl.DataRows.Count > 1)
			{
				gridControl.MoveCurrentRow(Xceed.Grid.VerticalDirection.Up);
				return true;
			}
			return false;
		}

		public bool MoveKeyDown()
		{
			if (gridControl.DataRows.Count > 1)
			{
				gridControl.MoveCurrentRow(Xceed.Grid.VerticalDirection.Down);
				return true;
			}
			return false;
		}

		#endregion
		#region Private Methods

		private void OnControlFileFieldRemove()
		{
			if(currentDataRow == null || !(currentDataRow.Tag is cControlFileField))
			{
				return;
			}

			cControlFileField field = (cControlFileField)currentDataRow.Tag;

			// currentDataRow is cleared only if it still refers to the removed row, and is left
			// alone if the removal made another row current.
			Xceed.Grid.DataRow removedRow = currentDataRow;
			gridControl.DataRows.Remove(currentDataRow);
			if (currentDataRow == removedRow)
			{
				currentDataRow = null;
			}

			// Passing 0 takes the field out of the search order.
			if (field.KeepSearchField(0))
			{
				Fields.IsUpdated = true;
			}

			ControlFileFieldRemove?.Invoke(field);
		}

        #endregion
        #region Events

        #region gridControl Events

        /// <summary>
        /// When a row becomes current it is recorded, highlighted yellow and scrolled into view.
        /// When a row stops being current, the normal colours are restored on currentDataRow.
        /// </summary>
        private void gridControl_DataRow_IsCurrentChanged(object sender, EventArgs e)
		{
			if (!(((Xceed.Grid.DataRow)sender).Tag is cControlFileField))
			{
				return;
			}

			cControlFileField field = (cControlFileField)((Xceed.Grid.DataRow)sender).Tag;

			if (((Xceed.Grid.DataRow)sender).IsCurrent)
			{
				currentDataRow = (Xceed.Grid.DataRow)sender;

				currentDataRow.Cells[0].BackColor = Color.Yellow;
				currentDataRow.Cells[0].ForeColor = SystemColors.WindowText;

				try
				{
					currentDataRow.BringIntoView();
				}
				catch {}
			}
			else
			{
				SetDataRowColour(field, currentDataRow);
			}
		}

		private void gridControl_Cell_DoubleClick(object sender, EventArgs e)
		{
			OnControlFileFieldRemove();
		}

		#endregion

		private void wbtnUp_Click(object sender, EventArgs e)
		{
			// The top row (Index 0) has nothing above it to swap with.
			if (currentDataRow == null || currentDataRow.Index == 0 || !(currentDataRow.Tag is cControlFileField))
			{
				return;
			}

			Xceed.Grid.DataRow curDataRow = currentDataRow;
			Xceed.Grid.DataRow nextDataRow = gridControl.DataRows[currentDataRow.Index - 1];

			MoveDataRow(curDataRow, nextDataRow);
		}

		private void wbtnDown_Click(object sender, EventArgs e)
		{
			// The bottom row, where Index + 1 equals the row count, cannot move down.
			if (currentDataRow == null || currentDataRow.Index + 1 >= gridControl.DataRows.Count || !(currentDataRow.Tag is cControlFileField))
			{
				return;
			}

			Xceed.Grid.DataRow curDataRow = currentDataRow;
			Xceed.Grid.DataRow nextDataRow = gridControl.DataRows[currentDataRow.Index + 1];

			MoveDataRow(curDataRow, nextDataRow);
		}

		private void wbtnRemove_Click(object sender, EventArgs e)
		{
			OnControlFileFieldRemove();
		}

		/// <summary>
		/// Draws a one-pixel black line down the panel's right edge, separating the buttons from
		/// the list.
		/// </summary>
		private void pnlButtons_Paint(object sender, PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;
			{
				//--------------------------------------
				// Draw frame between buttons and list
				//--------------------------------------- 
				Pen p = new Pen(Color.Black, 1);

				Point a = new Point(pnlButtons.Width - 1, pnlButtons.Top);
				Point b = new Point(pnlButtons.Width - 1, pnlButtons.Height);

				g.DrawLine(p, a, b);
			}
		}

		#endregion
	}
}
