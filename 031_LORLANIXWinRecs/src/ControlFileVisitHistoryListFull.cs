/*
 * Shows visit history fields in a one-column grid, one row per field captioned with its Header,
 * and lets the user pass the chosen field on to a listener. Fill clears the grid, adds the rows,
 * hides every row whose field has a SortOrder above zero, and makes the first visible row current.
 * The current row is kept in currentDataRow and highlighted yellow. A double-click or the button
 * hides that row and raises ControlFileVisitHistoryMove with its field; Reload later refreshes one
 * row's header and visibility.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.UI;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
	public partial class ControlFileVisitHistoryListFull : System.Windows.Forms.UserControl
	{
		public event ControlFileVisitHistoryMoveEventHandler ControlFileVisitHistoryMove;

		/// <summary>
		/// Row to move; null after Clear, and while it is null a move does nothing.
		/// </summary>
		private DataRow currentDataRow;
		public ControlFileVisitHistoryListFull()
		{
			InitializeComponent();
			currentDataRow=null;
			// Must follow InitializeComponent, which creates the grid and header row configured
			// here.
			SetUpDataGrid();
			wbtnRight.ToolTipText="Move field into list";
			wbtnRight.Click+=new EventHandler(wbtnRight_Click);
			this.pnlButtons.Paint+=new PaintEventHandler(pnlButtons_Paint);
		}

		#region Datagrid code - Initialise, clear and add a field

		/// <summary>
		/// The field is not used, so every row gets the same window colours, which clears the
		/// yellow highlight.
		/// </summary>
		private void SetDataRowColour(IVisitHistoryField field,DataRow dataRow)
		{
			((CellRow)dataRow).Cells[0].BackColor=SystemColors.Window;
			((CellRow)dataRow).Cells[0].ForeColor=SystemColors.WindowText;
		}

		private void SetUpDataGrid()
		{
			gridControl.BeginInit();
			gridControl.AllowCellNavigation = true;
			gridControl.BorderStyle = BorderStyle.FixedSingle;
			gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.None;
			gridControl.FixedColumnSplitter.AllowRepositioning = false;
			gridControl.HideSelection = true;
			gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
			gridControl.ShowFocusRectangle = false;
			gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			gridControl.RowSelectorPane.Visible = true;
			gridControl.ScrollBars = GridScrollBars.ForcedVertical;
			gridControl.DataRows.Clear();
			gridControl.Columns.Clear();
			columnManagerRow1.AllowSort = true;
			columnManagerRow1.AllowColumnReorder = false;
			columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist ;

			Xceed.Grid.Column columnField=new Xceed.Grid.Column("FieldList");
			columnField.Title="";
			columnField.Visible = true;
			columnField.ReadOnly = true;
			// Set once from the grid's width at setup time, 227 from the designer.
			columnField.Width=gridControl.Width;
			columnField.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			columnField.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			columnField.CanBeGrouped = false;
			columnField.CanBeSorted = true;
			gridControl.Columns.Add(columnField);

			gridControl.EndInit();
		}

		private void AddField(IVisitHistoryField field)
		{
			DataRow dataRow=gridControl.DataRows.AddNew();
			SetDataRowColour(field,dataRow);

			dataRow.Cells[0].CanBeCurrent=true;
			dataRow.Cells[0].Value = field.Header;
			dataRow.Height=20;

			dataRow.Tag=field;
			// Each row reports its own current-state changes, so the highlight and currentDataRow
			// also follow MoveKeyUp and MoveKeyDown.
			dataRow.IsCurrentChanged+=new EventHandler(gridControl_DataRow_IsCurrentChanged);
			foreach(DataCell dataCell in ((CellRow)dataRow).Cells)
			{
				dataCell.DoubleClick+=new EventHandler(gridControl_Cell_DoubleClick);
			}
			((CellRow)dataRow).EndEdit();
		}
		#endregion

		public void Clear()
		{
			gridControl.DataRows.Clear();
			currentDataRow=null;
		}

		public void Fill(IVisitHistoryFields fields)
		{
			Clear();
			foreach(IVisitHistoryField field in fields)
			{
				AddField (field);
			}
			// Hiding runs before the current-row search, so only a visible row becomes current; if
			// every field has SortOrder above zero, none does.
			Supress();
			foreach(DataRow dataRow in gridControl.DataRows)
			{
				if (dataRow.Visible)
				{
					gridControl.CurrentRow = dataRow;
					break;
				}
			}

		}

		public void Supress()
		{
			foreach(DataRow dataRow in gridControl.DataRows)
			{
				// For example, SortOrder 2 hides the row while 0 or a negative value shows it;
				// rows without a field tag are shown.
				if(dataRow.Tag is IVisitHistoryField &&
					((IVisitHistoryField)dataRow.Tag).SortOrder>0
					)
				{
					dataRow.Visible=false;
				}
				else
				{
					dataRow.Visible=true;
				}
			}
		}

		public void Reload(IVisitHistoryField field)
		{
			foreach(DataRow dataRow in gridControl.DataRows)
			{
				// Rows are matched by FieldKey, not by reference, and the row's Tag keeps its old
				// object.
				if(dataRow.Tag is IVisitHistoryField && ((IVisitHistoryField)dataRow.Tag).FieldKey==field.FieldKey)
				{
					SetDataRowColour(field,dataRow);
					dataRow.Cells[0].Value = field.Header;

					if(field.SortOrder>0)
					{
						dataRow.Visible=false;
					}
					else
					{
						dataRow.Visible=true;
					}
				}
			}
		}
		
		public bool MoveKeyUp()
		{
			// Returns true whenever there are two or more rows, even if the current row cannot
			// move further.
			if (gridControl.DataRows.Count>1)
			{
				gridControl.MoveCurrentRow(VerticalDirection.Up);
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool MoveKeyDown()
		{
			if (gridControl.DataRows.Count>1)
			{
				gridControl.MoveCurrentRow(VerticalDirection.Down);
				return true;
			}
			else
			{
				return false;
			}
		}

		private void OnControlFileVisitHistoryMove()
		{
			// Hidden rows are skipped so the same field cannot be raised twice; the row is hidden
			// before the event fires.
			if(currentDataRow!=null && currentDataRow.Visible && currentDataRow.Tag is IVisitHistoryField)
			{
				IVisitHistoryField field = (IVisitHistoryField)currentDataRow.Tag;
				currentDataRow.Visible=false;
				if (ControlFileVisitHistoryMove!=null)
					ControlFileVisitHistoryMove(field);
			}
		}

		#region GridControl events 

		private void gridControl_DataRow_IsCurrentChanged(object sender, EventArgs e)
		{
			if (!(((DataRow)sender).Tag is IVisitHistoryField))
			{
				return;
			}
			IVisitHistoryField field = (IVisitHistoryField)(object)((DataRow)sender).Tag;
			if(((DataRow)sender).IsCurrent)
			{
				currentDataRow=(DataRow)sender;
				((CellRow)currentDataRow).Cells[0].BackColor=System.Drawing.Color.Yellow;
				((CellRow)currentDataRow).Cells[0].ForeColor=SystemColors.WindowText;
				try
				{
					// Scrolling failures are ignored so that the highlight still stays set.
					currentDataRow.BringIntoView();
				}
				catch
				{  
				}
			}
			else
			{
				SetDataRowColour(field,(DataRow)sender);
			}
		}
		#endregion

		#region WinRecs events 

		private void gridControl_Cell_DoubleClick(object sender, EventArgs e)
		{
			if(!(((DataCell)sender).ParentRow.Tag is IVisitHistoryField))
			{
				return;
			}
			// The clicked row becomes the one moved, even if it was not current.
			currentDataRow = (DataRow)((DataCell)sender).ParentRow;
			OnControlFileVisitHistoryMove();
		}

		private void wbtnRight_Click(object sender, EventArgs e)
		{
			OnControlFileVisitHistoryMove();
		}
		#endregion 

		private void pnlButtons_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// This raises the user control's own Paint event on each panel repaint.
			base.OnPaint (e);
			Graphics graphics = e.Graphics;
			{
				// A one-pixel black line at x equal to the panel width, running down the panel's
				// height.
				Pen pen = new Pen(Color.Black, 1);
				var startPoint = new Point(pnlButtons.Width,pnlButtons.Top);
				var endPoint = new Point(pnlButtons.Width,pnlButtons.Height);
				graphics.DrawLine(pen,startPoint,endPoint);
			}
		}

	}
}
