/*
 * A Windows Forms user control shows the fields of one group of a module in an Xceed grid, with
 * one row per field for status icon, trigger icon, header, value and description. Build must be
 * called first: it stores the module, group and occurrence, subscribes to the module's value,
 * status and enabled events, sets up the columns, adds one row for each matching field and groups
 * the rows under a bold header. Each grid row carries its field in Tag, and the event handlers use
 * that to find and repaint the row. Fill later reloads every value for another occurrence index.
 * Dispose removes the event subscriptions.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

using Xceed.Grid;

namespace LORLANIX.WinRecs  
{
	public class MultiOccurrenceList : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// These are cell indexes into each row, so they must match the order in which SetUpColumns
		/// adds the columns.
		/// </summary>
		private const int COL_GROUP      = 0;
		private const int COL_STATUS     = 1;
		private const int COL_TRIGGER    = 2;
		private const int COL_HEADER     = 3;
		private const int COL_VALUE      = 4;
		private const int COL_DESCRIPTION= 5;
		
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.GroupByRow groupByRow2;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.GridControl gridControl;
		private System.Windows.Forms.ImageList imglStatus;
		private System.Windows.Forms.ImageList imglTrigger;

		public MultiOccurrenceList()
		{
			Xceed.Grid.Licenser.LicenseKey = "<XCEED-GRID-LICENSE-KEY>";
			InitializeComponent();
		}

		/// <summary>
		/// Module, GroupID, MultipleIndex and Occurrence are set only by Build. SetFontSize and
		/// GetGroupHeader read Module, so they need Build to have run first.
		/// </summary>
		private LORLANIX.ClassInterfaces.IModule Module {get; set;}

		private long GroupID {get; set;}
		private long MultipleIndex {get; set;}
		private int Occurrence {get; set;}

		/// <summary>
		/// Switching occurrence works by feeding each row's field element at the new index through
		/// the value handler. This rewrites Value and Description without rebuilding the rows.
		/// Before Build there are no rows, so nothing happens.
		/// </summary>
		public void Fill(int occurrence)
		{
			Occurrence = occurrence;
			foreach(Xceed.Grid.DataRow dr in gridControl.DataRows)
            {
                if (dr.Tag is LORLANIX.ClassInterfaces.IField)
                {
                    this.module_UpdateValueHandler((LORLANIX.ClassInterfaces.IField)dr.Tag,
                         ((LORLANIX.ClassInterfaces.IField)dr.Tag).FieldElements[Occurrence],
                        false);
                }
            } 
		}

		/// <summary>
		/// Sizes below 8 are raised to 8, so a request of 6 gives 8. The font is bold when the
		/// module's profile element for bold grids parses as true.
		/// </summary>
		public void SetFontSize(int font)
		{
			if (font < 8) font = 8;
			FontStyle style = FontStyle.Regular;
			if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
			{
				style = FontStyle.Bold;
			}
			gridControl.Font = new Font(gridControl.Font.FontFamily,font,style);
		}

		/// <summary>
		/// A linear search compares FieldKey values against each row's Tag field. It returns null
		/// when no row matches, which is how the handlers skip fields that belong to other groups
		/// or got no row.
		/// </summary>
		private Xceed.Grid.DataRow FindGridDataRow(LORLANIX.ClassInterfaces.IField field)
		{
			foreach(Xceed.Grid.DataRow dr in gridControl.DataRows)
			{
				if (((LORLANIX.ClassInterfaces.IField)dr.Tag).FieldDetail.FieldKey == field.FieldDetail.FieldKey) return dr;
			}
			return null;
		}

		/// <summary>
		/// Only the Value and Description cells of field rows are blanked. Header, icons and
		/// colours stay as they are.
		/// </summary>
		private void ClearValues()
		{
			foreach(Xceed.Grid.DataRow dr in gridControl.DataRows) 
			{
				if (dr.Tag is LORLANIX.ClassInterfaces.IField)
				{
					dr.Cells[COL_VALUE].Value = "";
					dr.Cells[COL_DESCRIPTION].Value = "";

				}
			}
		}

		/// <summary>
		/// A null element writes empty strings to both cells, so the row shows blank rather than
		/// stale text. The module event calls this method, and so does Fill.
		/// </summary>
		private void module_UpdateValueHandler(LORLANIX.ClassInterfaces.IField field, LORLANIX.ClassInterfaces.IFieldElement fieldElement, bool valueChanged)
		{
			if (field == null) return;
			string sValue = "";
			string sDescription = "";
			if (fieldElement != null) 
			{
				sValue = fieldElement[eFieldValueKey.System];
				sDescription = fieldElement[eFieldValueKey.Description];
			}
			Xceed.Grid.DataRow dr = FindGridDataRow(field);
			if (dr != null) 
			{
				dr.Cells[COL_VALUE].Value = sValue;
				dr.Cells[COL_DESCRIPTION].Value = sDescription;
			}
		}

		/// <summary>
		/// When the status is None, the image is cleared. Otherwise the image index is the enum
		/// value minus one, so imglStatus must list its images in the enum's order, starting at the
		/// first value after None.
		/// </summary>
		private void module_UpdateStatusHandler(LORLANIX.ClassInterfaces.IField field, LORLANIX.ClassInterfaces.IFieldElement fieldElement)
		{
			if ((field == null) || (fieldElement == null)) return;
			Xceed.Grid.DataRow dr = FindGridDataRow(field);
			if (dr == null) return;
			if (fieldElement.FieldStatus != eFieldStatus.None)
			{
				((VisualGridElement)dr.Cells[COL_STATUS]).BackgroundImage = imglStatus.Images[(int)fieldElement.FieldStatus-1];
			}
			else
			{
				((VisualGridElement)dr.Cells[COL_STATUS]).BackgroundImage = null;		
			}

		}

		/// <summary>
		/// The back colour is first reset to Window, so a field that becomes enabled again loses
		/// its grey. Only the Value cell changes here; the Description cell keeps its colour.
		/// </summary>
		private void module_UpdateEnabledHandler(LORLANIX.ClassInterfaces.IField field, LORLANIX.ClassInterfaces.IFieldElement fieldElement)
		{
			 if ((field == null) || (fieldElement == null) ) return;
			  Xceed.Grid.DataRow dr = FindGridDataRow(field);
			
			  if (dr != null) 
			  {
					dr.Cells[COL_VALUE].BackColor = SystemColors.Window;
					if (fieldElement.FieldEnabled == LORLANIX.ClassInterfaces.eFieldEnabled.Disable)
					{
						dr.Cells[COL_VALUE].BackColor = System.Drawing.SystemColors.ButtonFace;
					}
			   }

		}

		/// <summary>
		/// The three handlers are attached before any rows exist. The layout is done between
		/// BeginInit and EndInit, and the group template is added after all rows so that grouping
		/// covers them.
		/// </summary>
		public void Build(LORLANIX.ClassInterfaces.IModule module, long groupID, long multipleIndex, int occurrence)
		{

			Module = module;
			GroupID = groupID;
			MultipleIndex = multipleIndex;
			Occurrence = occurrence;
			
			Module.UpdateValue += new LORLANIX.ClassInterfaces.UpdateValueEventHandler(this.module_UpdateValueHandler);
			Module.UpdateStatus += new LORLANIX.ClassInterfaces.UpdateStatusEventHander(this.module_UpdateStatusHandler);
			Module.UpdateEnabled += new LORLANIX.ClassInterfaces.UpdateEnabledEventHandler(this.module_UpdateEnabledHandler);

			gridControl.BeginInit();
			gridControl.RowSelectorPane.Visible = false; // remove the row selector pane
			this.columnManagerRow1.AllowSort = false;
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist;
			SetUpColumns();

			foreach (LORLANIX.ClassInterfaces.IField field in module.Fields)
			{
				AddRow(field);
			}
			AddGroup();
 
			gridControl.EndInit();
			
		}


		/// <summary>
		/// The GrpID column stays hidden and holds the group title that AddGroup groups by. Status
		/// and Trigger have a maximum equal to their width, so they stay at 17 and 20 pixels. A
		/// maxWidth of 0 sets no maximum.
		/// </summary>
		private void SetUpColumns()
		{
			gridControl.Columns.Clear();

			AddColumn("GrpID","",false,true,0,0);
			AddColumn("Status","",true,true,17,17);
			AddColumn("Trigger","",true,true,20,20);
			AddColumn("Header","Field",true,true,0,150);
			AddColumn("Value","Value",true,true,0,150);
			AddColumn("Desc","Description",true,true,0,150);

		}

		/// <summary>
		/// Read-only, width, alignment and the grouping and sorting flags are applied only to
		/// visible columns. The hidden column gets only its title, Tag and visibility.
		/// </summary>
		private void AddColumn(string columnName, string title,bool visible,bool readOnly,int maxWidth,int colWidth)
		{
			Column col = new Column(columnName);
			col.Title = title;
			col.Tag = true;
			col.Visible = visible;
			if (visible == true) 
			{
				col.ReadOnly = readOnly;
				col.MinWidth = 20;
				if (maxWidth > 0) col.MaxWidth = maxWidth;
				col.Width = colWidth;
				col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
				col.VerticalAlignment = VerticalAlignment.Center;
				col.CanBeGrouped = false;
				col.CanBeSorted = false;
			}
			gridControl.Columns.Add(col);
		}

		private void AddRow(LORLANIX.ClassInterfaces.IField field)
		{
			// Fields shown only in a summary get no row. Of the group types, only Base creates a
			// row; NONE and Multiple are passed over.
			if (field.FieldDetail.FieldVisible == LORLANIX.ClassInterfaces.eFieldVisible.FindPatSummaryOnly) return;
			switch (field.FieldDetail.GroupType) 
			{
				case eGroupType.Base:
					AddRow_Field(field);
					break;
				case eGroupType.NONE:
					break;
				case eGroupType.Multiple:
					break;
			
			}

		}

		/// <summary>
		/// Rows are grouped by the value in the hidden GrpID column. The header shows that value
		/// through the title format, in a bold copy of the group column's font.
		/// </summary>
		private void AddGroup()
		{
			Xceed.Grid.Group grpRow = new Group();
			Xceed.Grid.GroupManagerRow grpManagerRow = new GroupManagerRow();
			
			grpRow.GroupBy = "GrpID";
			grpRow.SideMargin.Width = 0;
			grpRow.VerticalAlignment = VerticalAlignment.Center;
			grpRow.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			grpManagerRow.Font = new Font(gridControl.Columns[COL_GROUP].Font.FontFamily,gridControl.Columns[COL_GROUP].Font.Size,FontStyle.Bold);
			grpManagerRow.BackColor = Color.LightSteelBlue;
			grpManagerRow.TitleFormat = "%GROUPTITLE%";
			grpRow.HeaderRows.Add(grpManagerRow);
			gridControl.GroupTemplates.Add(grpRow);
			gridControl.UpdateGrouping();

		}

		private void AddRow_Field(LORLANIX.ClassInterfaces.IField field)
		{
			// Fields from any other group are ignored, so the grid holds only this control's
			// group.
			if (field.FieldDetail.GroupID != this.GroupID) return;
		
			Xceed.Grid.DataRow dataRow = gridControl.DataRows.AddNew();
		
			dataRow.Cells[COL_GROUP].Value = GetGroupHeader(field.FieldDetail.GroupID);		
			dataRow.Cells[COL_STATUS].CanBeCurrent = false;
			dataRow.Cells[COL_STATUS].BackColor = System.Drawing.SystemColors.ButtonFace;
			((VisualGridElement)dataRow.Cells[COL_STATUS]).BackgroundImageAlignment = ContentAlignment.MiddleCenter;
			((VisualGridElement)dataRow.Cells[COL_STATUS]).BackgroundImageStyle = ImageStyle.Stretch;
			// The starting icon comes from OriginalFieldStatus, with the same enum-minus-one index
			// that module_UpdateStatusHandler uses.
			if (field.FieldDetail.OriginalFieldStatus != eFieldStatus.None)
			{
				((VisualGridElement)dataRow.Cells[COL_STATUS]).BackgroundImage = imglStatus.Images[(int)field.FieldDetail.OriginalFieldStatus-1];
			}
		
			dataRow.Cells[COL_TRIGGER].CanBeCurrent = false;
			dataRow.Cells[COL_TRIGGER].BackColor = System.Drawing.SystemColors.ButtonFace;
			((VisualGridElement)dataRow.Cells[COL_TRIGGER]).BackgroundImageAlignment = ContentAlignment.MiddleCenter;
			((VisualGridElement)dataRow.Cells[COL_TRIGGER]).BackgroundImageStyle = ImageStyle.Stretch;
			// The trigger icon uses the same mapping: the enum value minus one indexes
			// imglTrigger, and None leaves the cell empty.
			if (field.FieldDetail.FieldTrigger != LORLANIX.ClassInterfaces.eFieldTrigger.None)
			{
				((VisualGridElement)dataRow.Cells[COL_TRIGGER]).BackgroundImage = imglTrigger.Images[(int)field.FieldDetail.FieldTrigger-1];
			}
		
			dataRow.Cells[COL_HEADER].CanBeCurrent = false;
			dataRow.Cells[COL_HEADER].BackColor = SystemColors.ButtonFace;
			dataRow.Cells[COL_HEADER].Value = field.FieldDetail.UserHeader;

			dataRow.Cells[COL_VALUE].BackColor = SystemColors.Window;
			dataRow.Cells[COL_DESCRIPTION].BackColor = SystemColors.Window;
			// A field disabled at build time has both its Value and Description cells shown light
			// grey.
			if (field.FieldDetail.OriginalFieldEnabled == LORLANIX.ClassInterfaces.eFieldEnabled.Disable)
			{
				dataRow.Cells[COL_VALUE].BackColor = System.Drawing.Color.LightGray;
				dataRow.Cells[COL_DESCRIPTION].BackColor = System.Drawing.Color.LightGray;
			}

			// Fill, ClearValues and FindGridDataRow all find a row's field through this Tag.
			dataRow.Tag = field;
			
			dataRow.EndEdit();
		}

		private string GetGroupHeader(int GroupID)
		{
			// The group title is the header of the field whose key is "FK" followed by the group
			// ID, so group 12 looks up "FK12". If no such field exists, the title is empty.
			LORLANIX.ClassInterfaces.IField field = Module.Fields["FK" + GroupID.ToString()];
			if (field != null) return field.FieldDetail.UserHeader;
			return "";
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Removing a new delegate still works, because removal matches on target and
				// method. Without this step the module would keep references to the control and
				// call it after disposal.
				if (Module != null)
				{
					Module.UpdateValue -= new LORLANIX.ClassInterfaces.UpdateValueEventHandler(this.module_UpdateValueHandler);
					Module.UpdateStatus -= new LORLANIX.ClassInterfaces.UpdateStatusEventHander(this.module_UpdateStatusHandler);
					Module.UpdateEnabled -= new LORLANIX.ClassInterfaces.UpdateEnabledEventHandler(this.module_UpdateEnabledHandler);
					Module = null;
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputGrid));
			this.dataRow1 = new Xceed.Grid.DataRow();
			this.groupByRow2 = new Xceed.Grid.GroupByRow();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.gridControl = new Xceed.Grid.GridControl();
			this.imglStatus = new System.Windows.Forms.ImageList(this.components);
			this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			this.SuspendLayout();
			// 
			// groupByRow2
			// 
			this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
			this.groupByRow2.Visible = false;
			// 
			// gridControl
			// 
			this.gridControl.AllowCellNavigation = false;
			this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridControl.DataRowTemplate = this.dataRow1;
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.FixedColumnSplitter.AllowRepositioning = false;
			this.gridControl.FixedHeaderRows.Add(this.groupByRow2);
			this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridControl.HideSelection = true;
			this.gridControl.Location = new System.Drawing.Point(0, 0);
			this.gridControl.Name = "gridControl";
			this.gridControl.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridControl.Size = new System.Drawing.Size(388, 314);
			this.gridControl.TabIndex = 4;
			this.gridControl.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// imglStatus
			// 
			this.imglStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglStatus.ImageStream")));
			this.imglStatus.TransparentColor = System.Drawing.Color.Transparent;
			this.imglStatus.Images.SetKeyName(0, "SysRequire.bmp");
			this.imglStatus.Images.SetKeyName(1, "HospRequire.bmp");
			this.imglStatus.Images.SetKeyName(2, "CIHIError.bmp");
			this.imglStatus.Images.SetKeyName(3, "ProvError.bmp");
			this.imglStatus.Images.SetKeyName(4, "HospError.bmp");
			this.imglStatus.Images.SetKeyName(5, "HospWarn.bmp");
			this.imglStatus.Images.SetKeyName(6, "CIHISubmit.bmp");
			this.imglStatus.Images.SetKeyName(7, "ProvSubmit.bmp");
			// 
			// imglTrigger
			// 
			this.imglTrigger.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglTrigger.ImageStream")));
			this.imglTrigger.TransparentColor = System.Drawing.Color.Transparent;
			this.imglTrigger.Images.SetKeyName(0, "SqGreen.bmp");
			this.imglTrigger.Images.SetKeyName(1, "SqBlue.bmp");
			this.imglTrigger.Images.SetKeyName(2, "SqGreenBlue.bmp");
			this.imglTrigger.Images.SetKeyName(3, "SqRed.bmp");
			this.imglTrigger.Images.SetKeyName(4, "SqGreenRed.bmp");
			this.imglTrigger.Images.SetKeyName(5, "SqBlueRed.bmp");
			this.imglTrigger.Images.SetKeyName(6, "SqGreenBlueRed.bmp");
			this.imglTrigger.Images.SetKeyName(7, "SqYellow.bmp");
			this.imglTrigger.Images.SetKeyName(8, "SqGreenYellow.bmp");
			this.imglTrigger.Images.SetKeyName(9, "SqBlueYellow.bmp");
			this.imglTrigger.Images.SetKeyName(10, "SqGreenBlueYellow.bmp");
			this.imglTrigger.Images.SetKeyName(11, "SqRedYellow.bmp");
			this.imglTrigger.Images.SetKeyName(12, "SqGreenRedYellow.bmp");
			this.imglTrigger.Images.SetKeyName(13, "SqBlueRedYellow.bmp");
			this.imglTrigger.Images.SetKeyName(14, "SqGreenBlueRedYellow.bmp");
			// 
			// EntryGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl);
			this.Name = "EntryGrid";
			this.Size = new System.Drawing.Size(388, 314);
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}

}
