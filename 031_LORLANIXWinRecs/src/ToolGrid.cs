/*
 * Hosts an Xceed grid bound to a caller's DataSet and persists column widths and row height per
 * grid name in the user's settings. Build binds the first table and hides the first four columns,
 * which hold module name, module ID, record ID and version ID. Those hidden values are packed into
 * ToolGridRecordSelect: RowSelected is raised when the selection changes and RecordSelected on a
 * cell double-click. The changingRowHeight flag stops the HeightChanged handler from reacting to
 * height changes the control makes itself. KeepSettings does nothing until Build has set GridName
 * and User.
 */
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;

using DataRow = Xceed.Grid.DataRow;

namespace LORLANIX.WinRecs
{
  public class ToolGrid : UserControl
  {
    /// <summary>
    /// Set to true while the code itself resizes rows. gridControl_DataRow_HeightChanged returns
    /// early while it is set, so a programmatic resize does not feed back into another resize.
    /// </summary>
    private bool changingRowHeight;

    #region Controls
    private System.ComponentModel.IContainer components;
    private Xceed.Grid.GridControl grdData;
    private Xceed.Grid.DataRow dataRowTemplate1;
    private Xceed.Grid.GroupByRow groupByRow1;
    private Xceed.Grid.ColumnManagerRow columnManagerRow1;
    #endregion Controls

    public event RowSelectedEvent RowSelected;
    public event RecordSelectedEvent RecordSelected;

    public ToolGrid()
    {
      InitializeComponent();

      changingRowHeight = false;

      grdData.SelectedRowsChanged += new EventHandler(GrdData_SelectedRowsChanged);
    }

    #region Properties
    private IUser User { get; set; }
    private string GridName { get; set; }
    public ContextMenuStrip PopUpMenu { get; set; }
    #endregion Properties

    #region Methods
    private void ClearGrid()
    {
      grdData.BeginInit();
      grdData.Clear();
      grdData.EndInit();
    }

    private void SetColumnWidth()
    {
      foreach (Column column in grdData.Columns)
      {
        // Keys are built as "toolGrid_ColW_" + grid name + "_" + field name, for example
        // "toolGrid_ColW_Main_Status" for grid "Main" and field "Status". The default width passed
        // is 200.
        column.Width = cCheckUserSizeSetting.Execute(User.UserSettings["toolGrid_ColW_" + GridName + "_" + column.FieldName], 200);
      }
    }

    /// <summary>
    /// The flag brackets the call, so HeightChanged events raised during the resize are ignored by
    /// the handler.
    /// </summary>
    private void ChangeRowHeight(int height)
    {
      changingRowHeight = true;
      cChangeGridRowHeight.Execute(grdData, columnManagerRow1, height);
      changingRowHeight = false;
    }

    public void KeepSettings()
    {
      // A null GridName means Build has never run, so User is also unset and nothing is saved.
      if (GridName == null || grdData.Columns.Count == 0)
      {
        return;
      }

      // Save column widths.
      foreach (Column column in grdData.Columns)
      {
        User.UserSettings["toolGrid_ColW_" + GridName + "_" + column.FieldName] = column.Width.ToString();
      }

      // One height is stored per grid, taken from the column manager row, and Build reads it back
      // under the same key with a default of 20.
      User.UserSettings["toolGrid_RowH_" + GridName] = columnManagerRow1.Height.ToString();
    }

