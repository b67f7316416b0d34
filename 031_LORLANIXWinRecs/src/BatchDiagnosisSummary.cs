/*
 * Lists the Code and CodeDesc values of every occurrence in a diagnosis field group, one wrapped
 * read-only row per occurrence, and keeps the user's column widths and row height. Nothing is
 * built in the constructor, so callers must call BuildGrid, which clears the grid and rebuilds it
 * from the module's current record. KeepSettings saves widths and height under fixed
 * "batchDiagnosisSummary_" keys, which AddColumnH and BuildGridH read back. The changingRowHeight
 * flag keeps heights set by code from being handled as user resizes.
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using Xceed.Grid;
using Xceed.UI;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
  public class BatchDiagnosisSummary : System.Windows.Forms.UserControl
  {
    private System.ComponentModel.IContainer components;
    private Xceed.Grid.GridControl gridControl;
    private Xceed.Grid.DataRow dataRowTemplate1;
    private Xceed.Grid.ColumnManagerRow columnManagerRow;
    /// <summary>
    /// While true, the height handler returns at once. This stops the height changes made by
    /// ChangeRowHeight and BuildGridH from re-entering it.
    /// </summary>
    private bool changingRowHeight;


    public BatchDiagnosisSummary(ICoreController coreController, IModule module)
        {
            Xceed.Grid.Licenser.LicenseKey = "<XCEED_GRID_LICENSE_KEY>";
            Xceed.Editors.Licenser.LicenseKey = "<XCEED_EDITORS_LICENSE_KEY>";
            Xceed.SmartUI.Licenser.LicenseKey = "<XCEED_SMARTUI_LICENSE_KEY>";

            InitializeComponent();

            changingRowHeight = false;
            CoreController = coreController;
            Module = module;

        }


        # region Properties

        private ICoreController CoreController { get; set; }
        private IModule Module { get; set; }
        private IFieldGroup FieldGroup { get; set; }
        private IField Field { get; set; }
        # endregion


        # region Public

        /// <summary>
        /// Only columns tagged with an IField are saved. For the CurrentSDS module and field key
        /// FK21102, the width key is "batchDiagnosisSummary_ColW_FK21102_CurrentSDS", which is the
        /// same key AddColumnH reads. The header row height is saved under
        /// "batchDiagnosisSummary_Row_" plus the module id. An empty grid saves nothing.
        /// </summary>
        public void KeepSettings()
        {
            if (gridControl.Columns.Count == 0)
            {
                return;
            }
            foreach (Column column in gridControl.Columns)
            {
                String columnField = "";  // Some columns are not related to a field
                if (column.Tag is IField)
                {
                    columnField = ((IField)column.Tag).FieldDetail.FieldKey;
                }
                if (columnField.Length > 0)
                {
                    Module.CoreController.CoreControlDetail.User.UserSettings["batchDiagnosisSummary_ColW_" + columnField + "_" + Module.ModuleElement.ModuleID.ToString()]
                      = column.Width.ToString();
                }
            }
            Module.CoreController.CoreControlDetail.User.UserSettings["batchDiagnosisSummary_Row_" + Module.ModuleElement.ModuleID.ToString()] = (columnManagerRow).Height.ToString();
        }

        /// <summary>
        /// Public entry point; the whole build happens in BuildGridH.
        /// </summary>
        public void BuildGrid()
        {
            BuildGridH();
        }


        #endregion


        # region Private


        # region Change size
        
        /// <summary>
        /// The flag is raised around the helper call because the resize raises HeightChanged on the
        /// rows, which would otherwise come back here.
        /// </summary>
        private void ChangeRowHeight(int height)
        {
            changingRowHeight = true;
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow, height);
            changingRowHeight = false;
        }


        # endregion


        # region H grid
        /// <summary>
        /// An Idle record returns after clearing, leaving the grid empty. The header height is set
        /// here and set again through ChangeRowHeight after the rows exist, so the new rows get it
        /// too.
        /// </summary>
        private void BuildGridH()
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();

            if (Module.ModuleElement.RecordElement.RecordState == eRecordState.Idle) return;

            SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

            changingRowHeight = true;

            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow.AllowSort = false;
            columnManagerRow.AllowColumnReorder = false;

            columnManagerRow.Height = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["batchDiagnosisSummary_Row_" + Module.ModuleElement.ModuleID.ToString()], 20);

            columnManagerRow.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            // The group is found through one known field: FK21102 for CurrentSDS, and FK30704 for
            // the four NACRS module ids. Any other id leaves FieldGroup as it was.
            switch (Module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentSDS:
                    FieldGroup = Module.Fields.GetFieldGroup((long)Module.Fields["FK21102"].FieldDetail.GroupID);
                    break;
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    FieldGroup = Module.Fields.GetFieldGroup((long)Module.Fields["FK30704"].FieldDetail.GroupID);
                    break;

            }
            foreach (IField field in FieldGroup)
            {
                // Only the Code and CodeDesc columns are shown; other fields in the group get no
                // column.
                if (field.FieldDetail.ColumnName == "Code" || field.FieldDetail.ColumnName == "CodeDesc")
                {
                    AddColumnH(field);
                }
            }

            // Occurrences are numbered from 1, so a count of 3 gives rows for occurrences 1, 2 and
            // 3, and a count of 0 gives no rows.
            for (int occurrence = 1; occurrence <= FieldGroup.GetOccurrenceCount(); occurrence++)
            {
                AddRowH(occurrence);
            }

            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["batchDiagnosisSummary_Row_" + Module.ModuleElement.ModuleID.ToString()], 20));
            gridControl.EndInit();

            this.changingRowHeight = false;
        }

        /// <summary>
        /// The width and minimum width are both 50 when no saved setting is passed back by
        /// cCheckUserSizeSetting. Every column is visible and shaded ButtonFace.
        /// </summary>
        private void AddColumnH(IField field)
        {
            Column column = new Column(field.FieldDetail.FieldKey);
            column.Title = field.FieldDetail.UserHeader;
            column.Tag = field;
            column.MinWidth = 50;
            column.Width = cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings["batchDiagnosisSummary_ColW_" + field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], 50);
            column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            column.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            column.ReadOnly = true;
            column.CanBeGrouped = false;
            column.CanBeSorted = false;
            column.Visible = true;
            column.BackColor = System.Drawing.SystemColors.ButtonFace;
            gridControl.Columns.Add(column);
        }

        /// <summary>
        /// Word wrap and AllContent auto height let a long CodeDesc grow the row. A cell is filled
        /// and shaded only when its field has an element for this occurrence; the element is kept
        /// in the cell Tag.
        /// </summary>
        private void AddRowH(int occurrence)
        {
            DataRow row = gridControl.DataRows.AddNew();
            row.WordWrap = true;
            row.AutoHeightMode = AutoHeightMode.AllContent;
            foreach (DataCell cell in row.Cells)
            {
                if (cell.ParentColumn.Tag is IField)
                {
                    IFieldElement fieldElement = ((IField)cell.ParentColumn.Tag).FieldElements[occurrence];
                    if (fieldElement != null)
                    {
                        cell.Value = fieldElement[eFieldValueKey.System];
                        cell.Tag = fieldElement;
                        cell.BackColor = System.Drawing.SystemColors.ButtonFace;
                    }
                }
            }
            row.HeightChanged += new EventHandler(gridControl_DataRow_HeightChanged);

            row.EndEdit();
        }

        # endregion

        
        /// <summary>
        /// Font sizes below 8 are raised to 8.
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
        /// Passes the new height of a row the user resized to ChangeRowHeight. Senders that are not
        /// rows are ignored.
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
        /// The grid fills the control, and columnManagerRow is its fixed header row; KeepSettings
        /// saves that row's height.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl = new Xceed.Grid.GridControl();
            this.columnManagerRow = new Xceed.Grid.ColumnManagerRow();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.DataRowTemplate = this.dataRowTemplate1;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.FixedHeaderRows.Add(this.columnManagerRow);
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(175, 256);
            this.gridControl.TabIndex = 0;
            // 
            // BatchDiagnosisSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "BatchDiagnosisSummary";
            this.Size = new System.Drawing.Size(175, 256);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
