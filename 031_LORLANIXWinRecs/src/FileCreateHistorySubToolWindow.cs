/*
 * A Windows Forms user control that shows the file-creation history of the module's current record
 * in a read-only Xceed grid, with columns for type, date, time and user. Each module record event
 * calls BuildGrid. BuildGrid first saves the current column widths and header height to the user's
 * settings, then fetches a DataSet through cGetFileCreateHistory and rebuilds the columns and
 * rows, reading those same settings back as sizes. The changingRowHeight flag is shared by the
 * rebuild, ChangeRowHeight and the HeightChanged handler, so height changes made by code are not
 * treated as user resizes. Dispose detaches the module, grid and cell handlers before releasing
 * the grid.
 */
namespace LORLANIX.WinRecs
{
	using Common;
	using DataAccess;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Xceed.Grid;
	using Xceed.UI;
	using Xceed.Utils.Collections;
	using ClassInterfaces;

	public class FileCreateHistorySubToolWindow : UserControl
	{
		#region Constructors

		/// <summary>
		/// The grid controls must exist before the module events are hooked, because each of those
		/// handlers rebuilds the grid through gridControl and columnManagerRow1.
		/// </summary>
		public FileCreateHistorySubToolWindow(ICoreController coreController, IModule module)
		{
			this.CoreController = coreController;
			this.Module = module;

			this.InitializeComponent();
			this.BuildDataRowContextMenu();

			this.Module.RecordFilled += Module_RecordFilled;
			this.Module.RecordAdded += Module_RecordAdded;
			this.Module.RecordSaved += Module_RecordSaved;
			this.Module.RecordDeleted += Module_RecordDeleted;
		}
		#endregion Constructors

		#region Private Consts...

		private const int COL_TYPE = 0;
		private const int COL_DATE = 1;
		private const int COL_TIME = 2;
		private const int COL_USER = 3;


		#endregion Private Consts...

		#region Private Properties...

		ICoreController CoreController {get; set;}
		private ContextMenuStrip PopUpMenu { get; set; }

		#endregion Private Properties...

		public IModule Module { get; private set; }

		private void BuildDataRowContextMenu()
		{
		}
		
		/// <summary>
		/// True while code is resizing rows; gridControl_DataRow_HeightChanged returns at once
		/// while it is set, so resizes done here are not fed back as user changes.
		/// </summary>
		private bool changingRowHeight;

		private void ChangeRowHeight(int height)
		{
			// ChangeRowHeight always leaves the flag false afterwards, even if the caller had
			// already set it.
			this.changingRowHeight = true;
			cChangeGridRowHeight.Execute(this.gridControl, this.columnManagerRow1, height);
			this.changingRowHeight = false;
		}

