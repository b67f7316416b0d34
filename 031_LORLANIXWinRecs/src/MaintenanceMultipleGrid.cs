/*
 * Shows a read-only grid with one row per occurrence of a set of maintenance fields, plus a
 * MaintenanceMaintenanceToolbar docked to its right. Build must run first: it takes User and
 * Profile from the field collection and creates the columns, and Fill then adds rows numbered from
 * 1 and selects the first one. Selection is kept by hand, as a light-blue highlight,
 * currentDataRow and OccurrenceNumber. A toolbar click goes out again as
 * MaintenanceMultipleOccurrenceSelect with that occurrence number, and the host replies by calling
 * InsertRow, EditRow, KeepRow, CancelRow or RemoveRow, which update the button states and the
 * grid. Column widths and row height are read from User.UserSettings and written back by
 * KeepSettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using Xceed.Grid;
using Xceed.UI;

namespace LORLANIX.WinRecs {
  /// <summary>
  /// 
  /// </summary>
  public class MaintenanceMultipleGrid : UserControl {
    /// <summary>
    /// Set only by Build; the settings lookups in SetUpColumns, Fill and KeepSettings depend on it.
    /// </summary>
    private IUser User { get; set; }
    /// <summary>
    /// Set only by Build and read by SetFontSize for the bold-grid setting.
    /// </summary>
    private IProfile Profile { get; set; }
    /// <summary>
    /// 1-based position of the selected row; 0 until SelectDataRow finds a row.
    /// </summary>
    private int OccurrenceNumber { get; set; }

    /// <summary>
    /// Row currently drawn as selected; DeselectDataRow recolours it but does not clear this
    /// reference.
    /// </summary>
    private DataRow currentDataRow;
    /// <summary>
    /// While true, gridControl_DataRow_HeightChanged ignores events, so height changes made by this
    /// class do not start another round of resizing.
    /// </summary>
    private bool changingRowHeight;
    /// <summary>
    /// Passes straight through to the toolbar, which hides and locks Remove when it is false.
    /// </summary>
    public bool AllowRemove {
      get {
        return maintenanceMaintenanceToolbar1.AllowRemove;
      }
      set {
        maintenanceMaintenanceToolbar1.AllowRemove = value;
      }
    }

    /// <summary>
    /// 
    /// </summary>
    public event MaintenanceMultipleOccurrenceSelectEvent MaintenanceMultipleOccurrenceSelect;

    /// <summary>
    /// 
    /// </summary>
    public MaintenanceMultipleGrid() {
      InitializeComponent();

      //Initialize Variables
      changingRowHeight = false;

      User = null;
      Profile = null;
      OccurrenceNumber = 0;

      // Every toolbar action is routed through the switch in the handler below.
      maintenanceMaintenanceToolbar1.MaintenanceMultipleActionClick +=
        new MaintenanceMultipleActionClickEvent(maintenanceMaintenanceToolbar1_MaintenanceMultipleActionClick);
    }

    /// <summary>
    /// The flag stays set for the whole helper call, so any HeightChanged events it causes are
    /// ignored rather than handled recursively.
    /// </summary>
    private void ChangeRowHeight(int height) {
      changingRowHeight = true;

      cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);

      changingRowHeight = false;
    }

    /// <summary>
    /// Width keys are "maintMultipleGrid_ColW_" plus an optional Tag segment plus the column name;
    /// with Tag "Addr" and column "Street" the key is "maintMultipleGrid_ColW_Addr_Street".
    /// KeepSettings writes the same keys, so Tag must match between the two calls.
    /// </summary>
    private void SetUpColumns(cMaintenanceMultipleGridFields maintenanceMultipleGridFields) {
      foreach (cMaintenanceMultipleGridField maintenanceMultipleGridField in maintenanceMultipleGridFields) {
        if (Tag == null) {
          AddColumn(maintenanceMultipleGridField.ColumnName, maintenanceMultipleGridField.ColumnHeader, 20, 0,
                    cCheckUserSizeSetting.Execute(User.UserSettings["maintMultipleGrid_ColW_" + maintenanceMultipleGridField.ColumnName], 100));
        } else {
          AddColumn(maintenanceMultipleGridField.ColumnName, maintenanceMultipleGridField.ColumnHeader, 20, 0,
                    cCheckUserSizeSetting.Execute(User.UserSettings["maintMultipleGrid_ColW_" + Tag.ToString() + "_" + maintenanceMultipleGridField.ColumnName], 100));
        }
      }
    }

    /// <summary>
    /// Columns are read-only, sortable and not groupable; a maxWidth of 0 leaves MaxWidth unset,
    /// which is how SetUpColumns passes it.
    /// </summary>
    private void AddColumn(string columnName, string title, int minWidth, int maxWidth, int colWidth) {
      Column column = new Column(columnName);

      column.Title = title;
      column.Tag = true;
      column.Visible = true;
      column.ReadOnly = true;

      column.MinWidth = minWidth;

      if (maxWidth > 0) {
        column.MaxWidth = maxWidth;
      }

      column.Width = colWidth;

      column.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      column.VerticalAlignment = VerticalAlignment.Center;

      column.CanBeGrouped = false;
      column.CanBeSorted = true;

      gridControl.Columns.Add(column);
    }

    /// <summary>
    /// EndEdit commits the new row only after its values and height handler are in place.
    /// </summary>
    private void AddRow(cMaintenanceMultipleGridFields maintenanceMultipleGridFields, int occurrenceNumber) {
      // Add A New Row
      DataRow dataRow = gridControl.DataRows.AddNew();

      // Set Up Data In Row
      FillRow(dataRow, maintenanceMultipleGridFields, occurrenceNumber);

      dataRow.HeightChanged += gridControl_DataRow_HeightChanged;

      dataRow.EndEdit();
    }

    /// <summary>
    /// Each column's FieldName must name a field in the collection; the cell shows the Display
    /// value stored at index occurrenceNumber of that field. A null row is ignored, which covers
    /// KeepRow and CancelRow when nothing is selected.
    /// </summary>
    private void FillRow(DataRow dataRow, cMaintenanceMultipleGridFields maintenanceMultipleGridFields, int occurrenceNumber) {
      if (dataRow == null) {
        return;
      }

      foreach (Column column in gridControl.Columns) {
        dataRow.Cells[column.FieldName].Value = maintenanceMultipleGridFields[column.FieldName].MaintenanceMultipleGridFieldValues[occurrenceNumber][eMaintenanceMultipleGridFieldValue.Display];
      }
    }

    /// <summary>
    /// Maps a 1-based occurrence to the 0-based row list: with 3 rows, occurrence 3 gives
    /// DataRows[2] and occurrence 4 gives null.
    /// </summary>
    private DataRow FindGridDataRow(int occurrence) {
      if ((occurrence < 0) ||
          (occurrence > gridControl.DataRows.Count)) {
        return null;
      }

      return gridControl.DataRows[occurrence - 1];
    }

    /// <summary>
    /// The old highlight is removed before the lookup, so on a miss no row is coloured, yet
    /// currentDataRow and OccurrenceNumber keep their old values.
    /// </summary>
    private void SelectDataRow(int occurrence) {
      DeselectDataRow();

      DataRow dataRow = FindGridDataRow(occurrence);

      if (dataRow == null) {
        return;
      }

      foreach (DataCell dataCell in dataRow.Cells) {
        dataCell.BackColor = Color.LightBlue;
      }

      OccurrenceNumber = occurrence;
      currentDataRow = dataRow;
    }

    private void DeselectDataRow() {
      if (currentDataRow == null) {
        return;
      }

      foreach (DataCell dataCell in currentDataRow.Cells) {
        dataCell.BackColor = SystemColors.Window;
      }
    }

    /// <summary>
    /// Keep and Cancel are always locked here. Edit and Remove follow enabled only when rows exist,
    /// and then row 1 is selected as well. Remove is still subject to AllowRemove inside the
    /// toolbar.
    /// </summary>
    private void UnlockToolButtons(bool enabled) {
      maintenanceMaintenanceToolbar1.UnLockInsertButton(enabled);
      maintenanceMaintenanceToolbar1.UnLockKeepButton(false);
      maintenanceMaintenanceToolbar1.UnLockCancelButton(false);

      if (gridControl.DataRows.Count == 0) {
        maintenanceMaintenanceToolbar1.UnLockEditButton(false);
        maintenanceMaintenanceToolbar1.UnLockRemoveButton(false);
      } else {
        SelectDataRow(1);
        maintenanceMaintenanceToolbar1.UnLockEditButton(enabled);
        maintenanceMaintenanceToolbar1.UnLockRemoveButton(enabled);
      }
    }

    /// <summary>
    /// Proposes the next position: with 3 rows the event carries 4. No row is added until the host
    /// calls InsertRow.
    /// </summary>
    private void OnInsertRow() {
      OnMaintenanceMultipleOccurrenceSelect(eMaintenanceMultipleAction.Insert, gridControl.DataRows.Count + 1);
    }

    /// <summary>
    /// Edit, Keep, Cancel and Remove all require a selected row and a positive OccurrenceNumber
    /// before raising the event.
    /// </summary>
    private void OnEditRow() {
      if (currentDataRow == null) {
        return;
      }

      if (OccurrenceNumber < 1) {
        return;
      }

      OnMaintenanceMultipleOccurrenceSelect(eMaintenanceMultipleAction.Edit, OccurrenceNumber);
    }

    private void OnKeepRow() {
      if (currentDataRow == null) {
        return;
      }

      if (OccurrenceNumber < 1) {
        return;
      }

      OnMaintenanceMultipleOccurrenceSelect(eMaintenanceMultipleAction.Keep, OccurrenceNumber);
    }

    private void OnCancelRow() {
      if (currentDataRow == null) {
        return;
      }

      if (OccurrenceNumber < 1) {
        return;
      }

      OnMaintenanceMultipleOccurrenceSelect(eMaintenanceMultipleAction.Cancel, OccurrenceNumber);
    }

    private void OnRemoveRow() {
      if (currentDataRow == null) {
        return;
      }

      if (OccurrenceNumber < 1) {
        return;
      }

      OnMaintenanceMultipleOccurrenceSelect(eMaintenanceMultipleAction.Remove, OccurrenceNumber);
    }

    /// <summary>
    /// 
    /// </summary>
    public void KeepSettings() {
      // Exit if there are no columns
      if (gridControl.Columns.Count == 0) {
        return;
      }

      // Widths are saved under the same Tag-dependent keys that SetUpColumns reads. The row height
      // is taken from the column manager row and stored under one key without Tag, so every
      // instance shares it.
      foreach (Column column in gridControl.Columns) {
        // Get Column Width
        if (Tag == null) {
          User.UserSettings["maintMultipleGrid_ColW_" + column.FieldName] = column.Width.ToString();
        } else {
          User.UserSettings["maintMultipleGrid_ColW_" + Tag.ToString() + "_" + column.FieldName] = column.Width.ToString();
        }
      }

      // Get Row Height
      User.UserSettings["maintMultipleGrid_RowH"] = columnManagerRow1.Height.ToString();
    }

    /// <summary>
    /// 
    /// </summary>
    public void Clear() {
      // Suppresses height handling while rows are removed; BeginInit/EndInit batch the change into
      // one update.
      changingRowHeight = true;
      gridControl.BeginInit();
      gridControl.DataRows.Clear();
      gridControl.EndInit();

      changingRowHeight = false;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="maintenanceMultipleGridFields"></param>
    public void Build(cMaintenanceMultipleGridFields maintenanceMultipleGridFields) {
      // Removes only the data rows, so for null or empty input the columns from an earlier Build
      // stay in place.
      Clear();

      if (maintenanceMultipleGridFields == null || maintenanceMultipleGridFields.Count == 0) {
        return;
      }

      // User and Profile must be set before SetFontSize, which reads Profile, and before Fill,
      // which reads User.
      User = maintenanceMultipleGridFields.CoreController.CoreControlDetail.User;
      Profile = maintenanceMultipleGridFields.CoreController.CoreControlDetail.Profile;
      // Values below 8 are raised to 8 inside SetFontSize.
      SetFontSize(cCommonMethods.ParseInteger(Profile.GetProfileElement(eProfileElement.FontSize)));

      // Start With The Grid
      changingRowHeight = true;
      gridControl.BeginInit();
      gridControl.Clear();

      // Make Column Manager Pretty
      columnManagerRow1.AllowSort = true;
      columnManagerRow1.AllowColumnReorder = false;
      columnManagerRow1.ShowFixedColumnSplitter = (ShowFixedColumnSplitter)1;
      // Removing each handler before adding it means repeated Build calls leave exactly one
      // subscription on the header row and on the row template.
      columnManagerRow1.HeightChanged -= gridControl_DataRow_HeightChanged;
      gridControl.DataRowTemplate.HeightChanged -= gridControl_DataRow_HeightChanged;
      columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;
      gridControl.DataRowTemplate.HeightChanged += gridControl_DataRow_HeightChanged;

      // Set the grid properties
      gridControl.FixedHeaderRows.Add(columnManagerRow1);
      // Built-in selection and cell navigation are turned off; SelectDataRow draws the selection
      // by colouring cells instead.
      gridControl.AllowCellNavigation = false;
      gridControl.BorderStyle = BorderStyle.FixedSingle;
      gridControl.CellEditorDisplayConditions = (CellEditorDisplayConditions)0;
      gridControl.FixedColumnSplitter.AllowRepositioning = false;
      gridControl.HideSelection = true;
      gridControl.SelectionMode = SelectionMode.None;
      gridControl.ShowFocusRectangle = false;
      gridControl.UIStyle = (UIStyle)2;

      // So we can alter the color of the selected row
      gridControl.RowSelectorPane.Visible = true;

      // Set Up Columns
      SetUpColumns(maintenanceMultipleGridFields);

      // End the Update
      gridControl.EndInit();
      changingRowHeight = false;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="maintenanceMultipleGridFields"></param>
    public void Fill(cMaintenanceMultipleGridFields maintenanceMultipleGridFields) {
      // Rows are rebuilt from scratch each time; height handling stays off until the rows are in
      // place.
      changingRowHeight = true;
      gridControl.BeginInit();
      gridControl.DataRows.Clear();

      // The minus-then-plus pattern keeps a single click, double-click and mouse-down handler on
      // each template cell, however often Fill runs.
      foreach (DataCell dataCell in gridControl.DataRowTemplate.Cells) {
        dataCell.Click -= cell_Click;
        dataCell.DoubleClick -= cell_DoubleClick;
        dataCell.MouseDown -= cell_MouseDown;
        dataCell.Click += cell_Click;
        dataCell.DoubleClick += cell_DoubleClick;
        dataCell.MouseDown += cell_MouseDown;
      }

      // Occurrences are 1-based: with Occurrences 3, rows are made for 1, 2 and 3, and FillRow
      // uses that number as the value index.
      for (int lp = 1; lp <= maintenanceMultipleGridFields.Occurrences; lp++) {
        AddRow(maintenanceMultipleGridFields, lp);
      }

      // The saved row height is read from the shared key, with 20 passed to
      // cCheckUserSizeSetting.Execute.
      ChangeRowHeight(cCheckUserSizeSetting.Execute(User.UserSettings["maintMultipleGrid_RowH"], 20));

      gridControl.EndInit();
      changingRowHeight = false;

      // Runs after EndInit; with zero occurrences no row is found and nothing is selected.
      SelectDataRow(1);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="maintenanceMultipleGridFields"></param>
    /// <param name="occurrenceNumber"></param>
    public void InsertRow(cMaintenanceMultipleGridFields maintenanceMultipleGridFields, int occurrenceNumber) {
      // While an insert is pending, only Keep, Cancel and Remove are offered, and the grid is
      // disabled so the selection cannot move.
      maintenanceMaintenanceToolbar1.UnLockInsertButton(false);
      maintenanceMaintenanceToolbar1.UnLockEditButton(false);
      maintenanceMaintenanceToolbar1.UnLockKeepButton(true);
      maintenanceMaintenanceToolbar1.UnLockCancelButton(true);
      maintenanceMaintenanceToolbar1.UnLockRemoveButton(true);
      gridControl.Enabled = false;

      AddRow(maintenanceMultipleGridFields, occurrenceNumber);
      // Selection is by position, so occurrenceNumber should equal the new row count (the value
      // OnInsertRow proposed) for the new row to be the one highlighted.
      SelectDataRow(occurrenceNumber);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    public void EditRow(int occurrenceNumber) {
      // Same locked state as InsertRow, but the grid rows are left unchanged.
      maintenanceMaintenanceToolbar1.UnLockInsertButton(false);
      maintenanceMaintenanceToolbar1.UnLockEditButton(false);
      maintenanceMaintenanceToolbar1.UnLockKeepButton(true);
      maintenanceMaintenanceToolbar1.UnLockCancelButton(true);
      maintenanceMaintenanceToolbar1.UnLockRemoveButton(true);
      gridControl.Enabled = false;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="maintenanceMultipleGridFields"></param>
    /// <param name="occurrenceNumber"></param>
    public void KeepRow(cMaintenanceMultipleGridFields maintenanceMultipleGridFields, int occurrenceNumber) {
      // Refreshes currentDataRow, not the row at occurrenceNumber; this holds because the grid
      // stayed disabled, so the selection could not change since InsertRow or EditRow.
      maintenanceMaintenanceToolbar1.UnLockInsertButton(true);
      maintenanceMaintenanceToolbar1.UnLockEditButton(true);
      maintenanceMaintenanceToolbar1.UnLockKeepButton(false);
      maintenanceMaintenanceToolbar1.UnLockCancelButton(false);
      maintenanceMaintenanceToolbar1.UnLockRemoveButton(true);
      gridControl.Enabled = true;

      FillRow(currentDataRow, maintenanceMultipleGridFields, occurrenceNumber);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="maintenanceMultipleGridFields"></param>
    /// <param name="occurrenceNumber"></param>
    public void CancelRow(cMaintenanceMultipleGridFields maintenanceMultipleGridFields, int occurrenceNumber) {
      // In this control cancelling matches keeping; the visible difference comes only from the
      // field values the host passes in.
      maintenanceMaintenanceToolbar1.UnLockInsertButton(true);
      maintenanceMaintenanceToolbar1.UnLockEditButton(true);
      maintenanceMaintenanceToolbar1.UnLockKeepButton(false);
      maintenanceMaintenanceToolbar1.UnLockCancelButton(false);
      maintenanceMaintenanceToolbar1.UnLockRemoveButton(true);
      gridControl.Enabled = true;

      FillRow(currentDataRow, maintenanceMultipleGridFields, occurrenceNumber);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="occurrenceNumber"></param>
    public void RemoveRow(int occurrenceNumber) {
      // Ignores positions outside 1..row count; e.g. with 2 rows, 3 removes nothing.
      if ((occurrenceNumber > 0) &&
          (occurrenceNumber <= gridControl.DataRows.Count) &&
          (gridControl.DataRows[occurrenceNumber - 1] != null)) {
        gridControl.DataRows.RemoveAt(occurrenceNumber - 1);
      }

      // Re-selects row 1, or locks Edit and Remove when the grid is now empty.
      UnlockToolButtons(true);
      gridControl.Enabled = true;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="font"></param>
    public void SetFontSize(int font) {
      // Catch Silly Numbers
      if (font < 8) {
        // For example, a profile font size of 6 becomes 8.
        font = 8;
      }

      // Get Font Boldness
      FontStyle fs = FontStyle.Regular;

      // Profile must already be set, which Build ensures before calling here.
      if (cCommonMethods.ParseBoolean(Profile.GetProfileElement(eProfileElement.BoldGrid))) {
        fs = FontStyle.Bold;
      }

      // Set Font
      gridControl.Font = new Font(gridControl.Font.FontFamily, font, fs);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="enabled"></param>
    public void EnableControl(bool enabled) {
      // Grid and toolbar are switched together, and enabling also selects row 1 when rows exist.
      gridControl.Enabled = enabled;
      UnlockToolButtons(enabled);
    }

    private void OnMaintenanceMultipleOccurrenceSelect(eMaintenanceMultipleAction maintenanceMultipleAction, int occurrenceNumber) {
      if (MaintenanceMultipleOccurrenceSelect != null) {
        MaintenanceMultipleOccurrenceSelect(maintenanceMultipleAction, occurrenceNumber);
      }
    }

    #region Control Events

    /// <summary>
    /// Each toolbar action goes to the matching handler, which adds the occurrence number and
    /// raises MaintenanceMultipleOccurrenceSelect.
    /// </summary>
    private void maintenanceMaintenanceToolbar1_MaintenanceMultipleActionClick(eMaintenanceMultipleAction maintenanceMultipleAction) {
      switch (maintenanceMultipleAction) {
        case eMaintenanceMultipleAction.Insert:
          OnInsertRow();
          break;
        case eMaintenanceMultipleAction.Edit:
          OnEditRow();
          break;
        case eMaintenanceMultipleAction.Keep:
          OnKeepRow();
          break;
        case eMaintenanceMultipleAction.Cancel:
          OnCancelRow();
          break;
        case eMaintenanceMultipleAction.Remove:
          OnRemoveRow();
          break;
      }
    }

    /// <summary>
    /// IndexOf is 0-based, so clicking the third row gives 2 and selects occurrence 3. If the
    /// parent is not a DataRow or the lookup throws, found stays 0 and row 1 is selected.
    /// </summary>
    private void cell_Click(object sender, EventArgs e) {
      int found = 0;

      try {
        if (((DataCell)sender).ParentRow is DataRow) {
          found = gridControl.DataRows.IndexOf((DataRow)((DataCell)sender).ParentRow);
        }
      } catch {
      }

      SelectDataRow(found + 1);
    }

    /// <summary>
    /// A double-click behaves like the Edit button, including its need for a selected row.
    /// </summary>
    private void cell_DoubleClick(object sender, EventArgs e) {
      OnEditRow();
    }

    private void cell_MouseDown(object sender, MouseEventArgs e) {

    }

    /// <summary>
    /// A user resizing either the header row or any data row pushes that height to all rows through
    /// ChangeRowHeight; the flag stops the resulting events from recursing.
    /// </summary>
    private void gridControl_DataRow_HeightChanged(object sender, EventArgs e) {
      if (changingRowHeight) {
        return;
      }

      Row row = null;

      if (sender is Row) {
        row = (Row)sender;
      }

      if (row == null) {
        return;
      }

      ChangeRowHeight(row.Height);
    }

    #endregion Control Events

    /// <summary>
    /// 
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing) {
      // Only the designer container is disposed here; the grid and toolbar are child controls, and
      // the base Control disposes those itself.
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ImageList imglValid;
    private MaintenanceMaintenanceToolbar maintenanceMaintenanceToolbar1;
    private Xceed.Grid.GridControl gridControl;
    /// <summary>
    /// Serves as the grid's DataRowTemplate, whose cells get the click handlers in Fill.
    /// </summary>
    private Xceed.Grid.DataRow dataRow1;
    private Xceed.Grid.GroupByRow groupByRow2;
    /// <summary>
    /// Header row whose Height is saved by KeepSettings as the shared row height.
    /// </summary>
    private Xceed.Grid.ColumnManagerRow columnManagerRow1;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenanceMultipleGrid));
      imglValid = new System.Windows.Forms.ImageList(components);
      maintenanceMaintenanceToolbar1 = new MaintenanceMaintenanceToolbar();
      gridControl = new Xceed.Grid.GridControl();
      dataRow1 = new Xceed.Grid.DataRow();
      groupByRow2 = new Xceed.Grid.GroupByRow();
      columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
      ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
      ((System.ComponentModel.ISupportInitialize)dataRow1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)columnManagerRow1).BeginInit();
      SuspendLayout();
      // 
      // imglValid
      // 
      imglValid.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imglValid.ImageStream");
      imglValid.TransparentColor = System.Drawing.Color.Transparent;
      imglValid.Images.SetKeyName(0, "0_Unknown.bmp");
      imglValid.Images.SetKeyName(1, "1_Valid.bmp");
      imglValid.Images.SetKeyName(2, "2_Warn.bmp");
      imglValid.Images.SetKeyName(3, "3_Error.bmp");
      imglValid.Images.SetKeyName(4, "4_L1V_L3U.bmp");
      imglValid.Images.SetKeyName(5, "5_L1V_L3W.bmp");
      imglValid.Images.SetKeyName(6, "6_L1V_L3E.bmp");
      imglValid.Images.SetKeyName(7, "7_L1W_L3E.bmp");
      // 
      // maintenanceMaintenanceToolbar1
      // 
      maintenanceMaintenanceToolbar1.Dock = DockStyle.Right;
      maintenanceMaintenanceToolbar1.Location = new System.Drawing.Point(449, 0);
      maintenanceMaintenanceToolbar1.Name = "maintenanceMaintenanceToolbar1";
      maintenanceMaintenanceToolbar1.Size = new System.Drawing.Size(31, 307);
      maintenanceMaintenanceToolbar1.TabIndex = 0;
      // 
      // gridControl
      // 
      gridControl.AllowCellNavigation = true;
      gridControl.BorderStyle = BorderStyle.FixedSingle;
      gridControl.CellEditorDisplayConditions = (Xceed.Grid.CellEditorDisplayConditions)16;
      gridControl.DataRowTemplate = dataRow1;
      gridControl.Dock = DockStyle.Fill;
      gridControl.FixedColumnSplitter.AllowRepositioning = false;
      gridControl.FixedHeaderRows.Add(groupByRow2);
      gridControl.FixedHeaderRows.Add(columnManagerRow1);
      gridControl.HideSelection = true;
      gridControl.Location = new System.Drawing.Point(0, 0);
      gridControl.Name = "gridControl";
      gridControl.SelectionMode = SelectionMode.None;
      gridControl.ShowFocusRectangle = false;
      gridControl.Size = new System.Drawing.Size(449, 307);
      gridControl.TabIndex = 6;
      gridControl.UIStyle = (UIStyle)2;
      // 
      // groupByRow2
      // 
      groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
      groupByRow2.Visible = false;
      // 
      // MaintenanceMultipleGrid
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(gridControl);
      Controls.Add(maintenanceMaintenanceToolbar1);
      Name = "MaintenanceMultipleGrid";
      Size = new System.Drawing.Size(480, 307);
      ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
      ((System.ComponentModel.ISupportInitialize)dataRow1).EndInit();
      ((System.ComponentModel.ISupportInitialize)columnManagerRow1).EndInit();
      ResumeLayout(false);
    }
    #endregion

  }
}
