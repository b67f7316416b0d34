/*
 * Shows a read-only grid with one column per field of several field groups, picked by module type,
 * and one row per occurrence from the second onward. It also stores column widths and the header
 * row height in the user's settings. The constructor calls BuildGrid, which clears and rebuilds
 * the whole grid and leaves it empty while the record is idle. Widths and heights are read back
 * from the setting keys that KeepSettings writes. The changingRowHeight flag makes the
 * HeightChanged handler ignore heights set by code, so only a user resize is spread to the grid
 * through ChangeRowHeight.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.Tools;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;
using Xceed.Utils.Collections;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
	public class BatchGrouperSummary : UserControl
	{
		#region Class Level Variables
		/// <summary>
		/// True while code sets heights; the HeightChanged handler returns at once then, so a
		/// height set by code does not start another ChangeRowHeight.
		/// </summary>
		private bool changingRowHeight;
		/// <summary>
		/// Set only by BuildCACS, to the group whose occurrence field sets the row count.
		/// </summary>
		private long fieldGroup;
		private System.ComponentModel.IContainer components;
		private Xceed.Grid.GridControl gridControl;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Module is stored before BuildGrid runs, because BuildGrid reads the record state, module
		/// type, fields and settings from it.
		/// </summary>
		public BatchGrouperSummary(ICoreController coreController, IModule module)
		{
			CoreController = coreController;
			Module         = module;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			BuildGrid();
		}
		#endregion Constructors

		#region Properties
		ICoreController CoreController { get; set; }
		IModule        Module         { get; set; }
		IFieldGroup    FieldGroup     { get; set; }
		IUser          user           { get; set; }
		public eGrouperOrientation Orientation { get; private set; }
		#endregion Properties

		#region Public
		public void KeepSettings()
		{
			if( 0 == gridControl.Columns.Count )
			  return;
			Xceed.Grid.Column c;
			foreach (Xceed.Grid.Column tempLoopVar_c in gridControl.Columns)
			{
				c = tempLoopVar_c;
				// Key example: control name "BatchGrouperSummary", field name "X" and module ID 3
				// give "BatchGrouperSummary_Col_X_3", the same key AddColumn reads.
				Module.CoreController.CoreControlDetail.User.UserSettings[Name + "_Col_" + c.FieldName + "_" + Module.ModuleElement.ModuleID.ToString()] = c.Width.ToString();
			}
	        Module.CoreController.CoreControlDetail.User.UserSettings[Name + "_Row_" + Module.ModuleElement.ModuleID.ToString()]  = columnManagerRow1.Height.ToString();
		}
		
		public void BuildGrid()
		{
			// Clearing first lets repeated calls rebuild from scratch, and an idle record ends
			// with an empty grid.
			gridControl.DataRows.Clear();
			gridControl.Columns.Clear();
			if( eRecordState.Idle == Module.ModuleElement.RecordElement.RecordState )
			  return;
			SetFontSize (cCommonMethods.ParseInteger (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks,eProfileElement.FontSize)));
			
			// Raised before the header subscription and the build, so height events raised
			// meanwhile are ignored.
			changingRowHeight = true;
			
			// Setup Display Row
			gridControl.RowSelectorPane.Visible = true;
			columnManagerRow1.AllowSort = false;
			columnManagerRow1.AllowColumnReorder = false;
			columnManagerRow1.ShowFixedColumnSplitter = Xceed.Grid.ShowFixedColumnSplitter.WhenFixedColumnsExist;

			columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;
			
			// Only DAD, NACRS and SDS modules get columns and rows; any other type still gets the
			// row height applied.
			switch (Module.ModuleElement.ModuleType)
			{
				case eModuleType.DAD:
					
					BuildCMG();
					
					break;
				
				case eModuleType.NACRS:
				case eModuleType.SDS:
					
					BuildCACS();
					
					break;
			}

			// The saved "_Row_" setting is passed with 20 as the default size.
			ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings[Name + "_Row_" + Module.ModuleElement.ModuleID.ToString()],20) );
			gridControl.EndInit();

			changingRowHeight = false;
		}

		#endregion Public
		
		#region Private
		/// <summary>
		/// Only fields whose access level is None get a column; the field is kept in Tag so
		/// InsertGrouperValues can reach its values.
		/// </summary>
		void AddColumn(IField field)
		{
			// Check Managment Level here. Exit if not HID.
			if( eAccessLevel.None != field.FieldDetail.AccessLevel )
			    return;

			Xceed.Grid.Column c = new Xceed.Grid.Column(field.FieldDetail.FieldKey);
			c.Title = field.FieldDetail.UserHeader;
			c.Tag = field;
			c.MinWidth = 20;
			// Width is read from the per-field key that KeepSettings writes, with 100 as the
			// default.
			c.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[Name + "_Col_" + c.FieldName + "_" + Module.ModuleElement.ModuleID.ToString()],100);
			c.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			c.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			c.ReadOnly = true;
			c.CanBeGrouped = false;
			c.CanBeSorted = false;
			c.Visible = true;
			gridControl.Columns.Add(c);
		}

		void AddRow()
		{
			Xceed.Grid.DataRow row = gridControl.DataRows.AddNew();
			row.HeightChanged += gridControl_DataRow_HeightChanged;
			row.EndEdit();
		}
		
		private void ChangeRowHeight(int height)
		{
			changingRowHeight = true;
			
			cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
			
			changingRowHeight = false;
		}
		
		void InsertGrouperValues(int occurrence)
		{
			IFieldElement fieldElement;

			// Rows start at occurrence 2, so occurrence n sits at row index n - 2: occurrence 2 is
			// row 0, occurrence 4 is row 2. Each call must follow the AddRow for that occurrence.
			foreach (Xceed.Grid.DataCell d in gridControl.DataRows[occurrence - 2].Cells)
			{
				if(d.ParentColumn.Tag is IField)
				{
					// Cells stay empty when the column Tag is not an IField or the field has no
					// element at that occurrence.
					fieldElement = ((IField)d.ParentColumn.Tag).FieldElements[occurrence];
					if (null != fieldElement)
					{
						d.Value = fieldElement[eFieldValueKey.System];
						d.Tag = fieldElement;
					}
				}
			}
		}
		
		/// <summary>
		/// Columns are added group by group in this order; only group 18001's occurrence field sets
		/// the row count.
		/// </summary>
		void BuildCMG()
		{
			// Output Grouer In This Order.
			foreach (IField f in Module.Fields.GetFieldGroup(18001))
				AddColumn(f);
			
			foreach (IField f in Module.Fields.GetFieldGroup(18101))
				AddColumn(f);
			
			foreach (IField f in Module.Fields.GetFieldGroup(18151))
				AddColumn(f);
			
			// Example: 4 elements give rows for occurrences 2, 3 and 4, so three rows; a count
			// below 2 adds none.
			for (int i = 2; i <= Module.Fields.GetFieldGroup(18001).OccurrenceField.FieldElements.Count; i++)
			{
				AddRow();
				InsertGrouperValues(i);
			}
		}
		
		void BuildCACS()
		{
			// Each branch sets fieldGroup, which the row loop below uses for its count.
			switch (Module.ModuleElement.ModuleType)
			{
				case eModuleType.NACRS:
					
					fieldGroup = 28051;
					foreach (IField f in Module.Fields.GetFieldGroup(fieldGroup))
						AddColumn(f);
					
					foreach (IField f in Module.Fields.GetFieldGroup(28101))
						AddColumn(f);
					
					break;
					
				case eModuleType.SDS:
					
					fieldGroup =38001;
					foreach (IField f in Module.Fields.GetFieldGroup(fieldGroup))
						AddColumn(f);
					
					foreach (IField f in Module.Fields.GetFieldGroup(38051))
						AddColumn(f);

					break;
			}
			
			for (int i = 2; i <= Module.Fields.GetFieldGroup(fieldGroup).OccurrenceField.FieldElements.Count; i++)
			{
				AddRow();
				InsertGrouperValues(i);
			}
		}

		private void SetFontSize(int font)
		{
			// Example: a parsed size of 6 becomes 8; 10 stays 10.
			if (font < 8)
				font = 8;

			this.gridControl.Font = new Font(
			    gridControl.Font.FontFamily,
			    font,
			    FontStyle.Regular
			); 
		}
		#endregion

		#region Events
		private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
		{
			if( changingRowHeight )
				return;

			Xceed.Grid.Row row = null;
			if( sender is Xceed.Grid.Row  )
				row = (Xceed.Grid.Row)sender;
			
			if( null ==  row )
				return;

			// The resized row's height is applied to the whole grid.
			ChangeRowHeight( row.Height );
		}
		#endregion

		#region Windows Forms Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.gridControl = new Xceed.Grid.GridControl();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl
			// 
			this.gridControl.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.gridControl.DataRowTemplate = this.dataRowTemplate1;
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridControl.Location = new System.Drawing.Point(0, 0);
			this.gridControl.Name = "gridControl";
			this.gridControl.Size = new System.Drawing.Size(538, 255);
			this.gridControl.TabIndex = 0;
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.RowSelector.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
			// 
			// BatchGrouperSummary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl);
			this.Name = "BatchGrouperSummary";
			this.Size = new System.Drawing.Size(538, 255);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
