/*
 * Shows a read-only grid that, for one lookup record and one source ID, lists each linked table
 * field with its module and the count of records there that use the source ID. Build configures
 * the grid and columns, and then Fill runs one query for the field list plus one count query per
 * field. Column widths and a shared row height are read from user settings and written back by
 * KeepSettings, which Clear calls first. The changingRowHeight flag stops height changes made by
 * code from re-entering the resize handler, which copies one row's height to all rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.SmartUI;
using Xceed.Utils.Collections;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
	public class MaintenanceMergeLinksLU : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// True while code itself changes rows or heights; the HeightChanged handler returns early
		/// while it is set.
		/// </summary>
		private bool changingRowHeight;

        #region components
		private GridControl gridControl;
		private Xceed.Grid.DataRow dataRow1;
		private GroupByRow groupByRow2;
		private ColumnManagerRow columnManagerRow1;
        #endregion components

        public MaintenanceMergeLinksLU()
            {
			InitializeComponent();
			changingRowHeight = false;
			CoreController = null;
			}

        /// <summary>
        /// Null until Build gets past its ID check. SetUpColumns, Fill, SetFontSize and
        /// KeepSettings (once columns exist) all read it.
        /// </summary>
        private ICoreController CoreController { get; set; }

        private void ChangeRowHeight(int height)
			{
			 // The flag is raised around the resize so the HeightChanged events it triggers are
			 // ignored instead of calling back into this method.
			 changingRowHeight = true;
             cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
             changingRowHeight = false;
			}

		private void SetUpColumns()
		{
			// Each saved width falls back to 100, and the column name doubles as the key suffix
			// that KeepSettings writes under.
			AddColumn("Count", "Count", 20, 0,
				cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["maintMergeLinks_ColW_Count"], 100));

			AddColumn("Module", "Module", 20, 0,
				cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["maintMergeLinks_ColW_Module"], 100));

			AddColumn("Field", "Field", 20, 0,
				cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["maintMergeLinks_ColW_Field"], 100));
		}

		private void AddColumn(string columnName, string title,
			int minWidth, int maxWidth, int colWidth)
		{
			Column col = new Column(columnName);
			col.Title = title;
			col.Tag = true;
			col.Visible = true;
			col.ReadOnly = true;
			col.MinWidth = minWidth;

			// A maxWidth of 0, which every column here passes, sets no upper limit.
			if ( maxWidth > 0 )
				col.MaxWidth = maxWidth;

            col.Width = colWidth;
			col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			col.CanBeGrouped = false;
            col.CanBeSorted = true;

			gridControl.Columns.Add( col );
		}
	
		private void Fill(long lookUpID, long sourceID)
		{
			changingRowHeight = true;
			gridControl.BeginInit();
			gridControl.DataRows.Clear();

			// Each row of the first table holds the field ID, table name, field name and table
			// title in columns 0 to 3.
			DataSet ds = cFetchLookUpMergeFields.Execute(lookUpID);
			using (ds)
			{
				foreach (System.Data.DataRow rw in ds.Tables[0].Rows)
				{
					int fieldID = cCommonMethods.ParseInteger(rw[0].ToString());
					string header = GetModuleHeader(fieldID);

					string tableName = rw[1].ToString();
					string fieldName = rw[2].ToString();
					string tableTitle = rw[3].ToString();

					// One count query runs per field, and the first cell of its first row is read
					// as the count text.
					DataSet ds2 = cFetchLookUpMergeCounts.Execute(tableName, fieldName, sourceID);
					using (ds2)
					{
						string count = ds2.Tables[0].Rows[0][0].ToString();
						AddRow(count, header, tableTitle);
					}


				}
			}

			// The saved row height, default 20, is applied after all rows exist, so every added
			// row receives it.
			ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["maintMergeLinks_ColH"], 20));

			gridControl.EndInit();
			changingRowHeight = false;
		}

		private void AddRow(string count, string header, string fieldName)
		{
			Xceed.Grid.DataRow r = gridControl.DataRows.AddNew();
			((CellRow) r).Cells[0].Value = count;
			((CellRow) r).Cells[1].Value = header;
			((CellRow) r).Cells[2].Value = fieldName;
			// Each data row gets the height handler, so resizing any row spreads that height to
			// the others.
			r.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
			r.EndEdit();
		}

		/// <summary>
		/// Maps a field ID to a module label using fixed ranges checked in order. For example,
		/// 25000 gives the day surgery label, while 500000 falls between ranges and gives "500000:
		/// Module Not Set".
		/// </summary>
		private string GetModuleHeader(int fieldID)
		  {
		   if (fieldID >=                      1 && fieldID <=  9999)
			  return "[CPI] Central Patient Index";
		   if (fieldID >=  10000 && fieldID <= 19999)
			  return "[DAD] AbsCare Inpatient";
		   if (fieldID >=  20000 && fieldID <= 29999)
			  return "[SDS] AbsCare Day Surgery";
		   if (fieldID >=  30000 && fieldID <= 39999)
			  return "[NACRS] AmCare Ambulatory All Levels";
		   if (fieldID >=  40000 && fieldID <= 49999)
			  return "[CJRR] Canadian Joint Replacement Registry";
		   // The 50000 to 59999 range returns the same label as the range above it.
		   if (fieldID >=  50000 && fieldID <= 59999)
			  return "[CJRR] Canadian Joint Replacement Registry";
		   if (fieldID >= 100000 && fieldID <= 199999)
			  return "[VALREFEN] National Rehabilitation Reporting System";
		   if (fieldID >= 200000 && fieldID <= 299999)
			  return "[MDS] Continuing Care Reporting System";
		   if (fieldID >= 300000 && fieldID <= 399999)
			  return "[MHRS] Mental Health Registry System";
		   if (fieldID >= 400000 && fieldID <= 499999)
			  return "[ZENVAFEN] Cancer Care Module";
		   if (fieldID >= 600000 && fieldID <= 699999)
			  return "[OCAN] Ontario Common Assessment of Need";
		   if (fieldID >= 2040000 && fieldID <= 2049999)
			  return "[VOL] Chart Volumes";
		   if (fieldID >= 2050000 && fieldID <= 2059999)
			  return "[VH] Visit History";
		   if (fieldID >= 2060000 && fieldID <= 2069999)
			  return "[LOC] Chart Locator";
		   if (fieldID >= 2070000 && fieldID <= 2079999)
			  return "[DEF] Chart Deficiency";
		   if (fieldID >= 2080000 && fieldID <= 2089999)
			  return "[ROI] Release of Information";
            return fieldID.ToString ( ) + ": Module Not Set";
		  }

	 public void KeepSettings()
		{
        // Returns when no columns exist, so a Clear before the first Build never reads the
        // still-null CoreController.
        if (gridControl.Columns.Count == 0)
            return;

		foreach ( Xceed.Grid.Column col in gridControl.Columns )
			CoreController.CoreControlDetail.User.UserSettings[ "maintMergeLinks_ColW_" + col.FieldName] = col.Width.ToString();

		// The header row's height is stored as the shared row height that Fill reads back.
		CoreController.CoreControlDetail.User.UserSettings["maintMergeLinks_ColH"] =
			columnManagerRow1.Height.ToString();
		}

		public void Clear()
			{
			KeepSettings();
			changingRowHeight = true;
			gridControl.BeginInit();
			gridControl.DataRows.Clear();
			gridControl.EndInit();
			changingRowHeight = false;
			}

		public void Build(ICoreController coreController, long lookUpID, long sourceID)
			{
			 Clear();
            // Either ID at 0 leaves the grid empty and CoreController unchanged.
            if (lookUpID == 0 || sourceID == 0)
                return;

             CoreController = coreController;


			SetFontSize(cCommonMethods.ParseInteger(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.FontSize)));

			changingRowHeight = true;
			gridControl.BeginInit();
			gridControl.Clear();

			// Sorting is allowed but column reordering is not, and the header row's HeightChanged
			// goes to the same handler as the data rows.
			columnManagerRow1.AllowSort = true;
			columnManagerRow1.AllowColumnReorder = false;
			columnManagerRow1.ShowFixedColumnSplitter = Xceed.Grid.ShowFixedColumnSplitter.Always;
			columnManagerRow1.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

			gridControl.DataRowTemplate.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
			gridControl.FixedHeaderRows.Add( columnManagerRow1 );
			gridControl.AllowCellNavigation = false;
			gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			// With no cell editors, no selection and no cell navigation, the grid stays
			// display-only, matching its read-only columns.
			gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.None;
			gridControl.FixedColumnSplitter.AllowRepositioning = false;
			gridControl.HideSelection = true;
			gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
			gridControl.ShowFocusRectangle = false;
			gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			gridControl.RowSelectorPane.Visible = true;
			SetUpColumns();

			Fill(lookUpID, sourceID);
			gridControl.EndInit();
			changingRowHeight = false;
			}

		public void SetFontSize(int font)
			{
		 // Sizes below 8 are raised to 8, so a requested 6 becomes 8.
		 if (font < 8)
		  {
		   font = 8;
		  }
		 System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
		 // Bold comes from the BoldGrid profile element read through CoreController, which must
		 // already be set, and the grid keeps its current font family.
		 if (cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.BoldGrid)))
		  {
		   style = System.Drawing.FontStyle.Bold;
		  }
		 gridControl.Font = new System.Drawing.Font(gridControl.Font.FontFamily, font, style);
		}

		private void gridControl_DataRow_HeightChanged(object sender, System.EventArgs e)
		{
			if (changingRowHeight)
				return;

			Row row = null;
			// Senders that are not grid rows are ignored.
			if ( sender is Xceed.Grid.Row )
				row = (Xceed.Grid.Row) sender; 

			if ( row == null )
				return;

            ChangeRowHeight(row.Height);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            gridControl = new Xceed.Grid.GridControl();
            dataRow1 = new Xceed.Grid.DataRow();
            groupByRow2 = new Xceed.Grid.GroupByRow();
            columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.AllowCellNavigation = true;
            this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.MouseOverCell;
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
            this.gridControl.Size = new System.Drawing.Size(480, 307);
            this.gridControl.TabIndex = 6;
            this.gridControl.UIStyle = Xceed.UI.UIStyle.WindowsXP;
            // 
            // groupByRow2
            // 
            this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow2.Visible = false;
            // 
            // MaintenanceMergeTargetLU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "MaintenanceMergeTargetLU";
            this.Size = new System.Drawing.Size(480, 307);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion Component Designer generated code

	}
}
