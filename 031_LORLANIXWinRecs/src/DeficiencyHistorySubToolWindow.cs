/*
 * Shows a read-only grid of deficiency history rows for the module's current record and keeps it
 * up to date as the module changes. BuildGrid saves the current column widths, picks a key from
 * the module, fetches a DataSet and hands it to BuildGridH. BuildGridH clears the grid, creates an
 * icon column and seven data columns, adds one row per record, applies the stored row height and
 * highlights rows whose record key matches the module's. Module record events and changes to
 * certain fields rebuild the grid, but only while the parent is visible. Double-clicking a row
 * raises DeficiencySelected with that row's hidden module and record ids, and a right click shows
 * PopUpMenu when one is set.
 */
namespace LORLANIX.WinRecs {
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Linq;

	using LORLANIX.Common;
	using LORLANIX.DataAccess;
	using LORLANIX.ClassInterfaces;
	using LORLANIX.Utils.Logging;

	using Xceed.Grid;
	using Xceed.Grid.Viewers;
	using Xceed.Utils.Collections;

	/// <summary>Summary description for DeficiencyHistorySubToolWindow.</summary>
	public partial class DeficiencyHistorySubToolWindow : UserControl {
		/// <summary>
		/// The icon column is found by this name and is added first, at index 0; the numeric
		/// indexes below follow the order SetUpColumnsH adds columns, and AddRowH, KeepSettings and
		/// FindCurrentRow all rely on that order.
		/// </summary>
		const string COL_VALID_ICON = "ValidIcon";
		const int COL_RECORD_ID = 1;
		const int COL_MODULE_ID = 2;
		const int COL_HOSPITAL_ID = 3;
		const int COL_DEFICIENCY_NUM = 4;
		const int COL_DEFICIENCY_PROVIDER = 5;
		const int COL_DEFICIENCY_COLOR = 6;
		const int COL_DEFICIENCY_STATUS = 7;

		/// <summary>
		/// True while the code itself is setting row heights; gridControl_DataRow_HeightChanged
		/// returns early while it is set.
		/// </summary>
		private bool changingRowHeight;

		/// <summary>
		/// Raised by OnDeficiencySelected after a double-click, and only when the row's record key
		/// is not 0.
		/// </summary>
		public event DeficiencySelectedEvent DeficiencySelected;

		/// <summary>Initializes a new instance of the <see cref="DeficiencyHistorySubToolWindow"/> class.</summary>
		/// <param name="coreController">The core controller.</param>
		/// <param name="module">The module.</param>
		public DeficiencyHistorySubToolWindow(ICoreController coreController, IModule module) {
			this.CoreController = coreController;
			this.Module = module;


			InitializeComponent();
			this.imglValid.EnsureNumericKeys();
			BuildDataRowContextMenu();


			this.changingRowHeight = false;
			// Double-buffered user painting keeps the grid from flickering while it is rebuilt.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			UpdateStyles();
			
			// These subscriptions make record add, fill, save and delete, and some field updates,
			// rebuild the grid; Dispose removes each of them.
			this.Module.RecordAdded += new RecordAddedEventHandler(this.Module_RecordAdded);
			this.Module.RecordFilled += new RecordFilledEventHandler(this.Module_RecordFilled);
			this.Module.RecordSaved += new RecordSavedEventHandler(this.Module_RecordSaved);
			this.Module.RecordDeleted += new RecordDeletedEventHandler(this.Module_RecordDeleted);
			this.Module.UpdateValue += Module_UpdateValue;
		}

		/// <summary>
		/// Set from outside; cell_MouseDown shows it on a right click, and Dispose disposes it
		/// along with this control.
		/// </summary>
		public ContextMenuStrip PopUpMenu { get; set; }

		private ICoreController CoreController { get; set; }
		public IModule Module { get; private set; }

		private void BuildDataRowContextMenu() {
		}

		/// <summary>Changes the height of the row.</summary>
		/// <param name="height">The height.</param>
		private void ChangeRowHeight(int height) {
			// The flag makes the handler ignore height changes made by cChangeGridRowHeight; it is
			// cleared on return even when BuildGridH had already set it.
			this.changingRowHeight = true;
			cChangeGridRowHeight.Execute(this.gridControl, this.columnManagerRow1, height);
			this.changingRowHeight = false;
		}

