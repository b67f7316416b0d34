/*
 * Shows the fields of one control file group as a single-column list in an Xceed grid, lets the
 * user reorder them with up and down buttons, and reports the selected field to subscribers. Fill
 * or Clear set GroupID and the field collection, AddField decides which fields get a row and tags
 * each row with its field, and each added row's IsCurrentChanged handler keeps currentDataRow, the
 * yellow highlight and the ControlFileFieldSelect event in step. The buttons swap the list and
 * sort orders of two neighbouring fields and swap which field each row shows. A GroupID of 0 means
 * no group is loaded and blocks selection events and moves.
 */
using Xceed.Grid;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
namespace LORLANIX.WinRecs
{
	/// <summary>
	/// This class will display an editable list of control file fields
	/// </summary>
	public partial class ControlFileFieldListGroup : UserControl
	{
		/// <summary>
		/// Occurs when a control file field is selected
		/// </summary>
		public event ControlFileFieldSelectEventHandler ControlFileFieldSelect;
		/// <summary>
		/// Occurs when a list box control file field is removed
		/// </summary>
		public event ControlFileFieldRemoveEventHandler ControlFileFieldRemove;

		/// <summary>
		/// Row last reported as current by gridControl_DataRow_IsCurrentChanged; the buttons and
		/// OnControlFileFieldSelect read this instead of the grid's CurrentRow, and Clear resets it
		/// to null.
		/// </summary>
		private DataRow currentDataRow;

		/// <summary>
		/// Initializes a new instance of the <see cref="ControlFileFieldListGroup"></see> class.
		/// </summary>
		public ControlFileFieldListGroup()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.currentDataRow = null;
			this.GroupID = 0;
			// GroupID is still 0 here, so the empty grid built by SetUpDataGrid raises no
			// selection until Fill supplies a group.
			this.SetUpDataGrid();

			this.wbtnUp.ToolTipText = "Move field up";
			this.wbtnDown.ToolTipText = "Move field down";