    /// <summary>
    /// Returns -1 for a null DataSet, otherwise the row count of the first table. The DataSet is
    /// disposed by the using block when this method returns, so the caller should not use it
    /// afterwards.
    /// </summary>
    public long Build(string gridName, IUser user, DataSet dataSet)
    {
      GridName = gridName;
      User = user;
      changingRowHeight = true;

      // Clear out grid, so it is ready to be built.
      ClearGrid();

      if (dataSet == null)
      {
        return -1;
      }

      using (dataSet)
      {
        grdData.BeginInit();

        // Create and add column manager row.
        columnManagerRow1.AllowSort = true;
        // These handlers and the FixedHeaderRows entry are added on every call to Build.
        columnManagerRow1.HeightChanged += new System.EventHandler(gridControl_DataRow_HeightChanged);
        grdData.DataRowTemplate.HeightChanged += new System.EventHandler(gridControl_DataRow_HeightChanged);
        grdData.FixedHeaderRows.Add(columnManagerRow1);

        // Set the datasource, which will create the columns automatically.
        grdData.SetDataBinding(dataSet, dataSet.Tables[0].TableName);

        // Adjust column widths.
        SetColumnWidth();

        // Hide columns 1-4.
        grdData.Columns[0].Visible = false;
        // Columns 0 to 3 stay in the data because OnRowSelected and OnRecordSelected read them by
        // index.
        grdData.Columns[1].Visible = false;
        grdData.Columns[2].Visible = false;
        grdData.Columns[3].Visible = false;

        // Add events.
        foreach (DataCell dataCell in grdData.DataRowTemplate.Cells)
        {
          dataCell.DoubleClick += new System.EventHandler(cell_DoubleClick);
          dataCell.MouseDown += new MouseEventHandler(cell_MouseDown);
        }

        grdData.EndInit();

        // Adjust grid previous popup row height.
        ChangeRowHeight(cCheckUserSizeSetting.Execute(User.UserSettings["toolGrid_RowH_" + GridName], 20));
        // The flag is cleared only after the saved height has been applied, so building the grid
        // does not itself trigger a user-style resize.
        changingRowHeight = false;

        return dataSet.Tables[0].Rows.Count;
      }
    }

    /// <summary>
    /// After moving, the current row is made the only selected row, and RowSelected is raised
    /// whenever any row ends up selected.
    /// </summary>
    public void MoveCurrentRow(VerticalDirection verticalDirection)
    {
      grdData.MoveCurrentRow(verticalDirection);

      // Check if DataSource is empty.
      if (grdData.DataSource != null && grdData.CurrentRow != null)
      {
        // Bring current row into view
        grdData.CurrentRow.BringIntoView();

        // Set the current row as selected.
        grdData.SelectedRows.Clear();
        grdData.SelectedRows.Add(grdData.CurrentRow);
      }

      // Notify only when a row is selected.
      if (grdData.SelectedRows.Count > 0)
      {
        OnRowSelected((DataRow)grdData.SelectedRows[0]);
      }
    }

    public void SelectRecord()
    {
      if (grdData.SelectedRows.Count <= 0)
      {
        return;
      }

      // Saves the grid's widths and row height before RecordSelected is raised.
      KeepSettings();

      OnRecordSelected((DataRow)grdData.SelectedRows[0]);
    }

    /// <summary>
    /// SelectionMode is One, so the first selected row is the selection. Returns null when nothing
    /// is selected, as GetSelectedRecord does.
    /// </summary>
    public DataRow SelectedRecord()
    {
      if (grdData.SelectedRows.Count > 0)
      {
        return (DataRow)grdData.SelectedRows[0];
      }

      return null;
    }

    public DataRow GetSelectedRecord()
    {
      if (grdData.SelectedRows.Count <= 0)
      {
        return null;
      }

      return (DataRow)grdData.SelectedRows[0];
    }

    /// <summary>
    /// Values below 8 are clamped to 8. The family is kept and the style becomes Regular.
    /// </summary>
    public void SetFontSize(int font)
    {
      if (font < 8)
      {
        font = 8;
      }

      this.grdData.Font = new System.Drawing.Font(this.grdData.Font.FontFamily, font, FontStyle.Regular);
    }
    #endregion Methods

    #region Events - Rised
    /// <summary>
    /// Cells 0 to 3 are the hidden columns, passed in order as Column1 to Column4.
    /// </summary>
    private void OnRowSelected(DataRow dataRow)
    {
      if (RowSelected != null)
      {
        RowSelected(new ToolGridRecordSelect(dataRow.Cells[0].Value.ToString(), // moduleName
                                             dataRow.Cells[1].Value.ToString(), // moduleID
                                             dataRow.Cells[2].Value.ToString(), // recordID
                                             dataRow.Cells[3].Value.ToString())  // verID
                   );
      }
    }

    private void OnRecordSelected(DataRow dataRow)
    {
      if (RecordSelected != null)
      {
        RecordSelected(new ToolGridRecordSelect(dataRow.Cells[0].Value.ToString(), // moduleName
                                                dataRow.Cells[1].Value.ToString(), // moduleID
                                                dataRow.Cells[2].Value.ToString(), // recordID
                                                dataRow.Cells[3].Value.ToString())  // verID
                      );
      }
    }
    #endregion Events - Rised