		/// <summary>Builds the grid.</summary>
		public void BuildGrid() {
			// Widths are saved first because BuildGridH clears every column, which would lose the
			// user's resizing.
			this.KeepSettings();
			// keyValue stays 0 when Module is null, for CPI, VOL, ROI, LOC and VHIST modules, or
			// when the DEF lookup throws; the history query then receives 0.
			long keyValue = 0;

			if (Module != null) {
				switch (Module.ModuleElement.ModuleType) {
					case eModuleType.CPI:
					case eModuleType.VOL:
						break;
					case eModuleType.ROI:
						break;
					case eModuleType.LOC:
						break;
					case eModuleType.VHIST:
						break;
					case eModuleType.DEF:
						try {
							// For DEF modules the key is the system value of element 1 of field
							// FK2070206 rather than the record key; any exception is swallowed and
							// leaves 0.
							if (Module.Fields["FK2070206"].FieldElements.Count > 0) {
								keyValue = Module.Fields["FK2070206"].FieldElements[1][eFieldValueKey.System].ParseLong();
							}
						} catch {
						}
						break;
					default:
						// All other module types use the module's own record key.
						keyValue = Module.ModuleDataAccess.RecordKey;
						break;
				}
			}

			// The using block disposes the DataSet once BuildGridH has finished with it.
			using (DataSet dataSet = cGetDeficiencyHistory.Execute(keyValue)) {
				BuildGridH(dataSet);
			}
		}

		/// <summary>Keeps settings.</summary>
		public void KeepSettings() {
			// With no columns (the grid was never built, or the last build returned early) there
			// are no widths to save, and the index lookups below would fail.
			if (gridControl.Columns.Count == 0) {
				return;
			}

			// Every key ends in the module ID, so each module keeps its own set of widths.
			Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyHistoryTool_ColWHI_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[COL_HOSPITAL_ID].Width.ToString();
			Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyHistoryTool_ColWDC_" + Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_DEFICIENCY_NUM].Width.ToString();
			Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyHistoryTool_ColWST_" + Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_DEFICIENCY_STATUS].Width.ToString();
			Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyHistoryTool_ColWPR_" + Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_DEFICIENCY_PROVIDER].Width.ToString();
			Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyHistoryTool_ColWCL_" + Module.ModuleElement.ModuleID.ToString()] = this.gridControl.Columns[COL_DEFICIENCY_COLOR].Width.ToString();
			// The header row's height is saved as the one row height that BuildGridH restores for
			// all rows.
			CoreController.CoreControlDetail.User.UserSettings["DeficiencyHistoryTool_RowH_" + Module.ModuleElement.ModuleID.ToString()] = this.columnManagerRow1.Height.ToString();
		}


		public void SetFontSize(int font) {
			// Sizes below 8 are raised to 8, so a profile value of 6 gives an 8-point font; larger
			// sizes pass through unchanged.
			if (font < 8) {
				font = 8;
			}
			FontStyle fontStyle = FontStyle.Regular;
			if (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks,
				eProfileElement.BoldGrid).ParseBoolean()) {
				fontStyle = FontStyle.Bold;
			}
			// Keeps the current font family and changes only size and style.
			this.gridControl.Font = new Font(this.gridControl.Font.FontFamily, font, fontStyle);
		}

		/// <summary>Builds the grid.</summary>
		/// <param name="dataSet">The data set.</param>
		private void BuildGridH(DataSet dataSet) {
			int colWidth;

			// Clearing before the early return means a new record or a null DataSet leaves an
			// empty grid rather than stale rows.
			this.gridControl.DataRows.Clear();
			this.gridControl.Columns.Clear();

			if (Module.ModuleElement.RecordElement.RecordState == eRecordState.New || dataSet == null) {
				return;
			}

			SetFontSize(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks,
				eProfileElement.FontSize).ParseInteger());

			// Set so the height changes made while building do not reach the HeightChanged
			// handler.
			this.changingRowHeight = true;

			gridControl.AllowCellNavigation = false;
			gridControl.BorderStyle = BorderStyle.FixedSingle;
			gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.None;
			gridControl.FixedColumnSplitter.AllowRepositioning = false;
			gridControl.HideSelection = true;
			gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
			gridControl.ShowFocusRectangle = false;
			gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			gridControl.RowSelectorPane.Visible = true;
			this.columnManagerRow1.AllowSort = false;
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.ShowFixedColumnSplitter = Xceed.Grid.ShowFixedColumnSplitter.WhenFixedColumnsExist;
			// Removing before adding keeps a single subscription however many times the grid is
			// rebuilt.
			this.columnManagerRow1.HeightChanged -= new EventHandler(gridControl_DataRow_HeightChanged);
			this.columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
			// Columns must exist before AddRowH fills cells by index.
			SetUpColumnsH();
			using (dataSet) {
				// Only the first table is read, giving one grid row per DataRow.
				foreach (System.Data.DataRow record in dataSet.Tables[0].Rows) {
					this.AddRowH(record);
				}
			}

