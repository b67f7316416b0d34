/*
 * A WinForms user control that lists control-file fields in a one-column Xceed grid, so the user
 * can move a field into the current group or pick an already grouped field for editing. Fill
 * clears the grid, adds a row for each eligible field with the field kept in the row's Tag, then
 * hides rows already in the given group. Reload later refreshes one row's text, colours and
 * visibility. The row that last became current is kept in currentDataRow, which the move and
 * select paths read, and each hides that row before raising its event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
	public class ControlFileFieldListFull : UserControl
	{
		#region "Properties"
		/// <summary>
		/// Group the list is shown against; 0 (set in the constructor) means none, which blocks
		/// moving and makes Hide leave row visibility alone.
		/// </summary>
		private long GroupID { get; set; }
		#endregion "Properties"

		/// <summary>
		/// Row last made current or double-clicked; Clear resets it to null so no stale row is
		/// moved or selected.
		/// </summary>
		private DataRow currentDataRow;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Panel pnlSummary;
		private System.Windows.Forms.Panel pnlList;
		private System.Windows.Forms.Splitter splitter1;
		private Xceed.Grid.GridControl gridControl;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private WinRecsButton wbtnRight;
		private WinRecsButton wbtnSelect;

		public event ControlFileFieldListMoveEventHandler ControlFileFieldListMove;
		public event ControlFileFieldSelectEventHandler ControlFileFieldSelect;

		public ControlFileFieldListFull()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			currentDataRow = null;
			GroupID = 0;
			// Must follow InitializeComponent, because it configures gridControl and
			// columnManagerRow1, which are created there.
			SetUpDataGrid();
			wbtnRight.ToolTipText = "Move field into group";
			wbtnSelect.ToolTipText = "Select field for editing";
			wbtnRight.Click += wbtnRight_Click;
			wbtnSelect.Click += wbtnSelect_Click;
			pnlButtons.Paint += pnlButtons_Paint;
		}

		#region "Set datagrid for list"

		/// <summary>
		/// Resets to window colours first, so calling it again removes the yellow highlight; an
		/// invisible field overrides the disabled look by also greying the text.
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
			gridControl.BeginInit();
			gridControl.AllowCellNavigation = true;
			gridControl.BorderStyle = BorderStyle.FixedSingle;
			gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.None;
			gridControl.FixedColumnSplitter.AllowRepositioning = false;
			gridControl.HideSelection = true;
			// Selection is off, so the current row is marked only by the yellow colour set in the
			// IsCurrentChanged handler.
			gridControl.SelectionMode = SelectionMode.None;
			gridControl.ShowFocusRectangle = false;
			gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			gridControl.RowSelectorPane.Visible = true;
			gridControl.ScrollBars = GridScrollBars.Both;
			gridControl.DataRows.Clear();
			gridControl.Columns.Clear();

			columnManagerRow1.AllowSort = true;
			columnManagerRow1.AllowColumnReorder = false;
			columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;

			Column column = new Column("FieldList");
			column.Title = "";
			column.Visible = true;
			column.ReadOnly = true;
			// The width is taken once, at setup, from the grid's size at that moment.
			column.Width = gridControl.Width;
			column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			column.VerticalAlignment = VerticalAlignment.Center;
			column.CanBeGrouped = false;
			column.CanBeSorted = true;
			gridControl.Columns.Add(column);

			gridControl.EndInit();
		}

		private void AddField(cControlFileField field)
		{
			// Fields with a group type, access level None, Grouper or AltVisible, or a
			// MultipleIndex above 0 get no row; for example a MultipleIndex of 1 is skipped.
			if (field.GroupType != eGroupType.NONE || field.AccessLevel == eAccessLevel.None ||
				 field.AccessLevel == eAccessLevel.Grouper || field.AccessLevel == eAccessLevel.AltVisible ||
				 field.MultipleIndex > 0)
			{
				return;
			}
			DataRow dataRow = gridControl.DataRows.AddNew();
			SetDataRowColour(field, dataRow);
			dataRow.Cells[0].CanBeCurrent = true;
			dataRow.Cells[0].Value = field.UserHeader;
			dataRow.Height = 20;
			// Every handler reads the field back from Tag and ignores rows whose Tag is not a
			// cControlFileField.
			dataRow.Tag = field;
			dataRow.IsCurrentChanged += gridControl_DataRow_IsCurrentChanged;

			foreach (DataCell cell in dataRow.Cells)
			{
				cell.DoubleClick += gridControl_Cell_DoubleClick;
			}
			dataRow.EndEdit();
		}

		#endregion "Set datagrid for list"

		#region "Public methods"

		public void Clear()
		{
			gridControl.DataRows.Clear();
			currentDataRow = null;
		}

		public void Fill(cControlFileFields fields, long groupID)
		{
			Clear();
			foreach (cControlFileField field in fields)
			{
				AddField(field);
			}
			// Runs last so rows already in groupID start hidden; with groupID 0 every added row
			// stays visible.
			Hide(groupID);
		}

		public void Hide(long groupID)
		{
			GroupID = groupID;
			// For 0 or a negative ID no row is touched, so rows hidden earlier stay hidden until
			// the next Fill.
			if (GroupID > 0)
			{
				foreach (DataRow dataRow in gridControl.DataRows)
				{
					if (dataRow.Tag is cControlFileField &&
						((cControlFileField)dataRow.Tag).GroupID == GroupID)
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
		/// Matches rows by FieldID and takes colours and header from the passed field; the row's
		/// Tag is left unchanged.
		/// </summary>
		public void Reload(cControlFileField field)
		{
			foreach (DataRow dataRow in gridControl.DataRows)
			{
				if (dataRow.Tag is cControlFileField &&
					((cControlFileField)dataRow.Tag).FieldID == field.FieldID)
				{
					SetDataRowColour(field, dataRow);
					dataRow.Cells[0].Value = field.UserHeader;
					if (GroupID > 0 && field.GroupID == GroupID)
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
		/// Move to the previous item, if there is one.
		/// </summary>
		/// <returns>Returns true if it moved, false if it didn't.</returns>
		public bool MoveKeyUp()
		{
			// Returns true whenever two or more rows exist, without checking whether the current
			// row is already at an end.
			if (gridControl.DataRows.Count > 1)
			{
				gridControl.MoveCurrentRow(VerticalDirection.Up);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Move to the next item, if there is one.
		/// </summary>
		/// <returns>Returns true if it moved, false if it didn't.</returns>
		public bool MoveKeyDown()
		{
			if (gridControl.DataRows.Count > 1)
			{
				gridControl.MoveCurrentRow(VerticalDirection.Down);
				return true;
			}
			return false;
		}

		#endregion "Public methods"

		#region "Event calling methods"

		private void OnControlFileFieldListMove()
		{
			// Needs a positive GroupID and a visible current field row; hiding the row is only the
			// list's side, the listener does the actual move.
			if (GroupID <= 0 ||
				 currentDataRow == null || !currentDataRow.Visible || !(currentDataRow.Tag is cControlFileField))
			{
				return;
			}
			cControlFileField field = (cControlFileField)currentDataRow.Tag;
			currentDataRow.Visible = false;
			if (ControlFileFieldListMove != null)
			{
				ControlFileFieldListMove(field);
			}
		}

		private void OnControlFileFieldSelect()
		{
			if (currentDataRow == null || !(currentDataRow.Tag is cControlFileField))
			{
				return;
			}
			cControlFileField field = (cControlFileField)currentDataRow.Tag;
			// Only fields already in some group (GroupID above 0) can be selected; others get an
			// error message and no event.
			if (field.GroupID > 0)
			{
				currentDataRow.Visible = false;
				if (ControlFileFieldSelect != null)
				{
					ControlFileFieldSelect(field);
				}
			}
			else
			{
				cShowMessageWindow.Execute(eMessageType.Error, "This field does not currently belong to a group. Select a field group and " +
					"use the move button to edit it.");
			}
		}
		#endregion "Event calling methods"

		#region "Grid events"

		private void gridControl_DataRow_IsCurrentChanged(object sender, EventArgs e)
		{
			if (!(((DataRow)sender).Tag is cControlFileField))
			{
				return;
			}
			cControlFileField field = (cControlFileField)((DataRow)sender).Tag;

			// The newly current row is recorded and highlighted yellow; errors from BringIntoView
			// are ignored so scrolling can't stop the update.
			if (((DataRow)sender).IsCurrent)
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
				// Restores colours on currentDataRow using the sender's field, so it expects
				// currentDataRow still to refer to the sender.
				SetDataRowColour(field, currentDataRow);
			}
		}

		private void gridControl_Cell_DoubleClick(object sender, EventArgs e)
		{
			if (!(((DataCell)sender).ParentRow.Tag is cControlFileField))
			{
				return;
			}
			// A double-click makes the clicked row the one to move, so it acts like the move
			// button without first making the row current.
			currentDataRow = (DataRow)((DataCell)sender).ParentRow;
			OnControlFileFieldListMove();
		}

		#endregion "Grid events"

		#region "Control events"

		private void wbtnRight_Click(object sender, EventArgs e)
		{
			OnControlFileFieldListMove();
		}

		private void wbtnSelect_Click(object sender, EventArgs e)
		{
			OnControlFileFieldSelect();
		}

		private void pnlButtons_Paint(object sender, PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics graphics = e.Graphics;
			{
				Pen grayPen = new Pen(Color.Black, 1);
				// Draws a one-pixel black vertical line at the panel's right edge.
				Point topPoint = new Point(pnlButtons.Width, pnlButtons.Top);
				Point bottomPoint = new Point(pnlButtons.Width, pnlButtons.Height);

				graphics.DrawLine(grayPen, topPoint, bottomPoint);
			}
		}
		#endregion "Control events"

		#region "Dispose and Initialize Component"

		protected override void Dispose(bool disposing)
		{
			// Releases designer-created components only on explicit disposal, not from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is required by Designer, do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlFileFieldListFull));
			pnlButtons = new System.Windows.Forms.Panel();
			wbtnSelect = new WinRecsButton();
			wbtnRight = new WinRecsButton();
			pnlSummary = new System.Windows.Forms.Panel();
			pnlList = new System.Windows.Forms.Panel();
			gridControl = new Xceed.Grid.GridControl();
			dataRowTemplate1 = new Xceed.Grid.DataRow();
			columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			splitter1 = new System.Windows.Forms.Splitter();
			pnlButtons.SuspendLayout();
			pnlList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
			((System.ComponentModel.ISupportInitialize)dataRowTemplate1).BeginInit();
			((System.ComponentModel.ISupportInitialize)columnManagerRow1).BeginInit();
			SuspendLayout();
			// 
			// pnlButtons
			// 
			pnlButtons.AutoScroll = true;
			pnlButtons.Controls.Add(wbtnSelect);
			pnlButtons.Controls.Add(wbtnRight);
			pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
			pnlButtons.Location = new System.Drawing.Point(227, 0);
			pnlButtons.Name = "pnlButtons";
			pnlButtons.Size = new System.Drawing.Size(25, 458);
			pnlButtons.TabIndex = 58;
			// 
			// wbtnSelect
			// 
			wbtnSelect.Image = (System.Drawing.Image)resources.GetObject("wbtnSelect.Image");
			wbtnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			wbtnSelect.Location = new System.Drawing.Point(2, 29);
			wbtnSelect.Margins = new Xceed.Editors.Margins(2, 0, 0, 0);
			wbtnSelect.Name = "wbtnSelect";
			wbtnSelect.Size = new System.Drawing.Size(20, 20);
			wbtnSelect.TabIndex = 43;
			wbtnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// wbtnRight
			// 
			wbtnRight.Image = (System.Drawing.Image)resources.GetObject("wbtnRight.Image");
			wbtnRight.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			wbtnRight.Location = new System.Drawing.Point(2, 3);
			wbtnRight.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
			wbtnRight.Name = "wbtnRight";
			wbtnRight.Size = new System.Drawing.Size(20, 20);
			wbtnRight.TabIndex = 42;
			wbtnRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlSummary
			// 
			pnlSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
			pnlSummary.Location = new System.Drawing.Point(0, 403);
			pnlSummary.Name = "pnlSummary";
			pnlSummary.Size = new System.Drawing.Size(227, 55);
			pnlSummary.TabIndex = 68;
			pnlSummary.Visible = false;
			// 
			// pnlList
			// 
			pnlList.Controls.Add(gridControl);
			pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlList.Location = new System.Drawing.Point(0, 0);
			pnlList.Name = "pnlList";
			pnlList.Size = new System.Drawing.Size(227, 458);
			pnlList.TabIndex = 66;
			// 
			// gridControl
			// 
			gridControl.DataRowTemplate = dataRowTemplate1;
			gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			gridControl.FixedHeaderRows.Add(columnManagerRow1);
			gridControl.Location = new System.Drawing.Point(0, 0);
			gridControl.Name = "gridControl";
			gridControl.Size = new System.Drawing.Size(227, 458);
			gridControl.TabIndex = 0;
			// 
			// splitter1
			// 
			splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			splitter1.Location = new System.Drawing.Point(0, 400);
			splitter1.Name = "splitter1";
			splitter1.Size = new System.Drawing.Size(227, 3);
			splitter1.TabIndex = 69;
			splitter1.TabStop = false;
			splitter1.Visible = false;
			// 
			// ControlFileFieldListFull
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(splitter1);
			Controls.Add(pnlSummary);
			Controls.Add(pnlList);
			Controls.Add(pnlButtons);
			Name = "ControlFileFieldListFull";
			Size = new System.Drawing.Size(252, 458);
			pnlButtons.ResumeLayout(false);
			pnlList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
			((System.ComponentModel.ISupportInitialize)dataRowTemplate1).EndInit();
			((System.ComponentModel.ISupportInitialize)columnManagerRow1).EndInit();
			ResumeLayout(false);
		}
		#endregion "Dispose and Initialize Component"
	}
}
