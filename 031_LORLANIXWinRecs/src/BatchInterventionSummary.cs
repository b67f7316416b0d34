/*
 * Shows a read-only grid of the Code and CodeDesc fields from the field group that holds a field
 * picked by module type, with one word-wrapped row per occurrence. The constructor only sets
 * license keys, creates the controls and stores the controller and module, so the caller must call
 * BuildGrid to fill the grid. Header height, row height and one column width shared by all columns
 * are restored from user settings that KeepSettings writes. The changingRowHeight flag keeps
 * heights set by code from re-entering the HeightChanged handler, so a user resize of any row is
 * applied to the grid once.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs
{
	public class BatchInterventionSummary : UserControl
	{
		#region Class Level Variables
		private long fieldGroup;
		private bool changingRowHeight = false;
		private System.ComponentModel.IContainer components;
		private Xceed.Grid.GridControl gridControl;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow;
		#endregion
		
		#region Constructors
		public BatchInterventionSummary(ICoreController coreController, IModule module)
		{
			#region Licenser
			// The license keys are set before InitializeComponent creates the grid.
			Xceed.Grid.Licenser.LicenseKey     = "XCEED-GRID-LICENSE-KEY";
			Xceed.Editors.Licenser.LicenseKey  = "XCEED-EDITORS-LICENSE-KEY";
			Xceed.SmartUI.Licenser.LicenseKey  = "XCEED-SMARTUI-LICENSE-KEY";
			#endregion

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// No grid is built here; BuildGrid must be called after Module is set.
			CoreController = coreController;
			Module         = module;
		}
		#endregion Constructors

		#region Properties
		ICoreController CoreController { get; set; }
		IModule        Module         { get; set; }
		IFieldGroup    FieldGroup     { get; set; }
		IField         Field          { get; set; }
		#endregion Properties
		
		#region Publics

		public void BuildGrid()
		{
			// H = Horizontal
			BuildGridH();
		}
		
		/// <summary>
		/// All columns share one width key, so only column 0's width is saved, and AddColumnH gives
		/// every column that width.
		/// </summary>
		public void KeepSettings()
		{
			// Exit If no data. Due to proir exit in builder.
			if( 0 == gridControl.Columns.Count )
			    return;

			// Save Column width not a foreach, but just column zero now.
			Module.CoreController.CoreControlDetail.User.UserSettings[Name + "_ColW_" + Module.ModuleElement.ModuleID.ToString()] = gridControl.Columns[0].Width.ToString();
			
			// Save Row Header Settings User Setings.
			Module.CoreController.CoreControlDetail.User.UserSettings[Name + "_CMR_" + Module.ModuleElement.ModuleID.ToString()] = columnManagerRow.Height.ToString();

			// Save data row height
			Module.CoreController.CoreControlDetail.User.UserSettings[Name + "_Row_" + Module.ModuleElement.ModuleID.ToString()]  = columnManagerRow.Height.ToString();
		}
		/// <summary>
		/// DAD, NACRS and SDS modules each get a field key; any other type gets an empty string,
		/// which BuildGridH treats as nothing to list.
		/// </summary>
		private string GetInterentionGroupFieldKey()
		{
			switch (Module.ModuleElement.ModuleType)
			{
				case eModuleType.DAD:    return "FK11309";
				case eModuleType.NACRS: return "FK21309";
				case eModuleType.SDS:  return "FK30806";
				default:
						return "";
			}
		}

		/// <summary>
		/// The flag is set around the call so the heights it sets do not reach the HeightChanged
		/// handler again.
		/// </summary>
		private void ChangeRowHeight(int height)
		{
			changingRowHeight = true;

			cChangeGridRowHeight.Execute( gridControl, columnManagerRow, height );
			
			changingRowHeight = false;
		}
		#endregion Publics
		
		#region Private
		private void BuildGridH()
		{
			gridControl.DataRows.Clear();
			gridControl.Columns.Clear();

			// Clearing runs before this check, so an idle record leaves the grid with no columns
			// and KeepSettings then saves nothing.
			if( eRecordState.Idle == Module.ModuleElement.RecordElement.RecordState )
			  return;
			
			SetFontSize (cCommonMethods.ParseInteger (Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks,eProfileElement.FontSize)));
			
			changingRowHeight = true;

			// Setup Display Row
			gridControl.RowSelectorPane.Visible = true;
			columnManagerRow.AllowSort = false;
			columnManagerRow.AllowColumnReorder = false;
			// Header height comes from the "_CMR_" setting, 20 by default; for example, name
			// "BatchInterventionSummary" and module ID 3 give the key
			// "BatchInterventionSummary_CMR_3".
			columnManagerRow.Height = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings[Name + "_CMR_" + Module.ModuleElement.ModuleID.ToString()],20);
			((GridElement)columnManagerRow).BackColor = SystemColors.ControlDark;
			columnManagerRow.HeightChanged += gridControl_DataRow_HeightChanged;

			string fieldKey = GetInterentionGroupFieldKey();
			
			if (fieldKey.Length > 0)
			{
				// Intervention Code
				Field      = Module.Fields[fieldKey];
				// The group is taken from the field's GroupID, so the listed fields come from
				// whichever group holds that key.
				fieldGroup = Field.FieldDetail.GroupID;
				FieldGroup = Module.Fields.GetFieldGroup(fieldGroup);
				
				// Only fields whose ColumnName is exactly "Code" or "CodeDesc" become columns;
				// other fields in the group are skipped.
				foreach (IField f in FieldGroup)
					if (f.FieldDetail.ColumnName == "Code" || f.FieldDetail.ColumnName == "CodeDesc")
						AddColumnH(f);
				
				// Occurrences run from 1: a count of 3 adds three rows, and a count of 0 adds
				// none.
				for (int i = 1; i <= FieldGroup.GetOccurrenceCount(); i++)
					AddRowH(i);
			}

			// This runs even when there is no field key, so the saved "_Row_" height (20 by
			// default) is still applied.
			ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings[Name + "_Row_" + Module.ModuleElement.ModuleID.ToString()],20) );
			gridControl.EndInit();
			
			changingRowHeight = false;
		}
	
		void AddColumnH(IField field)
		{
			Xceed.Grid.Column c = new Xceed.Grid.Column(field.FieldDetail.FieldKey);
			c.Title = field.FieldDetail.UserHeader;
			c.Tag = field;
			c.MinWidth = 50;
			// Every column reads the single "_ColW_" width, with 50 as the default.
			c.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[Name + "_ColW_" + Module.ModuleElement.ModuleID.ToString()],50);
			c.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			c.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			c.ReadOnly = true;
			c.CanBeGrouped = false;
			c.CanBeSorted = false;
			c.Visible = true;
			c.BackColor = SystemColors.ButtonFace;
			gridControl.Columns.Add(c);
		}
		
		void AddRowH(int occurrence)
		{
			Xceed.Grid.DataRow row = gridControl.DataRows.AddNew();
			
			row.WordWrap = true;
			// Word wrap with AllContent auto height lets long text make the row taller.
			row.AutoHeightMode = AutoHeightMode.AllContent;

			IFieldElement fieldElement;
			foreach (Xceed.Grid.DataCell d in row.Cells)
			{
				if(d.ParentColumn.Tag is IField)
				{
					// The cell stays empty if the field has no element at this occurrence.
					fieldElement = ((IField)d.ParentColumn.Tag).FieldElements[occurrence];
					if (null != fieldElement)
					{
						d.Value = fieldElement[eFieldValueKey.System];
						d.Tag = fieldElement;
						d.BackColor = SystemColors.ButtonFace;
					}
				}
			}
			// The handler is attached only after the cells are filled.
			row.HeightChanged += gridControl_DataRow_HeightChanged;
		    row.EndEdit();
		}
		
		private void SetFontSize(int font)
		{
					   
				// Sizes below 8 are raised to 8; for example, 6 becomes 8.
				if( font < 8 )
				    font = 8;
				this.gridControl.Font = new Font(
				    		    	gridControl.Font.FontFamily,
				    		    	font,
				    		    	FontStyle.Regular
				); 

		}
		
		/// <summary>
		/// Reads the System value of the first element of the field with the given key.
		/// </summary>
		private static string GetData(IModule Module,string fieldKey)
		{
			return  Module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System];
		}
		#endregion Private

		#region Event Handlers
		private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
		{
			if( changingRowHeight )
				return;

			Xceed.Grid.Row row = null;
			if( sender is Xceed.Grid.Row  )
				row = (Xceed.Grid.Row)sender;
			
			if( null ==  row )
				return;

			// The resized row's height is applied to the data rows and the header through
			// ChangeRowHeight.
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
			this.columnManagerRow = new Xceed.Grid.ColumnManagerRow();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl
			// 
			this.gridControl.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.gridControl.DataRowTemplate = this.dataRowTemplate1;
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.FixedHeaderRows.Add(this.columnManagerRow);
			this.gridControl.Location = new System.Drawing.Point(0, 0);
			this.gridControl.Name = "gridControl";
			this.gridControl.Size = new System.Drawing.Size(175, 256);
			this.gridControl.TabIndex = 0;
			// 
			// columnManagerRow
			// 
			this.columnManagerRow.BackColor = System.Drawing.SystemColors.ButtonFace;
			// 
			// BatchInterventionSummary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl);
			this.Name = "BatchInterventionSummary";
			this.Size = new System.Drawing.Size(175, 256);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