			this.wbtnUp.Click += new System.EventHandler(this.wbtnUp_Click);
			this.wbtnDown.Click += new System.EventHandler(this.wbtnDown_Click);
			this.pnlButtons.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlButtons_Paint);
		}

		#region Properties

		/// <summary>
		/// Group whose fields are listed; 0 means nothing is loaded, and AddField only accepts
		/// fields whose GroupID equals this value.
		/// </summary>
		private long GroupID
		{
			get;
			set;
		}

		/// <summary>
		/// Collection passed to Fill; MoveDataRow sets its IsUpdated flag when a swap changes any
		/// field's order.
		/// </summary>
		private cControlFileFields Fields
		{
			get;
			set;
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Resets the first cell to window colours, then greys the background for an originally
		/// disabled field; an invisible field is greyed in both background and text, overriding the
		/// disabled look.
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
			this.gridControl.BeginInit();
			this.gridControl.AllowCellNavigation = true;
			this.gridControl.BorderStyle = BorderStyle.FixedSingle;
			this.gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.None;
			this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
			this.gridControl.HideSelection = true;
			this.gridControl.SelectionMode = SelectionMode.None;
			this.gridControl.ShowFocusRectangle = false;
			this.gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			this.gridControl.RowSelectorPane.Visible = true;
			this.gridControl.ScrollBars = GridScrollBars.Both;
			this.gridControl.DataRows.Clear();
			this.gridControl.Columns.Clear();
			this.columnManagerRow1.AllowSort = false;
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist;
			Column column = new Column("FieldList");
			column.Title = "";
			column.Visible = true;
			column.ReadOnly = true;
			// The single column takes the grid's width as it is at construction time.
			column.Width = this.gridControl.Width;
			column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			column.VerticalAlignment = VerticalAlignment.Center;
			column.CanBeGrouped = false;
			column.CanBeSorted = false;
			this.gridControl.Columns.Add(column);
			this.gridControl.EndInit();
		}

		private DataRow AddField(cControlFileField field)
		{
			// Fields from another group or of a non-regular group type get no row, and the caller
			// receives null.
			if (field.GroupID != GroupID || field.GroupType != eGroupType.Regular)
			{
				return null;
			}

			// These three access levels are never listed.
			if (field.AccessLevel == eAccessLevel.None ||
				field.AccessLevel == eAccessLevel.AltVisible ||
				field.AccessLevel == eAccessLevel.Grouper)
			{
				return null;
			}
			
			// The row keeps its field in Tag, which every other method uses to find the field
			// behind a row.
			DataRow dataRow = this.gridControl.DataRows.AddNew();
			this.SetDataRowColour(field, dataRow);
			
			dataRow.Cells[0].CanBeCurrent = true;
			((CellRow)dataRow).Cells[0].Value = field.UserHeader;
			((Row)dataRow).Height = 20;
			((GridElement)dataRow).Tag = field;

			((Row)dataRow).IsCurrentChanged += new System.EventHandler(this.gridControl_DataRow_IsCurrentChanged);
			foreach (DataCell cell in ((CellRow)dataRow).Cells)
			{
				((VisualGridElement)cell).DoubleClick += new System.EventHandler(this.gridControl_Cell_DoubleClick);
			}
			((CellRow)dataRow).EndEdit();

			return dataRow;
		}

		private void MoveDataRow(DataRow rowFrom, DataRow rowTo)
		{
			cControlFileField fieldFrom = (cControlFileField)((GridElement)rowFrom).Tag;
			cControlFileField fieldTo = (cControlFileField)((GridElement)rowTo).Tag;

			// Swap list order
			int listOrderFrom = fieldFrom.ListOrder;
			// The list order of fieldFrom is saved first because KeepListOrder overwrites it; e.g.
			// orders 3 and 2 become 2 and 3. Either call returning true marks the collection
			// updated.
			if (fieldFrom.KeepListOrder(fieldTo.ListOrder))
			{
				this.Fields.IsUpdated = true;
			}
			if (fieldTo.KeepListOrder(listOrderFrom))
			{
				this.Fields.IsUpdated = true;
			}
						
			// Swap sort order
			int sortOrderFrom = fieldFrom.SortOrder;
			if (fieldFrom.KeepSortOrder(fieldTo.SortOrder))
			{
				this.Fields.IsUpdated = true;
			}
			if (fieldTo.KeepSortOrder(sortOrderFrom))
			{
				this.Fields.IsUpdated = true;
			}

			// Swap fields on the grid
			MoveField(rowFrom, fieldTo);
			// Only the row contents and tags are swapped, so each row keeps its IsCurrentChanged
			// subscription; making rowTo current moves the highlight to the row that now shows
			// fieldFrom.
			MoveField(rowTo, fieldFrom);
			this.gridControl.CurrentRow = rowTo;
		}

		private void MoveField(DataRow dataRow, cControlFileField field)
		{
			this.SetDataRowColour(field, dataRow);
			((CellRow)dataRow).Cells[0].Value = field.UserHeader;
			((GridElement)dataRow).Tag = field;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Gets a value indicating whether control file fields have been updated
		/// </summary>
		public bool IsUpdated
		{
			get;
			private set;
		}

		/// <summary>
		/// Sets focus on a selected row in the data grid
		/// </summary>
		public void SetFocus()
		{
			this.OnControlFileFieldSelect();
		}

		/// <summary>
		/// Clear all the fields in the list
		/// </summary>
		public void Clear()
		{
			GroupID = 0;

			this.gridControl.DataRows.Clear();
			this.currentDataRow = null;
		}

		/// <summary>
		/// Displays all the fields in the list
		/// </summary>
		/// <param name="fields">List of control file fields to display</param>
		/// <param name="groupID">Identifier group for updates</param>
		public void Fill(cControlFileFields fields, long groupID)
		{
			this.gridControl.BeginInit();

			// Clear resets GroupID to 0, so the groupID argument must be assigned after it.
			this.Clear();
			this.Fields = fields;
			this.GroupID = groupID;
			// With a GroupID of 0 the grid is left empty.
			if (this.GroupID == 0)
			{
				this.gridControl.EndInit();
				return;
			}

			foreach (cControlFileField field in fields)
			{
				this.AddField(field);
			}

			this.gridControl.EndInit();

			// After the init batch is closed, the first visible row is made current, which raises
			// IsCurrentChanged and so ControlFileFieldSelect for that field.
			foreach (DataRow dataRow in this.gridControl.DataRows)
			{
				if (dataRow.Visible)
				{
					this.gridControl.CurrentRow = dataRow;
					return;
				}
			}

			this.IsUpdated = false;
		}

		/// <summary>
		/// Displays a new list group
		/// </summary>
		/// <param name="field">Control file fields to display</param>
		public void Include(cControlFileField field)
		{
			this.gridControl.BeginInit();
			// AddField returns null when the field fails its group or access filters, and that
			// null is what is then assigned as the current row.
			DataRow dataRow = this.AddField(field);
			this.gridControl.EndInit();
			
			this.gridControl.CurrentRow = dataRow;
		}

		/// <summary>
		/// Reload a control file field in the list
		/// </summary>
		/// <param name="field">The refreshed control file field</param>
		public void Reload(cControlFileField field)
		{
			DataRow dataRow;

			// Every row with the same FieldID is updated; only colour and header change, and the
			// row's Tag keeps the object it was added with.
			foreach (DataRow d in this.gridControl.DataRows)
			{
				if (d.Tag is cControlFileField && ((cControlFileField)d.Tag).FieldID == field.FieldID)
				{
					dataRow = d;
					SetDataRowColour(field, dataRow);
					dataRow.Cells[0].Value = field.UserHeader;
				}
			}
		}

		/// <summary>
		/// Changes the current focus within the list
		/// </summary>
		/// <param name="field">Selected control file field</param>
		public void SelectField(cControlFileField field)
		{
			// Each matching row is made current in turn, so the last match stays current; with no
			// match the current row is unchanged.
			foreach (DataRow d in this.gridControl.DataRows)
			{
				if (d.Tag is cControlFileField && ((cControlFileField)d.Tag).FieldID == field.FieldID)
				{
					this.gridControl.CurrentRow = d;
				}
			}
		}

		/// <summary>
		/// Handles the up or left arrow key
		/// </summary>
		public bool MoveKeyUp()
		{
			// Returns true whenever there are at least two rows, even when the current row is
			// already at the edge and the grid cannot move further.
			if (this.gridControl.DataRows.Count > 1)
			{
				this.gridControl.MoveCurrentRow(VerticalDirection.Up);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Handles the down or right arrow key
		/// </summary>
		public bool MoveKeyDown()
		{
			if (this.gridControl.DataRows.Count > 1)
			{
				this.gridControl.MoveCurrentRow(VerticalDirection.Down);
				return true;
			}
			return false;
		}

		#endregion

		#region Events

		private void OnControlFileFieldSelect()
		{
			// Nothing is raised while no group is loaded, no row is current, or the current row
			// carries no field.
			if (GroupID == 0)
			{
				return;
			}

			if (this.currentDataRow == null)
			{
				return;
			}

			if (!(((GridElement)this.currentDataRow).Tag is cControlFileField))
			{
				return;
			}

			cControlFileField field = (cControlFileField)((GridElement)this.currentDataRow).Tag;

			if (this.ControlFileFieldSelect != null)
			{
				this.ControlFileFieldSelect(field);
			}
		}

		private void OnControlFileFieldRemove(cControlFileField field)
		{
			if (this.ControlFileFieldRemove != null)
			{
				this.ControlFileFieldRemove(field);
			}
		}

		private void gridControl_DataRow_IsCurrentChanged(object sender, System.EventArgs e)
		{
			if (!(((GridElement)sender).Tag is cControlFileField))
			{
				return;
			}

			cControlFileField field = (cControlFileField)((GridElement)sender).Tag;

			// Raised both for the row gaining and for the row losing current status.
			if (((Row)sender).IsCurrent)
			{
				this.currentDataRow = (DataRow)sender;
				this.currentDataRow.Cells[0].BackColor = Color.Yellow;
				this.currentDataRow.Cells[0].ForeColor = SystemColors.WindowText;
				try
				{
					((GridElement)this.currentDataRow).BringIntoView();
					this.OnControlFileFieldSelect();
				}
				catch { }

			}
			else
			{
				// Colours are recomputed from the sender's field and applied to the row stored in
				// currentDataRow.
				this.SetDataRowColour(field, this.currentDataRow);
			}
		}

		private void gridControl_Cell_DoubleClick(object sender, System.EventArgs e)
		{
		}

		#endregion

		#region Button Events

		private void wbtnUp_Click(object sender, System.EventArgs e)
		{
			if (this.currentDataRow == null)
			{
				return;
			}

			// The first row has no row above it, and with no group loaded nothing moves.
			if (this.currentDataRow.Index == 0 ||
				this.GroupID == 0)
			{
				return;
			}

			if (!(((GridElement)this.currentDataRow).Tag is cControlFileField))
			{
				return;
			}

			DataRow rowTo = this.currentDataRow;
			DataRow rowFrom = this.gridControl.DataRows[this.currentDataRow.Index - 1];
			// The current row is passed as MoveDataRow's rowFrom, so its field moves into the row
			// above and that row becomes current; e.g. the field at index 3 ends at index 2, still
			// selected.
			MoveDataRow(rowTo, rowFrom);
		}

		private void wbtnDown_Click(object sender, System.EventArgs e)
		{
			if (this.currentDataRow == null)
			{
				return;
			}

			// Stops at the last row; e.g. with 5 rows and the current index 4, 4 + 1 >= 5.
			if (this.currentDataRow.Index + 1 >= this.gridControl.DataRows.Count ||
				this.GroupID == 0)
			{
				return;
			}

			if (!(((GridElement)this.currentDataRow).Tag is cControlFileField))
			{
				return;
			}

			DataRow rowTo = this.currentDataRow;
			DataRow rowFrom = this.gridControl.DataRows[this.currentDataRow.Index + 1];

			// As for the up button, the selected field moves into the row below and the selection
			// follows it.
			MoveDataRow(rowTo, rowFrom);
		}

		private void pnlButtons_Paint(object sender, PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics graphics1 = e.Graphics;
            {
				Pen blackpen = new Pen(Color.Black, 1);
                // Draws a one-pixel black vertical line at x = Width - 1 in the panel's own
                // coordinates, down its right edge from its Top to its Height.
                Point p1 = new Point(this.pnlButtons.Width - 1, this.pnlButtons.Top);
                Point p2 = new Point(this.pnlButtons.Width - 1, this.pnlButtons.Height);
                graphics1.DrawLine(blackpen, p1, p2);
            }

        }

		#endregion
	}
}