		/// <summary>
		/// Stores each column width and the header row height under keys ending in the module ID.
		/// SetUpColumnsH and BuildGridH read these same keys, so the key names must stay in step.
		/// </summary>
		public void KeepSettings()
		{
			// Columns are read by position below, so with no columns (before the first build, or
			// after an Idle rebuild) nothing is saved and the earlier settings survive.
			if (this.gridControl.Columns.Count == 0)
			{
				return;
			}

			// User Settings

			this.Module.CoreController.CoreControlDetail.User.UserSettings["fileCreateHistoryTool_ColWHTy_" + this.Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[0].Width.ToString();
			this.Module.CoreController.CoreControlDetail.User.UserSettings["fileCreateHistoryTool_ColWHD_" + this.Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[1].Width.ToString();
			this.Module.CoreController.CoreControlDetail.User.UserSettings["fileCreateHistoryTool_ColWHT_" + this.Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[2].Width.ToString();
			this.Module.CoreController.CoreControlDetail.User.UserSettings["fileCreateHistoryTool_ColWHU_" + this.Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[3].Width.ToString();

			// This header height is the row height that BuildGridH restores, with 20 passed as the
			// default.
			this.CoreController.CoreControlDetail.User.UserSettings["fileCreateHistoryTool_RowHH_" + this.Module.ModuleElement.ModuleID.ToString()] = this.columnManagerRow1.Height.ToString();
		}

		public void BuildGrid()
		{
			// Saving first captures any sizes the user set on the grid that is about to be
			// cleared.
			this.KeepSettings();

			// Null when the record key is zero or less, and BuildGridH then leaves the grid empty.
			DataSet dataSet = cGetFileCreateHistory.Execute(this.CoreController, this.Module.ModuleDataAccess.RecordKey);

			// The using disposes the DataSet whichever branch BuildGridH takes; using accepts a
			// null value.
			using (dataSet)
			{
				this.BuildGridH(dataSet);
			}
		}

		public void SetFontSize(int font)
		{
			// A profile size of 0 or 6 becomes 8, while 8 and above pass through unchanged.
			if (font < 8)
				font = 8;

			FontStyle fontStyle = FontStyle.Regular;

			bool boldText;

			boldText = cCommonMethods.ParseBoolean(this.Module.CoreController.CoreControlDetail.Profile.GetProfileElement(this.Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid));

			if (boldText == true)
			{
				fontStyle = FontStyle.Bold;
			}

			// Keeps the grid's current font family and replaces only the size and style.
			this.gridControl.Font = new Font(this.gridControl.Font.FontFamily, font, fontStyle);
		}

		void BuildGridH(DataSet dataSet)
		{
			// Rows and columns are cleared on every call, so an Idle record or a null DataSet
			// leaves an empty grid with no columns.
			this.gridControl.DataRows.Clear();

			this.gridControl.Columns.Clear();

			if (this.Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle || dataSet == null)
			{
				// Do Nothing.
			}
			else
			{
				string profileFontSize = this.Module.CoreController.CoreControlDetail.Profile.GetProfileElement(this.Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize);
				int profileFontSizeInt = cCommonMethods.ParseInteger(profileFontSize);

				this.SetFontSize(profileFontSizeInt);

				// Set during column setup and row loading so that HeightChanged events raised by
				// the new rows are ignored.
				this.changingRowHeight = true;

				this.gridControl.RowSelectorPane.Visible = true;
				
				this.columnManagerRow1.AllowSort = false;
				this.columnManagerRow1.AllowColumnReorder = false;
				this.columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.Always;
				this.columnManagerRow1.HeightChanged += new EventHandler(this.gridControl_DataRow_HeightChanged);

				this.SetUpColumnsH();

				using (dataSet)
				{
					// Only the first table is read. The query returns UserCode, ProcessDate,
					// ProcessTime and UserDescription, and the arguments follow AddRowH's
					// parameter order. So UserCode fills the Type cell and UserDescription fills
					// the UserID cell.
					foreach (System.Data.DataRow dataRow in dataSet.Tables[0].Rows)
					{
						this.AddRowH(dataRow[0].ToString(), dataRow[3].ToString(), dataRow[1].ToString(),dataRow[2].ToString());
					}
				}

				// Restores the saved header height, with 20 passed as the default.
				this.ChangeRowHeight(cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["fileCreateHistoryTool_RowHH_" + this.Module.ModuleElement.ModuleID.ToString()], 20));

				this.gridControl.EndInit();

				this.changingRowHeight = false;
			}
		}
		
		void SetUpColumnsH()
		{
			// Titles come from the string resources, and widths come from the keys KeepSettings
			// writes, with 150 as the default. The add order fixes the indexes 0 to 3 that
			// KeepSettings and AddRowH rely on.
			this.AddColumnH("Type", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Type], 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["fileCreateHistoryTool_ColWHTy_" + Module.ModuleElement.ModuleID.ToString()], 150));
			this.AddColumnH("DateChng", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.UpdateDate], 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["fileCreateHistoryTool_ColWHD_" + Module.ModuleElement.ModuleID.ToString()], 150));
			this.AddColumnH("TimeChng", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.UpdateTime], 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["fileCreateHistoryTool_ColWHT_" + Module.ModuleElement.ModuleID.ToString()], 150));
			this.AddColumnH("UserID", this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Coder], 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["fileCreateHistoryTool_ColWHU_" + Module.ModuleElement.ModuleID.ToString()], 150));
		}

		void AddColumnH(string columnName, string title, int maxWidth, int colWidth)
		{
			Column column = new Column(columnName);
			column.Title = title;
			column.Tag = true;
			column.Visible = true;
			column.ReadOnly = true;
			column.MinWidth = 20;

			// A maxWidth of 0 or less leaves the grid's own maximum in place; every caller here
			// passes 0.
			if (maxWidth > 0)
			{
				column.MaxWidth = maxWidth;
			}

			//If column width is less than the column minimum width, set the size to 20
			if (colWidth < column.MinWidth && colWidth > 0)
			{
				// For example, 10 becomes 20, while 0 or a negative width is not raised and is
				// assigned unchanged.
				colWidth = (int)column.MinWidth;
			}

			column.Width = colWidth;
			column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			column.CanBeGrouped = false;
			column.CanBeSorted = false;

			this.gridControl.Columns.Add(column);
		}

		void AddRowH(string fileType, string coderNumber, string dateChanged, string timeChanged)
		{
			// Each new row gets a MouseDown handler on every cell for the right-click menu, and a
			// HeightChanged handler so that a user resize reaches ChangeRowHeight.
			Xceed.Grid.DataRow dataRow = this.gridControl.DataRows.AddNew();

			foreach (DataCell cell in dataRow.Cells)
			{
				cell.MouseDown += new MouseEventHandler(this.cell_MouseDown);
			}

			// Cell indexes match the column order: 0 Type, 1 DateChng, 2 TimeChng, 3 UserID.
			dataRow.Cells[0].Value = fileType;
			dataRow.Cells[3].Value = coderNumber;
			dataRow.Cells[1].Value = dateChanged;
			dataRow.Cells[2].Value = timeChanged;
			dataRow.HeightChanged += new EventHandler(this.gridControl_DataRow_HeightChanged);

			dataRow.EndEdit();
		}

		#region Private Events...
		/// <summary>
		/// Like the other three module handlers, this rebuilds only while the parent container is
		/// visible, so a hidden window does not run the query.
		/// </summary>
		private void Module_RecordFilled(IModule module)
		{
			if (this.Parent.Visible == true)
			{
				this.BuildGrid();
			}
		}

		private void Module_RecordAdded(IModule module)
		{
			if (this.Parent.Visible == true)
			{
				this.BuildGrid();
			}
		}

		private void Module_RecordSaved(IModule module)
		{
			if (this.Parent.Visible == true)
			{
				this.BuildGrid();
			}
		}

		private void Module_RecordDeleted(IModule module)
		{
			if (this.Parent.Visible == true)
			{
				this.BuildGrid();
			}
		}

		private void cell_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.PopUpMenu != null)
			{
				if (e.Button == MouseButtons.Right)
				{
					// The click point, relative to the cell, is converted to grid coordinates
					// before the menu is shown on this control.
					this.PopUpMenu.Show(this, (sender as Cell).ClientPointToGrid(new Point(e.X, e.Y)));
				}
			}
		}
		
		private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
		{
			if (this.changingRowHeight == true)
				return;

			// This handler serves both the column manager row and each data row; a user resize of
			// either is passed on as the new height.
			Row row = null;

			if (sender is Row)
			{
				row = (Row)sender;
			}

			if (row == null)
				return;

			this.ChangeRowHeight(row.Height);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			if (disposing)
			{
				if (this.Module != null)
				{
					// Removing these handlers stops the module from holding this control through
					// its event delegates and from rebuilding a disposed grid.
					this.Module.RecordFilled -= Module_RecordFilled;
					this.Module.RecordAdded -= Module_RecordAdded;
					this.Module.RecordSaved -= Module_RecordSaved;
					this.Module.RecordDeleted -= Module_RecordDeleted;
				}

				// Grid handlers.
				if (this.gridControl != null)
				{
					if (this.columnManagerRow1 != null)
					{
						// A new delegate with the same target and method removes the one added
						// earlier, because delegate equality compares both.
						this.columnManagerRow1.HeightChanged -= new EventHandler(this.gridControl_DataRow_HeightChanged);
					}
					foreach (Xceed.Grid.DataRow dataRow in this.gridControl.DataRows)
					{
						foreach (DataCell cell in dataRow.Cells)
						{
							cell.MouseDown -= new MouseEventHandler(this.cell_MouseDown);
						}

						dataRow.HeightChanged -= new EventHandler(this.gridControl_DataRow_HeightChanged);
					}

					this.gridControl.Clear();
					this.gridControl.Dispose();
				}

				this.CoreController = null;
				this.Module = null;

				if (this.PopUpMenu != null)
				{
					this.PopUpMenu.Dispose();
					this.PopUpMenu = null;
				}
			}

			base.Dispose(disposing);
		}
		#endregion Private Events...

		private System.ComponentModel.IContainer components;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.GridControl gridControl;
		private Xceed.Grid.GroupByRow groupByRow2;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;

		private void InitializeComponent()
		{
			this.dataRow1 = new Xceed.Grid.DataRow();
			this.gridControl = new Xceed.Grid.GridControl();
			this.groupByRow2 = new Xceed.Grid.GroupByRow();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl
			// 
			this.gridControl.AllowCellNavigation = true;
			this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.RowIsCurrent;
			this.gridControl.DataRowTemplate = this.dataRow1;
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
			this.gridControl.FixedHeaderRows.Add(this.groupByRow2);
			this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridControl.HideSelection = true;
			this.gridControl.Location = new System.Drawing.Point(0, 0);
			this.gridControl.Name = "gridControl";
			this.gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridControl.ShowFocusRectangle = false;
			this.gridControl.Size = new System.Drawing.Size(261, 289);
			this.gridControl.TabIndex = 7;
			this.gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// groupByRow2
			// 
			this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
			this.groupByRow2.Visible = false;

			// 
			// RecordHistorySubToolWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl);
			this.Name = "RecordHistorySubToolWindow";
			this.Size = new System.Drawing.Size(261, 289);
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
