/*
 * A user control that shows the fields of one field group of a module's current record in an Xceed
 * grid. Horizontal orientation gives one column per field and one data row; vertical orientation
 * gives a header/value row per field. The module's record events rebuild the grid through
 * BuildGrid, but only while the control's grandparent is visible. Before each rebuild,
 * KeepSettings stores column widths and the header row height in the user's settings under keys
 * built from the module ID; the rebuild reads them back. The changingRowHeight flag lets the
 * height handler tell a user resize from a height set by code.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using System;
using System.Windows.Forms;
using Xceed.Grid;

namespace LORLANIX.WinRecs
{
	public class GrouperFIM : UserControl
	{
		private const int COL_HEADER = 0;
		private const int COL_VALUE = 1;
		private const int COL_DESCRIPTION = 2;

		/// <summary>
		/// True while code sets row heights (during a rebuild and inside ChangeRowHeight), so
		/// gridControl_DataRow_HeightChanged ignores those changes instead of handling them as user
		/// resizes.
		/// </summary>
		bool changingRowHeight;
		#region class properties

		private ICoreController CoreController { get; set; }
		private ContextMenuStrip PopUpMenu { get; set; }

		/// <summary>
		/// Gets or sets the direction of the Grouper (vertical or horizontal)
		/// </summary>
		public eGrouperOrientation Orientation { get; set; }

		/// <summary>
		/// Gets the record module of the grouper
		/// </summary>
		public IModule Module { get; private set; }

		#endregion | class properties |

		#region constructors and destructors

		/// <summary>
		/// Every record handler reads Parent.Parent, so the control must sit inside a container
		/// that itself has a parent before the module raises any of these events.
		/// </summary>
		public GrouperFIM(eGrouperOrientation orientation
				, ICoreController coreController
				, IModule module)
		{
			Orientation = orientation;
			CoreController = coreController;
			Module = module;
			InitializeComponent();
			
			// PopUpMenu may still end up null; cell_MouseDown checks for that before showing it.
			this.BuildDataRowContextMenu();

			Module.RecordFilled += new RecordFilledEventHandler(Module_RecordFilled);
			Module.RecordAdded += new RecordAddedEventHandler(Module_RecordAdded);
			Module.RecordSaved += new RecordSavedEventHandler(Module_RecordSaved);
			Module.RecordDeleted += new RecordDeletedEventHandler(Module_RecordDeleted);
			Module.RecordGrouper += new RecordGrouperEventHandler(Module_RecordGrouper);
		}

		#endregion | constructors and destructors |

		#region row context menu

		/// <summary>
		/// Create the popup menus for the row pane of the grid.
		/// </summary>
		private void BuildDataRowContextMenu()
		{
			cGrouperFIM_PopUpMenu menu;
			menu= new cGrouperFIM_PopUpMenu(this);
			this.PopUpMenu = menu.GetPopUpMenu();
		}

		/// <summary>
		/// ChangeRowHeight clears the flag on return, so inside BuildGridH and BuildGridV the flag
		/// is already false by the time EndInit runs.
		/// </summary>
		private void ChangeRowHeight(int height)
		{
			changingRowHeight = true;
			cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
			changingRowHeight = false;
		}

		/// <summary>
		/// An empty grid saves nothing, so settings from an earlier build survive an Idle record.
		/// Keys carry the module ID; horizontal column keys also carry the field key, e.g. field
		/// key "AB" in module 7 gives "grouperFIM_ColWH_AB_7".
		/// </summary>
		public void KeepSettings()
		{
			//Save the user's grid config at the user level, not globally.
			if(gridControl.Columns.Count == 0)
				return;

			if(Orientation == eGrouperOrientation.Horizontal)
			{
				foreach(Column col in gridControl.Columns)
				{
					string fieldKey = "";
					// A column whose Tag is not an IField keeps the empty key and is not saved.
					if(col.Tag is IField)
						fieldKey = ((IField)col.Tag).FieldDetail.FieldKey;
					if(fieldKey.Length > 0)
						Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIM_ColWH_" + fieldKey + "_" + Module.ModuleElement.ModuleID.ToString()] = col.Width.ToString();
				}

				CoreController.CoreControlDetail.User.UserSettings["grouperFIM_RowHH_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();
			}
			else
			{
				// The vertical branch saves only the Header and Value columns, which SetUpColumnsV
				// always creates in that order.
				Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIM_ColWVH_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[COL_HEADER].Width.ToString();
				Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIM_ColWVV_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[COL_VALUE].Width.ToString();
				CoreController.CoreControlDetail.User.UserSettings["grouperFIM_RowHV_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow1.Height.ToString();
			}
		}

		#endregion

		#region public methods

		/// <summary>
		/// Reset the grid columns and rows, and refresh the data display
		/// </summary>
		public void BuildGrid()
		{
			// Settings must be saved first, because both builders clear the columns; the widths
			// the user just set are then what AddColumnH and SetUpColumnsV read back.
			this.KeepSettings();
			
			if(Orientation == eGrouperOrientation.Horizontal)
				BuildGridH();
			else
				BuildGridV();
		}

		/// <summary>
		/// Set the font size for the grid. This method is used to allow
		/// the size of the font to be changed outside of the field detail
		/// data without affecting the field data. The font maintains its 
		/// bold/not-bold setting.
		/// </summary>
		public void SetFontSize(int font)
		{
			// Any size below 8, including 0 or a negative parse result, becomes 8. The bold flag
			// is re-read from the profile on every call, while the font family is taken over from
			// the grid's current font.
			if(font < 8)
				font = 8;
			System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
			if(cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(
					Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
				style = System.Drawing.FontStyle.Bold;
			gridControl.Font = new System.Drawing.Font(gridControl.Font.FontFamily, (float)font, style);
		}

		#endregion

		#region grid handling

		//******************************************************************************************
		//********************** HORIZONIZINAL **************************************************** 
		//******************************************************************************************

		private void BuildGridH()
		{
			// Clearing comes before the Idle check, so an Idle record leaves an empty grid.
			gridControl.DataRows.Clear();	//remove all rows
			gridControl.Columns.Clear();	//remove all columns
			
			//If the record does not contain relevent data, exit.
			if(Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
				return;
				
			SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(
					Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

			changingRowHeight = true;
			gridControl.RowSelectorPane.Visible = true;
			columnManagerRow1.AllowSort = false;
			columnManagerRow1.AllowColumnReorder = false;
			columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist;
			// Removed before it is added, so after any number of rebuilds the handler runs once
			// per header resize; the changingRowHeight guard stops the calls made during a
			// rebuild.
			columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
			columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

			//Add columns from the fields collection
			long group = 108001;
			// GetFieldGroup sets the column order; AddColumnH drops fields without full access, so
			// the grid can end with fewer columns than the group has fields.
			foreach(IField field in Module.Fields.GetFieldGroup(group))
				AddColumnH(field);

			// The row is added after all columns exist, because AddNew creates one cell per column
			// and AddRowH fills them by their column's Tag.
			AddRowH();

			// The header height saved for this module is applied, with 20 passed as the default.
			ChangeRowHeight(cCheckUserSizeSetting.Execute(
					CoreController.CoreControlDetail.User.UserSettings["grouperFIM_RowHH_" + 
					Module.ModuleElement.ModuleID.ToString()], 20));
			
			gridControl.EndInit();
			changingRowHeight = false;
		}

		private void AddColumnH(IField field)
		{
			//Only add full-access fields
			if(field.FieldDetail.AccessLevel != eAccessLevel.Full)
				return;

			Column col = new Column(field.FieldDetail.FieldKey);
			//Header for the column
			col.Title = field.FieldDetail.UserHeader;

			//Save the filed in the column
			col.Tag = field;

			//Min Width
			col.MinWidth = 20;

			//User width
			int lastWidth = cCheckUserSizeSetting.Execute(
					this.CoreController.CoreControlDetail.User.UserSettings["grouperFIM_ColWH_" + 
					field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()]
					, 100);
			// Saved widths from 1 to 19 are raised to the minimum of 20, e.g. 15 becomes 20; zero
			// or negative values pass through unchanged.
			if (lastWidth < col.MinWidth && lastWidth > 0)
				lastWidth = col.MinWidth;
			col.Width = lastWidth;

			//Set Alignment
			col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			col.VerticalAlignment = VerticalAlignment.Center;
			col.ReadOnly = true;
			col.CanBeGrouped = false;
			col.CanBeSorted = false;

			gridControl.Columns.Add(col);
		}

		private void AddRowH()
		{
			// The horizontal value is the System value, stored in each cell together with its
			// element in the Tag; the vertical layout shows the Display value and tags the row
			// instead.
			DataRow dataRow = gridControl.DataRows.AddNew();
            foreach (DataCell cell in dataRow.Cells)
            {
                if(cell.ParentColumn.Tag is IField)
                {
						IFieldElement fieldElement = ((IField)cell.ParentColumn.Tag).FieldElements[1];
						if(fieldElement != null)
						{
							cell.Value = fieldElement[eFieldValueKey.System];
							cell.Tag = fieldElement;
						}
                }
			// Every cell gets the right-click handler, including cells whose column has no field.
			cell.MouseDown += new MouseEventHandler(cell_MouseDown);
			}

			// When the user resizes the data row, ChangeRowHeight applies the new height.
			dataRow.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
			dataRow.EndEdit();
		}

		//******************************************************************************************
		//********************** VERTICAL********************************************************** 
		//******************************************************************************************

		private void BuildGridV()
		{
			gridControl.DataRows.Clear();	//remove all rows
			gridControl.Columns.Clear();	//remove all columns
			
			//If the record does not contain relevent data, exit.
			if(Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
				return;
				
			SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(
					Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

			changingRowHeight = true;
			gridControl.RowSelectorPane.Visible = true;
			columnManagerRow1.AllowSort = false;
			columnManagerRow1.AllowColumnReorder = false;
			columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist;
			columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
			columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

			// Columns must exist before FillV, because AddRowV addresses cells by the COL_HEADER
			// and COL_VALUE indexes.
			SetUpColumnsV();
			FillV();

			ChangeRowHeight(cCheckUserSizeSetting.Execute(
					CoreController.CoreControlDetail.User.UserSettings["grouperFIM_RowHV_" + 
					Module.ModuleElement.ModuleID.ToString()], 20));
			
			gridControl.EndInit();
			changingRowHeight = false;
		}

		/// <summary>
		/// Builds exactly two columns, Header then Value, with translated titles and saved widths
		/// defaulting to 150.
		/// </summary>
		private void SetUpColumnsV()
		{
			gridControl.Columns.Clear();
			this.AddColumnV("Header",
					this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.GrouperHeader],
					cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIM_ColWVH_" + Module.ModuleElement.ModuleID.ToString()],
					150));
			this.AddColumnV("Value",
					this.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Value]
					, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["grouperFIM_ColWVV_" + Module.ModuleElement.ModuleID.ToString()], 150));
		}

		/// <summary>
		/// Creates a single column.
		/// </summary>
		private void AddColumnV(string columnName, string title, int colWidth)
		{
			Column col = new Column(columnName);
			col.Title = title;

			col.Visible = true;
			col.ReadOnly = true;

			//Min Width
			col.MinWidth = 20;
			// Same clamp as in AddColumnH: 1 to 19 becomes 20, while zero or negative stays as it
			// is.
			if (colWidth < col.MinWidth && colWidth > 0)
				colWidth = col.MinWidth;
			col.Width = colWidth;


			//Set Alignment
			col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			col.VerticalAlignment = VerticalAlignment.Center;
			col.CanBeGrouped = false;
			col.CanBeSorted = false;

			gridControl.Columns.Add(col);
		}

		/// <summary>
		/// Fills the grid rows with data. 
		/// </summary>
		private void FillV()
		{
			gridControl.DataRows.Clear();

			//If the record does not contain relevent data, exit
			if(Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle)
				return;

			//Add rows from the fields collection
			long group = 108001;
			foreach(IField field in Module.Fields.GetFieldGroup(group))
				AddRowV(field);
		}

		/// <summary>
		/// Gets the requested data and adds to the grid
		/// </summary>
		private void AddRowV(IField field)
		{
			//Only add full-access fields
			if(field.FieldDetail.AccessLevel != eAccessLevel.Full)
				return;

			// Fields without an element at index 1 get no row.
			IFieldElement fieldElement = field.FieldElements[1];
			if(field == null || fieldElement == null)
				return;

			DataRow row = gridControl.DataRows.AddNew();
			// This starting height of 20 is set while the flag is true, so it raises no resize of
			// its own; BuildGridV then applies the saved height.
			row.Height = 20;
			row.Tag = fieldElement;

			foreach(DataCell cell in row.Cells)
                cell.MouseDown += new MouseEventHandler(cell_MouseDown);
			//Header cell
			row.Cells[COL_HEADER].CanBeCurrent = false;
			row.Cells[COL_HEADER].BackColor = System.Drawing.SystemColors.ButtonFace;
			row.Cells[COL_HEADER].Value = field.FieldDetail.UserHeader;
			
			//Value cell
			row.Cells[COL_VALUE].BackColor = System.Drawing.SystemColors.Window;
			row.Cells[COL_VALUE].Value = fieldElement[eFieldValueKey.Display];

			row.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
			row.EndEdit();
		}
		//******************************************************************************************

		#endregion | grid handling |

		#region events

		private void Module_RecordInfoChanged(IModule module)
		{
			if(this.Parent.Parent.Visible)
				BuildGrid();
		}

		/// <summary>
		/// Each subscribed record event rebuilds only while the grandparent is visible; an event
		/// raised while it is hidden leaves the old contents in place until a later event.
		/// </summary>
		private void Module_RecordFilled(IModule module)
		{
			if(this.Parent.Parent.Visible)
				BuildGrid();
		}

		private void Module_RecordAdded(IModule module)
		{
			if(this.Parent.Parent.Visible)
				BuildGrid();
		}

		private void Module_RecordSaved(IModule module)
		{
			if(this.Parent.Parent.Visible)
				BuildGrid();
		}

		private void Module_RecordDeleted(IModule module)
		{
			if(this.Parent.Parent.Visible)
				BuildGrid();
		}

		private void Module_RecordGrouper(IModule module)
		{
			if(this.Parent.Parent.Visible)
				BuildGrid();
		}

		/// <summary>
		/// The click point is converted from cell to grid coordinates. Since the grid is docked to
		/// fill this control, those coordinates also serve as the menu position relative to this
		/// control.
		/// </summary>
		private void cell_MouseDown(object sender, MouseEventArgs e)
		{
			if(PopUpMenu == null)
				return;

			if(e.Button == MouseButtons.Right)
			{
				PopUpMenu.Show(this,(sender as Xceed.Grid.Cell).ClientPointToGrid(new System.Drawing.Point(e.X, e.Y)));
			}
		}

		/// <summary>
		/// Handles both the column manager row and the data rows. The height of whichever row
		/// raised the event goes to ChangeRowHeight, which receives the grid and the header row; a
		/// sender that is not a Row is ignored.
		/// </summary>
		private void gridControl_DataRow_HeightChanged(object sender, System.EventArgs e)
		{
			if(changingRowHeight)
				return;

			Row row = null;
			if(sender is Row)
				row = (Row)sender;
			if(row == null)
				return;

			ChangeRowHeight(row.Height);
		}
		#endregion | events |

		#region dispose and initialize

		/// <summary>
		/// Handlers are removed with new delegate instances, which C# matches by target and method.
		/// Dropping the module subscriptions stops the module from holding references to this
		/// control and calling BuildGrid after disposal. Row and cell handlers are detached before
		/// the grid is cleared and disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();

			if(disposing)
			{	
				//Release events
				if (this.Module != null)
				{
					this.Module.RecordFilled -= new RecordFilledEventHandler(Module_RecordFilled);
					this.Module.RecordAdded -= new RecordAddedEventHandler(Module_RecordAdded);
					this.Module.RecordSaved -= new RecordSavedEventHandler(Module_RecordSaved);
					this.Module.RecordDeleted -= new RecordDeletedEventHandler(Module_RecordDeleted);
					this.Module.RecordGrouper -= new RecordGrouperEventHandler(Module_RecordGrouper);
				}
				if (this.gridControl != null)
				{
					//Remove events
					if(this.columnManagerRow1 != null)
						this.columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
					foreach(DataRow row in gridControl.DataRows)
					{
						foreach(DataCell cell in row.Cells)
							cell.MouseDown -= new MouseEventHandler(cell_MouseDown);
						row.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
					}
					//Clear out collections
					gridControl.Clear();
					this.gridControl.Dispose();
				}
				this.CoreController = null;
				this.Module = null;
				if(this.PopUpMenu != null)
				{
					this.PopUpMenu.Dispose();
					this.PopUpMenu = null;
				}
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer-style setup. The grid fills the control and allows no selection, the group-by
		/// row stays hidden, and columnManagerRow1 is the header row whose height is saved and
		/// restored.
		/// </summary>
		private void InitializeComponent()
		{
			gridControl = new GridControl();
			dataRow1 = new DataRow();
			groupByRow2 = new GroupByRow();
			columnManagerRow1 = new ColumnManagerRow();
			((System.ComponentModel.ISupportInitialize)(gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(columnManagerRow1)).BeginInit();
			SuspendLayout();
			// 
			// gridControl
			// 
			gridControl.AllowCellNavigation = true;
			gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			gridControl.CellEditorDisplayConditions = CellEditorDisplayConditions.CellIsCurrent;
			gridControl.DataRowTemplate = dataRow1;
			gridControl.Dock = DockStyle.Fill;
			gridControl.FixedColumnSplitter.AllowRepositioning = false;
			gridControl.FixedHeaderRows.Add(groupByRow2);
			gridControl.FixedHeaderRows.Add(columnManagerRow1);
			gridControl.HideSelection = true;
			gridControl.Location = new System.Drawing.Point(0, 0);
			gridControl.Name = "gridControl";
			gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
			gridControl.ShowFocusRectangle = false;
			gridControl.Size = new System.Drawing.Size(261, 289);
			gridControl.TabIndex = 6;
			gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			// 
			// groupByRow2
			// 
			groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
			groupByRow2.Visible = false;
			// 
			// GrouperCMG
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(gridControl);
			Name = "GrouperCMG";
			Size = new System.Drawing.Size(261, 289);
			((System.ComponentModel.ISupportInitialize)(gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(columnManagerRow1)).EndInit();
			ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private GridControl gridControl;
		private DataRow dataRow1;
		private GroupByRow groupByRow2;
		/// <summary>
		/// Its height is stored under the RowHH or RowHV key, and its HeightChanged event is wired
		/// to gridControl_DataRow_HeightChanged on every build.
		/// </summary>
		private ColumnManagerRow columnManagerRow1;

		#endregion | dispose and initialize |
	}
}