    #region Events - Handling
    private void GrdData_SelectedRowsChanged(object sender, EventArgs e)
    {
      if (grdData.SelectedRows.Count > 0)
      {
        OnRowSelected((DataRow)grdData.SelectedRows[0]);
      }
    }

    private void cell_DoubleClick(object sender, EventArgs e)
    {
      SelectRecord();
    }

    private void cell_MouseDown(object sender, MouseEventArgs e)
    {
      if (PopUpMenu == null)
      {
        return;
      }

      // If right mouse button was pressed.
      if (e.Button == MouseButtons.Right)
      {
        // The mouse point is relative to the clicked cell, so it is converted to grid coordinates
        // before the menu is shown on grdData.
        PopUpMenu.Show(grdData,
                       (sender as Xceed.Grid.Cell).ClientPointToGrid(new System.Drawing.Point(e.X, e.Y))
                      );
      }
    }

    /// <summary>
    /// Ignored while the code is resizing, or when the sender is not an Xceed row. Otherwise the
    /// height the user dragged to is passed to ChangeRowHeight.
    /// </summary>
    private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
    {
      if (changingRowHeight)
      {
        return;
      }

      Xceed.Grid.Row row = null;

      if (sender is Xceed.Grid.Row)
      {
        row = (Xceed.Grid.Row)sender;
      }

      if (row == null)
      {
        return;
      }

      ChangeRowHeight(row.Height);
    }
    #endregion Events - Handling

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      if (disposing)
      {
        if (grdData != null)
        {
          grdData.DataRowTemplate.HeightChanged -= new System.EventHandler(gridControl_DataRow_HeightChanged);

          if (columnManagerRow1 != null)
          {
            columnManagerRow1.HeightChanged -= new System.EventHandler(gridControl_DataRow_HeightChanged);
          }

          // Detaches the cell and row handlers before the grid is cleared and disposed.
          foreach (DataRow dataRow in grdData.DataRows)
          {
            foreach (DataCell dataCell in dataRow.Cells)
            {
              dataCell.DoubleClick -= new System.EventHandler(cell_DoubleClick);
              dataCell.MouseDown -= new MouseEventHandler(cell_MouseDown);
            }

            dataRow.HeightChanged -= new System.EventHandler(gridControl_DataRow_HeightChanged);
          }

          grdData.Clear();
          grdData.Dispose();
        }

        User = null;

        if (PopUpMenu != null)
        {
          // The control disposes whatever menu was assigned to PopUpMenu, so the caller must not
          // reuse that menu afterwards.
          PopUpMenu.Dispose();
          PopUpMenu = null;
        }
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      grdData = new GridControl();
      dataRowTemplate1 = new DataRow();
      groupByRow1 = new GroupByRow();
      columnManagerRow1 = new ColumnManagerRow();
      ((System.ComponentModel.ISupportInitialize)grdData).BeginInit();
      ((System.ComponentModel.ISupportInitialize)dataRowTemplate1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)columnManagerRow1).BeginInit();
      SuspendLayout();
      // 
      // grdData
      // 
      grdData.AllowCellNavigation = false;
      grdData.BackgroundImageLayout = ImageLayout.Center;
      grdData.BorderStyle = BorderStyle.FixedSingle;
      grdData.DataRowTemplate = dataRowTemplate1;
      grdData.Dock = DockStyle.Fill;
      grdData.FixedHeaderRows.Add(groupByRow1);
      grdData.FixedHeaderRows.Add(columnManagerRow1);
      grdData.Location = new System.Drawing.Point(0, 0);
      grdData.Name = "grdData";
      grdData.SelectionMode = SelectionMode.One;
      grdData.Size = new System.Drawing.Size(526, 366);
      grdData.TabIndex = 17;
      // 
      // ResultsGrid
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(grdData);
      Name = "ResultsGrid";
      Size = new System.Drawing.Size(526, 366);
      ((System.ComponentModel.ISupportInitialize)grdData).EndInit();
      ((System.ComponentModel.ISupportInitialize)dataRowTemplate1).EndInit();
      ((System.ComponentModel.ISupportInitialize)columnManagerRow1).EndInit();
      ResumeLayout(false);

    }
  }
}
