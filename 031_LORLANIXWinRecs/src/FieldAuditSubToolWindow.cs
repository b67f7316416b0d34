/*
 * Shows the change history of the selected field occurrence in a read-only grid, one row per
 * change with user, date, old value, new value and the Executed value. The module's UpdateSelected
 * event stores the new field and element and, when the parent is visible, rebuilds through
 * BuildGrid, BuildGridH, SetUpColumnsH and AddRowH. Column widths and the header row height are
 * saved to user settings, keyed by field key and module ID, before the selection changes or the
 * grid is rebuilt, and are read back when columns are created. The changingRowHeight flag stops
 * the height handlers from reacting to heights that the code sets itself.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using Xceed.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Utils.Collections;
using DataRow = Xceed.Grid.DataRow;


namespace LORLANIX.WinRecs
{
  public class FieldAuditSubToolWindow : UserControl
  {
    /// <summary>
    /// Column names read from each row of the DataView that GetFieldAuditItem returns.
    /// </summary>
    private const string VIEW_COL_USER = "UserID";
    private const string VIEW_COL_DATE = "DateChanged";
    private const string VIEW_COL_OLD = "OldValue";
    private const string VIEW_COL_NEW = "NewValue";
    private const string VIEW_COL_OWNER = "Executed";
    /// <summary>
    /// Cell indexes; they must follow the order in which SetUpColumnsH adds the columns.
    /// </summary>
    private const int COL_USER = 0;
    private const int COL_DATE = 1;
    private const int COL_OLD = 2;
    private const int COL_NEW = 3;
    private const int COL_OWNER = 4;
    /// <summary>
    /// True while code changes row heights, so gridControl_DataRow_HeightChanged ignores the events
    /// this raises instead of calling ChangeRowHeight again.
    /// </summary>
    private bool changingRowHeight;
    private IContainer components;
    private GroupByRow groupByRow2;
    private DataRow dataRow1;
    private ColumnManagerRow columnManagerRow1;
    private GridControl gridControl;
    /// <summary>
    /// Field the grid was last built for; KeepSettings saves only when this equals Field, so widths
    /// are not stored under another field's keys.
    /// </summary>
    private IField builtField;

    private bool ModuleSaved { get; set; } = true;
    private long RecordKey { get; set; } = -1;

    public FieldAuditSubToolWindow(ICoreController coreController, IModule module)
    {
      CoreController = coreController;
      Module = module;
      Field = null;
      FieldElement = null;

      InitializeComponent();
      // Removed again in Dispose so the module does not keep calling a disposed control.
      Module.UpdateSelected += Module_UpdateSelected;
    }

    private ICoreController CoreController { get; set; }
    private IField Field { get; set; }
    private IFieldElement FieldElement { get; set; }
    private ContextMenuStrip PopUpMenu { get; set; }
    public IModule Module { get; private set; }

    private void ChangeRowHeight(int height)
    {
      // Flag is set around the call so the HeightChanged events it fires are ignored.
      changingRowHeight = true;
      cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
      changingRowHeight = false;
    }

    public void KeepSettings()
    {
      // Nothing to save when the grid has no columns, no field is selected, or the columns belong
      // to another field. Keys join a prefix, field key and module ID; field key F1 in module 3
      // gives "fieldAuditTool_ColWHU_F1_3".
      if (gridControl.Columns.Count == 0 || Field == null || Field != builtField)
        return;

      Module.CoreController.CoreControlDetail.User.UserSettings[
        "fieldAuditTool_ColWHU_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()] =
        gridControl.Columns[0].Width.ToString();
      Module.CoreController.CoreControlDetail.User.UserSettings[
        "fieldAuditTool_ColWHD_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()] =
        gridControl.Columns[1].Width.ToString();
      Module.CoreController.CoreControlDetail.User.UserSettings[
        "fieldAuditTool_ColWHO_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()] =
        gridControl.Columns[2].Width.ToString();
      Module.CoreController.CoreControlDetail.User.UserSettings[
        "fieldAuditTool_ColWHN_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()] =
        gridControl.Columns[3].Width.ToString();
      Module.CoreController.CoreControlDetail.User.UserSettings[
        "fieldAuditTool_ColWHOW_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()] =
        gridControl.Columns[4].Width.ToString();
      CoreController.CoreControlDetail.User.UserSettings[
        "fieldAuditTool_RowHH_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()] =
        columnManagerRow1.Height.ToString();
    }

    private eModuleType ModuleType { get; set; }
    private DataSet DataSet { get; set; }

    public void BuildGrid()
    {
      // Saves the current widths first, because BuildGridH clears the columns.
      KeepSettings();

      if (Field != null && FieldElement != null)
      {
        int fieldID = Field.FieldDetail.FieldID;
        int occurrence = FieldElement.OccurrenceNumber;

        DataView view = Module.ModuleFieldAudit.GetFieldAuditItem(fieldID, occurrence);
        // Recorded before building so later KeepSettings calls accept this grid's columns.
        builtField = Field;
        BuildGridH(view);
      }
    }

    public void SetFontSize(int font)
    {
      // Values below 8, including 0 from an unreadable profile setting, become 8; a profile size
      // of 6 gives an 8-point font.
      if (font < 8)
        font = 8;

      FontStyle style = new FontStyle();
      if (cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(
            Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
        style = FontStyle.Bold;
      else
        style = FontStyle.Regular;
      gridControl.Font = new Font(gridControl.Font.FontFamily, font, style);
    }

    private void BuildGridH(DataView view)
    {
      // Cleared before the checks, so a null view or a new record leaves an empty grid.
      gridControl.DataRows.Clear();
      gridControl.Columns.Clear();

      if (view == null || Module.ModuleElement.RecordElement.RecordState == eRecordState.New)
        return;

      SetFontSize(cCommonMethods.ParseInteger(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(
        Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));

      // Held true for the whole build, so height events raised while columns and rows are added
      // change nothing.
      changingRowHeight = true;

      gridControl.RowSelectorPane.Visible = true;
      this.columnManagerRow1.AllowSort = false;
      this.columnManagerRow1.AllowColumnReorder = false;
      this.columnManagerRow1.ShowFixedColumnSplitter = Xceed.Grid.ShowFixedColumnSplitter.Always;
      this.columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;

      SetUpColumnsH();

      foreach (DataRowView rowView in view)
        AddRowH(rowView[VIEW_COL_USER].ToString(),
          cCommonMethods.FormatDateTime(rowView[VIEW_COL_DATE].ToString()),
          rowView[VIEW_COL_OLD].ToString(),
          rowView[VIEW_COL_NEW].ToString(),
          rowView[VIEW_COL_OWNER].ToString());

      // Restores the saved header height, or 20 when no usable setting exists.
      ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings[
        "fieldAuditTool_RowHH_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()], 20));
      
      gridControl.EndInit();

      changingRowHeight = false;
    }

    /// <summary>
    /// Each width comes from the user setting for this field and module, defaulting to 150. The
    /// Executed column uses its raw name as title instead of a string resource.
    /// </summary>
    private void SetUpColumnsH()
    {
      AddColumnH(VIEW_COL_USER, CoreController.CoreControlDetail.StringResource[eStringResourceLabels.Coder], 0,
        cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[
          "fieldAuditTool_ColWHU_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()],
          150));
      AddColumnH("DateChng", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.UpdateDate], 0,
        cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[
          "fieldAuditTool_ColWHD_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()],
          150));
      AddColumnH("OldV", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.OldValue], 0,
        cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[
          "fieldAuditTool_ColWHO_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()],
          150));
      AddColumnH("NewV", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NewValue], 0,
        cCheckUserSizeSetting.Execute(Module.CoreController.CoreControlDetail.User.UserSettings[
          "fieldAuditTool_ColWHN_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()],
          150));
      AddColumnH(VIEW_COL_OWNER, VIEW_COL_OWNER, 0, cCheckUserSizeSetting.Execute(
        Module.CoreController.CoreControlDetail.User.UserSettings[
          "fieldAuditTool_ColWHOW_" + Field.FieldDetail.FieldKey + "_" + Module.ModuleElement.ModuleID.ToString()],
        150));
    }

    /// <summary>
    /// A maxWidth of 0 leaves no maximum. A width from 1 to 19 is raised to the minimum of 20, so
    /// 10 becomes 20; a width of 0 or below is assigned unchanged.
    /// </summary>
    private void AddColumnH(string columnName, string title, int maxWidth, int colWidth)
    {
      Column newColumn = new Column(columnName);
      newColumn.Title = title;
      newColumn.Tag = true;
      newColumn.Visible = true;
      newColumn.ReadOnly = true;
      newColumn.MinWidth = 20;
      if (maxWidth > 0)
        newColumn.MaxWidth = maxWidth;
      if (colWidth < newColumn.MinWidth && colWidth > 0)
        colWidth = newColumn.MinWidth;
      newColumn.Width = colWidth;
      newColumn.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Default;
      newColumn.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
      newColumn.CanBeGrouped = false;
      newColumn.CanBeSorted = false;
      gridControl.Columns.Add(newColumn);
    }

    private void AddRowH(string coderNumber, string dateChanged, string oldValue, string newValue, string moduleOwner)
    {
      // Cells are set by index, so the columns must already exist in the COL_ order.
      DataRow row = gridControl.DataRows.AddNew();

      // Every cell gets the right-click handler; Dispose removes these handlers again.
      foreach (object obj in row.Cells)
        (obj as DataCell).MouseDown += cell_MouseDown;

      row.Cells[COL_USER].Value = coderNumber;
      row.Cells[COL_DATE].Value = dateChanged;
      row.Cells[COL_OLD].Value = oldValue;
      row.Cells[COL_NEW].Value = newValue;
      row.Cells[COL_OWNER].Value = moduleOwner;

      // A user resizing any data row triggers gridControl_DataRow_HeightChanged, which applies
      // that height through ChangeRowHeight.
      row.HeightChanged += gridControl_DataRow_HeightChanged;

      // Commits the new row's values to the grid.
      row.EndEdit();
    }

    private void Module_UpdateSelected(IField field, IFieldElement fieldElement, bool next, bool cancel)
    {
      // A cancelled selection change keeps the current field and grid.
      if (cancel)
        return;

      // Saves widths under the outgoing field before Field is replaced.
      KeepSettings();
      Field = field;
      FieldElement = fieldElement;

      // When the parent is hidden, only the selection is stored and the grid keeps its old rows.
      if (Parent.Visible)
        BuildGrid();
    }

    private void cell_MouseDown(object sender, MouseEventArgs e)
    {
      if (PopUpMenu == null)
        return;

      // The cell's point is turned into grid coordinates so the menu opens where the click
      // happened.
      if (e.Button == MouseButtons.Right)
        PopUpMenu.Show(this, (sender as Cell).ClientPointToGrid(new Point(e.X, e.Y)));
    }

    private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
    {
      if (changingRowHeight)
        return;

      // Works for both the header row and data rows, since each is a Row; other senders are
      // ignored.
      Row row = null;
      if (sender is Row)
        row = (Row)sender;

      if (row == null)
        return;

      ChangeRowHeight(row.Height);
    }

    protected override void Dispose(bool disposing)
    {
      // Handlers on the module, header row, data rows and cells are removed before the grid is
      // cleared and disposed.
      if (disposing && components != null)
        components.Dispose();

      if (disposing)
      {
        if (Module != null)
          Module.UpdateSelected -= Module_UpdateSelected;

        if (gridControl != null)
        {
          if (columnManagerRow1 != null)
            columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;

          foreach (DataRow dRow in gridControl.DataRows)
          {
            foreach (object obj in dRow.Cells)
              (obj as DataCell).MouseDown -= cell_MouseDown;
            dRow.HeightChanged -= gridControl_DataRow_HeightChanged;
          }

          gridControl.Clear();
          gridControl.Dispose();
          gridControl = null;
        }

        CoreController = null;
        Module = null;
        Field = null;

        if (PopUpMenu != null)
        {
          PopUpMenu.Dispose();
          PopUpMenu = null;
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The group-by row is hidden and selection is off, so the grid only displays rows; BuildGridH
    /// sets the columns and rows later.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupByRow2 = new Xceed.Grid.GroupByRow();
      this.dataRow1 = new Xceed.Grid.DataRow();
      this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
      this.gridControl = new Xceed.Grid.GridControl();
      ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
      this.SuspendLayout();
      // groupByRow2
      this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
      this.groupByRow2.Visible = false;
      // gridControl
      this.gridControl.AllowCellNavigation = true;
      this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.gridControl.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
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
      this.gridControl.TabIndex = 6;
      this.gridControl.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
      // FieldAuditSubToolWindow
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.gridControl);
      this.Name = "FieldAuditSubToolWindow";
      this.Size = new System.Drawing.Size(261, 289);
      ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