			// The row height comes from the user setting, with 20 passed as the fallback; it is
			// held in colWidth although it is a height.
			colWidth = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["DeficiencyHistoryTool_RowH_" + Module.ModuleElement.ModuleID.ToString()], 20);
			this.ChangeRowHeight(colWidth);
			// Highlighting runs after all rows exist so that every row is checked.
			FindCurrentRow();
			gridControl.EndInit();
			this.changingRowHeight = false;
		}

		/// <summary>Sets up columns.</summary>
		private void SetUpColumnsH() {
			// Min, max and width are all 17, so the icon column cannot be resized; it is added
			// before the AddColumnH calls so it takes index 0.
			Column sourceIconCol = new Column(COL_VALID_ICON) {
				Title = ""
			};
			sourceIconCol.Visible = true;
			sourceIconCol.ReadOnly = true;
			sourceIconCol.MinWidth = 17;
			sourceIconCol.MaxWidth = 17;
			sourceIconCol.Width = 17;
			sourceIconCol.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			sourceIconCol.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			sourceIconCol.CanBeGrouped = false;
			sourceIconCol.CanBeSorted = false;
			sourceIconCol.CellViewerManager = new ValidIconViewer(this.imglValid);
			gridControl.Columns.Add(sourceIconCol);

			// RecordID and ModuleID get width 0 and are hidden below; they carry the keys read by
			// FindCurrentRow and cell_DoubleClick.
			this.AddColumnH("RecordID", "Record ID", 0, 0, 0);
			this.AddColumnH("ModuleID", "Module ID", 0, 0, 0);
			// Visible columns get a minimum of 20 and no maximum; their widths come from the
			// settings saved by KeepSettings, with 100 as the fallback (50 for Status).
			this.AddColumnH("HospitalID", "Hospital", 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyHistoryTool_ColWHI_" + Module.ModuleElement.ModuleID.ToString()], 100));
			this.AddColumnH("DeficiencyNumber", "DEF #", 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyHistoryTool_ColWDC_" + Module.ModuleElement.ModuleID.ToString()], 100));
			this.AddColumnH("Provider", "Provider", 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyHistoryTool_ColWPR_" + Module.ModuleElement.ModuleID.ToString()], 100));
			this.AddColumnH("Color", "Color", 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyHistoryTool_ColWCL_" + Module.ModuleElement.ModuleID.ToString()], 100));
			this.AddColumnH("Status", "Status", 20, 0, cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["DeficiencyHistoryTool_ColWST_" + Module.ModuleElement.ModuleID.ToString()], 50));

			this.gridControl.Columns[COL_RECORD_ID].Visible = false;
			this.gridControl.Columns[COL_MODULE_ID].Visible = false;
		}

		/// <summary>Adds a column to the grid.</summary>
		/// <param name="columnName">Name of the column.</param>
		/// <param name="title">The title.</param>
		/// <param name="minWidth">The minimum width.</param>
		/// <param name="maxWidth">The maximum width.</param>
		/// <param name="colWidth">Width of the col.</param>
		private void AddColumnH(string columnName, string title, int minWidth, int maxWidth, int colWidth) {
			Column col = new Column(columnName);
			col.Title = title;
			col.Tag = true;
			col.Visible = true;
			col.ReadOnly = true;
			col.MinWidth = minWidth;
			// A maxWidth of 0 leaves the maximum unset.
			if (maxWidth > 0) {
				col.MaxWidth = maxWidth;
			}
			// A positive width below the minimum is raised to it, so a stored 12 with a minimum of
			// 20 gives 20; a width of 0 passes unchanged, as for the hidden key columns.
			if (colWidth < col.MinWidth && colWidth > 0) {
				colWidth = col.MinWidth;
			}
			col.Width = colWidth;
			col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			col.CanBeGrouped = false;
			col.CanBeSorted = false;
			gridControl.Columns.Add(col);
		}

		/// <summary>Adds the history row to the grid.</summary>
		/// <param name="record">The record.</param>
		private void AddRowH(System.Data.DataRow record) {
			// AddNew creates the row, and the EndEdit call at the end commits it.
			Xceed.Grid.DataRow dataRow = gridControl.DataRows.AddNew();

			// Hooking every cell lets a double-click or right click anywhere in the row act;
			// Dispose unhooks these handlers.
			foreach (DataCell dataCell in dataRow.Cells) {
				dataCell.DoubleClick += cell_DoubleClick;
				dataCell.MouseDown += cell_MouseDown;
			}

			// Fields are taken by position: record[0] to record[6] fill grid columns 1 to 7, so
			// the query's column order must match.
			dataRow.Cells[COL_RECORD_ID].Value = record[0].ToString();
			dataRow.Cells[COL_MODULE_ID].Value = record[1].ToString();

			dataRow.Cells[COL_HOSPITAL_ID].Value = record[2].ToString();
			dataRow.Cells[COL_DEFICIENCY_NUM].Value = record[3].ToString();
			dataRow.Cells[COL_DEFICIENCY_PROVIDER].Value = record[4].ToString();
			dataRow.Cells[COL_DEFICIENCY_COLOR].Value = record[5].ToString();
			dataRow.Cells[COL_DEFICIENCY_STATUS].Value = record[6].ToString();

			// The icon index is stored as a string for ValidIconViewer; the check keeps it within
			// imglValid's range and falls back to 0.
			int nValidIcon = 0;
			if (nValidIcon < 0 || this.imglValid == null || this.imglValid.Images == null || nValidIcon >= this.imglValid.Images.Count) {
				nValidIcon = 0;
			}
			Cell cellIcon = dataRow.Cells[COL_VALID_ICON];
			// The icon cell can never become the current cell.
			cellIcon.CanBeCurrent = false;
			cellIcon.Value = nValidIcon.ToString();

			// A user resizing any row reaches gridControl_DataRow_HeightChanged, which passes the
			// new height to ChangeRowHeight.
			dataRow.HeightChanged += gridControl_DataRow_HeightChanged;

			dataRow.EndEdit();
		}

		/// <summary>Finds the current row.</summary>
		private void FindCurrentRow() {
			foreach (Xceed.Grid.DataRow dataRow in this.gridControl.DataRows) {
				// The hidden RecordID cell is parsed back to a long for the comparison.
				long recordKeyValue = ((object)dataRow.Cells[COL_RECORD_ID].Value).ToString().ParseLong();
				eModuleID moduleID = cCommonMethods.ParseEnum<eModuleID>(((object)dataRow.Cells[COL_MODULE_ID].Value).ToString());
				// Matching rows get a light blue background on the five visible data columns, and
				// the icon cell is left unchanged; for DEF modules the rows were fetched by the
				// FK2070206 key but are still compared with RecordKey.
				if (recordKeyValue == Module.ModuleDataAccess.RecordKey) {
					dataRow.Cells[COL_DEFICIENCY_STATUS].BackColor = Color.LightBlue;
					dataRow.Cells[COL_HOSPITAL_ID].BackColor = Color.LightBlue;
					dataRow.Cells[COL_DEFICIENCY_NUM].BackColor = Color.LightBlue;
					dataRow.Cells[COL_DEFICIENCY_PROVIDER].BackColor = Color.LightBlue;
					dataRow.Cells[COL_DEFICIENCY_COLOR].BackColor = Color.LightBlue;
				}
			}
		}

		/// <summary>Raises the DeficiencySelected event.</summary>
		/// <param name="selectModule">The select module.</param>
		/// <param name="selectRecord">The select record.</param>
		private void OnDeficiencySelected(string selectModule, string selectRecord) {
			eModuleID nModuleID = cCommonMethods.ParseEnum<eModuleID>(selectModule);
			long nRecordKey = selectRecord.ParseLong();
			// A record key of 0 raises nothing.
			if (nRecordKey == 0) {
				return;
			}

			DeficiencySelected?.Invoke(new cSelectRecord(nModuleID, nRecordKey));
		}
		#region Event Handlers
		/// <summary>Handles the RecordAdded event of the Module control.</summary>
		/// <param name="module">The module.</param>
		private void Module_RecordAdded(IModule module) {
			// The grid is rebuilt only while the parent is visible, so a hidden window keeps its
			// old rows until a later event or an explicit BuildGrid call.
			if (Parent.Visible) {
				this.BuildGrid();
			}
		}

		/// <summary>Handles the RecordFilled event of the Module control.</summary>
		/// <param name="module">The module.</param>
		private void Module_RecordFilled(IModule module) {
			if (Parent.Visible) {
				this.BuildGrid();
			}
		}

		/// <summary>Handles the RecordSaved event of the Module control.</summary>
		/// <param name="module">The module.</param>
		private void Module_RecordSaved(IModule module) {
			if (Parent.Visible) {
				this.BuildGrid();
			}
		}

		/// <summary>Handles the RecordDeleted event of the Module control.</summary>
		/// <param name="module">The module.</param>
		private void Module_RecordDeleted(IModule module) {
			if (Parent.Visible) {
				this.BuildGrid();
			}
		}

		/// <summary>
		/// Only the listed field keys trigger a rebuild, and only while the parent is visible;
		/// valueChanged is not consulted and every other key is ignored.
		/// </summary>
		private void Module_UpdateValue(IField field, IFieldElement fieldElement, bool valueChanged) {
			switch (field.FieldDetail.FieldKey) {
				case "FK1016":
				case "FK2040104":
				case "FK2080202":
				case "FK2070202":
				case "FK2050106":
				case "FK10020":
				case "FK20020":
				case "FK30022":
				case "FK40121":
				case "FK50121":
				case "FK400020":
				case "FK200211":
					if (Parent.Visible) {
						this.BuildGrid();
					}
					break;
				default:
					break;
			}
		}

		/// <summary>Handles the DoubleClick event of the Cell control.</summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void cell_DoubleClick(object sender, EventArgs e) {
			if (sender is Cell) {
				// The keys come from the hidden columns of the row that holds the clicked cell.
				CellRow cellRow = (sender as Cell).ParentRow;
				this.OnDeficiencySelected((cellRow.Cells[COL_MODULE_ID].Value).ToString(),
					(cellRow.Cells[COL_RECORD_ID].Value).ToString());
			}
		}

		/// <summary>Handles the MouseDown event of the Cell control.</summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
		private void cell_MouseDown(object sender, MouseEventArgs e) {
			if (this.PopUpMenu == null) { return; }
			// The cell point is converted to grid coordinates; the grid is docked to fill at 0,0,
			// so these also serve as this control's coordinates for Show.
			if (e.Button == MouseButtons.Right) { this.PopUpMenu.Show(this, (sender as Cell).ClientPointToGrid(new Point(e.X, e.Y))); }
		}

		/// <summary>Handles the HeightChanged event of the gridControl_DataRow control.</summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void gridControl_DataRow_HeightChanged(object sender, EventArgs e) {
			if (this.changingRowHeight) {//this helps stop infinite loops
				return;
			}
			Row row = null;
			if (sender is Row) {
				row = (Row)sender;
			}
			// Senders that are not a Row are ignored.
			if (row == null) {
				return;
			}
			// A height change that the code did not make itself is passed to ChangeRowHeight,
			// which sets the flag so the changes it causes return early here.
			this.ChangeRowHeight(row.Height);
		}
		#endregion
		/// <summary>Releases the unmanaged resources used by the Control and its child controls and optionally releases the managed resources.</summary>
		/// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing) {
			// components owns imglValid.
			if (disposing && components != null) {
				components.Dispose();
			}

			if (disposing) {
				if (Module != null) {
					// Removal with new delegate instances works because delegates with the same
					// target and method compare equal; unsubscribing stops the module from calling
					// into a disposed control.
					Module.RecordAdded -= new RecordAddedEventHandler(Module_RecordAdded);
					Module.RecordFilled -= new RecordFilledEventHandler(Module_RecordFilled);
					Module.RecordSaved -= new RecordSavedEventHandler(Module_RecordSaved);
					Module.RecordDeleted -= new RecordDeletedEventHandler(Module_RecordDeleted);
					Module.UpdateValue -= Module_UpdateValue;
				}

				if (gridControl != null) {
					if (columnManagerRow1 != null) {
						columnManagerRow1.HeightChanged -= new System.EventHandler(gridControl_DataRow_HeightChanged);
					}
					// Cell and row handlers are removed before the grid is cleared and disposed.
					foreach (Xceed.Grid.DataRow row in gridControl.DataRows) {
						foreach (DataCell dataCellCell in row.Cells) {
							dataCellCell.DoubleClick -= cell_DoubleClick;
							dataCellCell.MouseDown -= cell_MouseDown;
						}

						row.HeightChanged -= new System.EventHandler(gridControl_DataRow_HeightChanged);
					}
					gridControl.Clear();
					gridControl.Dispose();
				}

				CoreController = null;
				Module = null;
				// The control disposes PopUpMenu even though it was set from outside, so the
				// caller must not reuse the menu afterwards.
				if (PopUpMenu != null) {
					PopUpMenu.Dispose();
					PopUpMenu = null;
				}
			}
			base.Dispose(disposing);
		}    //Dispose
	}
}
