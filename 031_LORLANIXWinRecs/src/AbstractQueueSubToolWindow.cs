/*
 * Shows the abstracts assigned to the current user as an eleven-column list and raises
 * VisitSelected when a row is double-clicked. Build saves the current column widths, clears the
 * list, fetches a fresh DataSet for the user and turns each table row into a ListViewItem. The
 * item Tag carries the record ID and the first subitem Tag carries the module ID, and the
 * double-click handler reads both back. Column widths are restored from user settings at
 * construction and written back by KeepSettings under the same per-index keys. Clicking a column
 * header sorts by it, and a repeat click on the same column reverses the direction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
  public class AbstractQueueSubToolWindow : UserControl
  {
    #region Controls
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ListView lvTo;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private System.Windows.Forms.ColumnHeader columnHeader7;
    private System.Windows.Forms.ColumnHeader columnHeader9;
    private System.Windows.Forms.ColumnHeader columnHeader11;
    private System.Windows.Forms.ColumnHeader columnHeader12;
    private System.Windows.Forms.ColumnHeader columnHeader13;
    private System.Windows.Forms.ColumnHeader columnHeader14;
    #endregion Controls

    #region Events
    public event VisitSelectedEvent VisitSelected;
    #endregion Events
    public AbstractQueueSubToolWindow(ICoreController coreController)
    {
      this.CoreController = coreController;
      // -1 matches no real column index, so the first header click always takes the "new column"
      // branch and sorts ascending.
      this.PreviousToColumn = -1;

      InitializeComponent();

      // Must follow InitializeComponent, because LoadSettings indexes lvTo.Columns[0..10], which
      // only exist once the headers have been added.
      LoadSettings();

      lvTo.DoubleClick += new System.EventHandler(lvTo_DoubleClick);
      lvTo.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvTo_ColumeClick);
    }

    #region Properties
    private ICoreController CoreController { get; set; }
    private int PreviousToColumn { get; set; }
    #endregion Properties

    #region Methods

    /// <summary>
    /// Each table row becomes one item: column 1 is the item text, columns 2 to 11 are the ten
    /// subitems, column 0 is parsed into the item Tag, and column 12 goes into the first subitem
    /// Tag. That gives eleven cells for the eleven headers. long.Parse throws if column 0 is not a
    /// whole number.
    /// </summary>
    private void LoadAbstractAssigned(DataSet dsAQ)
    {
      for (int r = 0; r < dsAQ.Tables[0].Rows.Count; r++)
      {
        ListViewItem lvi = new ListViewItem(dsAQ.Tables[0].Rows[r][1].ToString());
        lvi.Tag = long.Parse(dsAQ.Tables[0].Rows[r][0].ToString());
        lvi.SubItems.Add(dsAQ.Tables[0].Rows[r][2].ToString());
        // SubItems[0] is the item's own text cell, so this Tag rides on the Institution column.
        // lvTo_DoubleClick parses it back as the eModuleID.
        lvi.SubItems[0].Tag = dsAQ.Tables[0].Rows[r][12].ToString();
        lvi.SubItems.Add(dsAQ.Tables[0].Rows[r][3].ToString());
        lvi.SubItems.Add(dsAQ.Tables[0].Rows[r][4].ToString());
        lvi.SubItems.Add(dsAQ.Tables[0].Rows[r][5].ToString());
        lvi.SubItems.Add(dsAQ.Tables[0].Rows[r][6].ToString());
        lvi.SubItems.Add(dsAQ.Tables[0].Rows[r][7].ToString());
        lvi.SubItems.Add(dsAQ.Tables[0].Rows[r][8].ToString());
        lvi.SubItems.Add(dsAQ.Tables[0].Rows[r][9].ToString());
        lvi.SubItems.Add(dsAQ.Tables[0].Rows[r][10].ToString());
        lvi.SubItems.Add(dsAQ.Tables[0].Rows[r][11].ToString());
        lvTo.Items.Add(lvi);
      }
    }

    /// <summary>
    /// Widths are matched to settings keys purely by column index, in the same order KeepSettings
    /// writes them. Reordering the headers or either key list moves saved widths onto other
    /// columns. 100 is passed as the default width for each column.
    /// </summary>
    private void LoadSettings()
    {
      IUserSettings userSettings = CoreController.CoreControlDetail.User.UserSettings;

      lvTo.Columns[0].Width = cCheckUserSizeSetting.Execute(userSettings["ToolQueue_To_ColW_Institution"], 100);
      lvTo.Columns[1].Width = cCheckUserSizeSetting.Execute(userSettings["ToolQueue_To_ColW_ChartNumber"], 100);
      lvTo.Columns[2].Width = cCheckUserSizeSetting.Execute(userSettings["ToolQueue_To_ColW_RegistrationNumberl"], 100);
      lvTo.Columns[3].Width = cCheckUserSizeSetting.Execute(userSettings["ToolQueue_To_ColW_MIS_Service"], 100);
      lvTo.Columns[4].Width = cCheckUserSizeSetting.Execute(userSettings["ToolQueue_To_ColW_AdmitDate"], 100);
      lvTo.Columns[5].Width = cCheckUserSizeSetting.Execute(userSettings["ToolQueue_To_ColW_DischargeDate"], 100);
      lvTo.Columns[6].Width = cCheckUserSizeSetting.Execute(userSettings["ToolQueue_To_ColW_Location"], 100);
      lvTo.Columns[7].Width = cCheckUserSizeSetting.Execute(userSettings["ToolQueue_To_ColW_Disposition"], 100);
      lvTo.Columns[8].Width = cCheckUserSizeSetting.Execute(userSettings["ToolQueue_To_ColW_AdmitTime"], 100);
      lvTo.Columns[9].Width = cCheckUserSizeSetting.Execute(userSettings["ToolQueue_To_ColW_DischargeTime"], 100);
      lvTo.Columns[10].Width = cCheckUserSizeSetting.Execute(userSettings["ToolQueue_To_ColW_CareType"], 100);
    }

    /// <summary>
    /// Call this to refresh the list. The previous contents are discarded and replaced from the
    /// data layer for the logged-in user.
    /// </summary>
    public void Build()
    {
      // Has to run before Items.Clear: KeepSettings returns early on an empty list, so clearing
      // first would skip saving the widths the user just set.
      KeepSettings();

      lvTo.Items.Clear();
      long userID = CoreController.CoreControlDetail.User.UserID;

      // Populate the list of Abstract assigned to queue.
      // Get list of Abstract assigned to queue.
      using (DataSet dsAQ = cAQ_GetAbstractAssigned.Execute(CoreController.CoreControlDetail, userID))
      {
        // Create and add items and subitems.
        if (dsAQ != null && dsAQ.Tables[0].Rows.Count > 0)
        {
          // A null DataSet or an empty first table leaves the list empty, and the next
          // KeepSettings call will then skip saving.
          LoadAbstractAssigned(dsAQ);
        }
      }
    }

    /// <summary>
    /// Copies the eleven current column widths into the user's settings as strings. Nothing is
    /// saved while the list has no items.
    /// </summary>
    public void KeepSettings() 
    {
      if (lvTo.Items.Count == 0) 
      {
        return;
      }

      IUserSettings userSettings = CoreController.CoreControlDetail.User.UserSettings;
      //list view 
      userSettings["ToolQueue_To_ColW_Institution"] = lvTo.Columns[0].Width.ToString();
      userSettings["ToolQueue_To_ColW_ChartNumber"] = lvTo.Columns[1].Width.ToString();
      userSettings["ToolQueue_To_ColW_RegistrationNumberl"] = lvTo.Columns[2].Width.ToString();
      userSettings["ToolQueue_To_ColW_MIS_Service"] = lvTo.Columns[3].Width.ToString();
      userSettings["ToolQueue_To_ColW_AdmitDate"] = lvTo.Columns[4].Width.ToString();
      userSettings["ToolQueue_To_ColW_DischargeDate"] = lvTo.Columns[5].Width.ToString();
      userSettings["ToolQueue_To_ColW_Location"] = lvTo.Columns[6].Width.ToString();
      userSettings["ToolQueue_To_ColW_Disposition"] = lvTo.Columns[7].Width.ToString();
      userSettings["ToolQueue_To_ColW_AdmitTime"] = lvTo.Columns[8].Width.ToString();
      userSettings["ToolQueue_To_ColW_DischargeTime"] = lvTo.Columns[9].Width.ToString();
      userSettings["ToolQueue_To_ColW_CareType"] = lvTo.Columns[10].Width.ToString();
    }

    /// <summary>
    /// Sizes below 8 are raised to 8. For example, SetFontSize(6) gives an 8-point font. The family
    /// is kept and the style is reset to Regular.
    /// </summary>
    public void SetFontSize(int font)
    {
      if (font < 8)
      {
        font = 8;
      }

      this.lvTo.Font = new System.Drawing.Font(this.lvTo.Font.FontFamily, font, FontStyle.Regular);
    }
    #endregion Methods

    #region Events - Handling
    /// <summary>
    /// Nothing is raised when there is no subscriber, the module parsed to None, or the record ID
    /// is zero or negative.
    /// </summary>
    private void OnVisitSelected(eModuleID moduleID, long recordID)
    {
      if (VisitSelected != null && moduleID != eModuleID.None && recordID > 0)
      {
        VisitSelected(new cSelectRecord(moduleID, recordID));
      }
    }

    /// <summary>
    /// Sort state is PreviousToColumn plus lvTo.Sorting. Clicking column 3 sorts ascending,
    /// clicking 3 again sorts descending, and clicking 5 and then 3 gives ascending again, because
    /// 3 is then a new column.
    /// </summary>
    private void lvTo_ColumeClick(object sender, ColumnClickEventArgs e)
    {
      // If list is empty, don't try to sort it
      if (lvTo.Items.Count == 0)
      {
        return;
      }

      // Ignore click attempts on a column that does not exits.
      if ((e.Column < 0) || (e.Column >= lvTo.Columns.Count))
      {
        return;
      }

      try
      {
        // If same column was previously selected.
        if (PreviousToColumn == e.Column)
        {
          // Reverse the current sort direction for this column.
          SortOrder newSortingOrder = lvTo.Sorting;
          // The new direction is derived from whatever lvTo.Sorting currently holds, so any value
          // other than Ascending flips to Ascending.
          if (newSortingOrder == SortOrder.Ascending)
          {
            newSortingOrder = SortOrder.Descending;
          }
          else
          {
            newSortingOrder = SortOrder.Ascending;
          }

          // Sort the tasks by the clicked column.
          lvTo.ListViewItemSorter = new ListViewItemComparer(e.Column) { Order = newSortingOrder };
          lvTo.Sorting = newSortingOrder;
          lvTo.Sort();
        }
        else
        {
          this.PreviousToColumn = e.Column;

          // Sort the tasks by the clicked column.
          lvTo.ListViewItemSorter = new ListViewItemComparer(e.Column);
          lvTo.Sorting = SortOrder.Ascending;
          lvTo.Sort();
        }
      }
      catch (System.Exception ex)
      {
        string sortingString;
        // The direction in the message is read from lvTo.Sorting as it stands when the exception
        // is caught.
        if (lvTo.Sorting == SortOrder.Ascending)
        {
          sortingString = "ascending";
        }
        else
        {
          sortingString = "descending";
        }

        string message = $"Fail to sort {sortingString} on column({e.Column}) in select list\r\nError: {ex.Message}";
        cShowMessageWindow.Execute(eMessageType.Error, message);
      }
    }

    /// <summary>
    /// MultiSelect is false, so SelectedItems[0] is the only selection. The module ID comes from
    /// the first subitem Tag and falls back to None, and the record ID comes from the item Tag.
    /// </summary>
    private void lvTo_DoubleClick(object sender, EventArgs e)
    {
      if (lvTo.SelectedItems.Count > 0)
      {
        eModuleID moduleID = cCommonMethods.ParseEnum<eModuleID>(lvTo.SelectedItems[0].SubItems[0].Tag.ToString(), eModuleID.None);
        long recordID = cCommonMethods.ParseLong(lvTo.SelectedItems[0].Tag.ToString());

        OnVisitSelected(moduleID, recordID);
      }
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
        // Drops the controller reference so the disposed control no longer holds it.
        CoreController = null;
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// The order of the AddRange array fixes the column indices 0 to 10 that LoadSettings,
    /// KeepSettings and LoadAbstractAssigned rely on.
    /// </summary>
    private void InitializeComponent()
    {
      this.lvTo = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
      this.SuspendLayout();
      // 
      // lvTo
      // 
      this.lvTo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader7,
            this.columnHeader9,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
      this.lvTo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvTo.FullRowSelect = true;
      this.lvTo.HideSelection = false;
      this.lvTo.Location = new System.Drawing.Point(0, 0);
      this.lvTo.MultiSelect = false;
      this.lvTo.Name = "lvTo";
      this.lvTo.Size = new System.Drawing.Size(672, 235);
      this.lvTo.TabIndex = 3;
      this.lvTo.UseCompatibleStateImageBehavior = false;
      this.lvTo.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Institution";
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Chart Number";
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "Registration Number";
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "MIS Function/Service";
      // 
      // columnHeader5
      // 
      this.columnHeader5.Text = "Admit Date/Time";
      // 
      // columnHeader7
      // 
      this.columnHeader7.Text = "Discharge Date/Time";
      // 
      // columnHeader9
      // 
      this.columnHeader9.Text = "Location";
      // 
      // columnHeader11
      // 
      this.columnHeader11.Text = "Disposition";
      // 
      // columnHeader12
      // 
      this.columnHeader12.Text = "Nurse Area";
      // 
      // columnHeader13
      // 
      this.columnHeader13.Text = "Provider";
      // 
      // columnHeader14
      // 
      this.columnHeader14.Text = "Assign Time";
      // 
      // AbstractQueueSubToolWindow
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lvTo);
      this.Name = "AbstractQueueSubToolWindow";
      this.Size = new System.Drawing.Size(672, 235);
      this.ResumeLayout(false);

    }
  }
}
