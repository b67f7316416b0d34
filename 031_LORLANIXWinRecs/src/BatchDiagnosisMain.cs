/*
 * Shows one read-only grid row of diagnosis fields for the current record and keeps the user's
 * column widths and row height between sessions. The constructor calls BuildGrid. BuildGrid picks
 * a field group by module type, adds a column per field and one row with each field's first
 * occurrence, then applies the saved row height. KeepSettings writes the widths and height back
 * into the user settings under the same keys that BuildGrid and AddColumn read. The
 * changingRowHeight flag is shared by BuildGrid, ChangeRowHeight and the height handler so that
 * height changes made by code are not handled as user resizes.
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using Xceed.Grid;
using Xceed.UI;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
  public class BatchDiagnosisMain : System.Windows.Forms.UserControl
  {
    private System.ComponentModel.IContainer components;
    private Xceed.Grid.GridControl gridControl;
    private Xceed.Grid.DataRow dataRowTemplate1;
    private Xceed.Grid.ColumnManagerRow columnManagerRow;
    /// <summary>
    /// Field group id chosen in BuildGrid from the module type.
    /// </summary>
    long fieldGroup;
    /// <summary>
    /// While true, gridControl_DataRow_HeightChanged ignores height events, so heights set by code
    /// do not re-enter ChangeRowHeight.
    /// </summary>
    private bool changingRowHeight;


    /// <summary>
    /// The license keys are set before InitializeComponent creates any grid objects, and
    /// CoreController and Module are assigned before BuildGrid, which reads them.
    /// </summary>
    public BatchDiagnosisMain(ICoreController coreController, IModule module)
        {
            Xceed.Grid.Licenser.LicenseKey = "<XCEED_GRID_LICENSE_KEY>";
            Xceed.Editors.Licenser.LicenseKey = "<XCEED_EDITORS_LICENSE_KEY>";
            Xceed.SmartUI.Licenser.LicenseKey = "<XCEED_SMARTUI_LICENSE_KEY>";

            InitializeComponent();

            changingRowHeight = false;
            CoreController = coreController;
            Module = module;

            BuildGrid();

        }


        # region Properties

        private ICoreController CoreController { get; set; }
        private IModule Module { get; set; }
        private IFieldGroup FieldGroup { get; set; }
        private IField Field { get; set; }
        
        # endregion


        # region Public

        /// <summary>
        /// Each setting key joins the control Name, a kind tag and the module id, for example
        /// "BatchDiagnosisMain_Col_" + FieldName + "_" + ModuleID, so AddColumn can read back the
        /// same width. Hidden columns are saved too. An empty grid saves nothing, including the row
        /// height.
        /// </summary>
        public void KeepSettings()
        {
            if (gridControl.Columns.Count == 0)
            {
                return;
            }
            foreach (Column column in gridControl.Columns)
            {
                Module.CoreController.CoreControlDetail.User.UserSettings[this.Name + "_Col_" + column.FieldName + "_" + Module.ModuleElement.ModuleID.ToString()] 
                  = column.Width.ToString();
            }
            Module.CoreController.CoreControlDetail.User.UserSettings[this.Name + "_Row_" + Module.ModuleElement.ModuleID.ToString()] 
                  = columnManagerRow.Height.ToString();
        }


        # endregion



        # region Private
        
        /// <summary>
        /// The flag is raised around the helper call because setting row heights raises
        /// HeightChanged, which would otherwise call this method again.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow, height);
            changingRowHeight = false;
        }

        # region Grid
        
        /// <summary>
        /// The grid is cleared first, so an Idle record leaves an empty grid. The flag stays raised
        /// for the whole build, because ChangeRowHeight clears it and the last line clears it
        /// again.
        /// </summary>
        public void BuildGrid()
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) return;

            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            changingRowHeight = true;

            gridControl.RowSelectorPane.Visible = true;        
            columnManagerRow.AllowSort = false;
            columnManagerRow.AllowColumnReorder = false;           
            columnManagerRow.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

          // A module type not listed here keeps the previous fieldGroup value.
          switch (Module.ModuleElement.ModuleType)
          {
               case eModuleType.DAD:
                  fieldGroup = 18001;
                break;
               case eModuleType.SDS:
                  fieldGroup = 28051;
                break;
               case eModuleType.NACRS:
                  fieldGroup = 38001;
                break;
           }

           FieldGroup = Module.Fields.GetFieldGroup(fieldGroup);

            foreach (IField field in FieldGroup)
            {
                AddColumn(field);
            }

            AddRow();

            // The saved row height and 20 are passed to cCheckUserSizeSetting, and the result is
            // applied through ChangeRowHeight.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings[this.Name + "_Row_" + Module.ModuleElement.ModuleID.ToString()], 20));

            gridControl.EndInit();

            this.changingRowHeight = false;
        }

        /// <summary>
        /// Only fields with Full access get a column. Other fields are left out entirely, so their
        /// widths are never saved.
        /// </summary>
        private void AddColumn(IField field)
        {
            if (field.FieldDetail.AccessLevel != eAccessLevel.Full)
                return;

            Column column = new Column(field.FieldDetail.FieldKey);
            column.Title = field.FieldDetail.UserHeader;
            column.Tag = field;
            column.MinWidth = 20;
            column.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[this.Name + "_Col_" + column.FieldName + "_" + Module.ModuleElement.ModuleID.ToString()], 100);
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            column.ReadOnly = true;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;
            // A column for a field that is not BY_CLIENT is still added but hidden.
            if (field.FieldDetail.FieldVisible == eFieldVisible.BY_CLIENT)
            {
                column.Visible = true;
            }
            else
            {
                column.Visible = false;
            }
            gridControl.Columns.Add(column);
        }

        /// <summary>
        /// Fills one row from occurrence 1 of each field, keeping the field element in the cell
        /// Tag. Cells whose field has no element stay empty.
        /// </summary>
        private void AddRow()
        {
            DataRow row = gridControl.DataRows.AddNew();
            foreach (DataCell cell in row.Cells)
            {
                if (cell.ParentColumn.Tag is IField)
                {
                    IFieldElement fieldElement = ((IField)cell.ParentColumn.Tag).FieldElements[1];
                    if (fieldElement != null)
                    {
                        cell.Value = fieldElement[eFieldValueKey.System];
                        cell.Tag = fieldElement;
                    }
                }
            }
            row.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);
            row.EndEdit();
        }

        # endregion

        /// <summary>
        /// Font sizes below 8 are raised to 8, so a profile value of 6 gives an 8-point font.
        /// </summary>
        private void SetFontSize(int font)
        {
            if (font < 8) font = 8;
            gridControl.Font = new System.Drawing.Font(gridControl.Font.FontFamily, font, System.Drawing.FontStyle.Regular);
        }

        private static string GetData(IModule Module, string fieldKey)
        {
            return Module.Fields[fieldKey].FieldElements[1][eFieldValueKey.System];
        }

        #endregion


        # region Event Handlers
        
        /// <summary>
        /// When the user resizes the header row or a data row, its new height is passed on to
        /// ChangeRowHeight. Senders that are not rows are ignored.
        /// </summary>
        private void gridControl_DataRow_HeightChanged(object sender, System.EventArgs e)
        {
            if (changingRowHeight)
            {
                return;
            }

            Xceed.Grid.Row row = null;
            if ((sender is Xceed.Grid.Row))
            {
                row = (Xceed.Grid.Row)sender;
            }
            if (row == null)
                return;

            ChangeRowHeight(row.Height);
        }

        # endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills the control, and columnManagerRow is added as its fixed header row. That
        /// header row is the one whose height KeepSettings saves.
        /// </summary>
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
            this.gridControl.DataRowTemplate = this.dataRowTemplate1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow);
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(500, 101);
            this.gridControl.TabIndex = 0;
            // 
            // BatchDiagnosisMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "BatchDiagnosisMain";
            this.Size = new System.Drawing.Size(500, 101);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
