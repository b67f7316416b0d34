/*
 * Shows a vertical strip of five image buttons (Insert, Edit, Keep, Cancel, Remove) and turns
 * every click into one MaintenanceMultipleActionClick event that carries the matching
 * eMaintenanceMultipleAction value, so a host handles one event instead of five. The host decides
 * which buttons can be used by calling the UnLock methods. Remove is checked against AllowRemove
 * in three places: its visibility, its Enabled state and its click handler, so a hidden Remove
 * button raises nothing even if it was enabled earlier.
 */
using System;
using System.Windows.Forms;

namespace LORLANIX.WinRecs {
  /// <summary>
  /// Summary description for MaintenanceMaintenanceToolbar.
  /// </summary>
  public class MaintenanceMaintenanceToolbar : System.Windows.Forms.UserControl {
    #region Public Properties

    /// <summary>
    /// Backing field for AllowRemove; the constructor sets it to true, so Remove starts out
    /// visible.
    /// </summary>
    private bool allowRemove;

    /// <summary>
    /// Whether removal is allowed. The Remove button is shown exactly when it is.
    /// </summary>
    public bool AllowRemove {
      get {
        return allowRemove;
      }
      set {
        allowRemove = value;
        // Only visibility changes here and Enabled keeps its old value, which is why
        // UnLockRemoveButton and the Remove click handler test the flag again.
        wbtnRemove.Visible = value;
      }
    }
    #endregion Public Properties

    /// <summary>
    /// 
    /// </summary>
    public event MaintenanceMultipleActionClickEvent MaintenanceMultipleActionClick;

    /// <summary>
    /// 
    /// </summary>
    public MaintenanceMaintenanceToolbar() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Must come after InitializeComponent because the setter touches wbtnRemove, which is null
      // until the designer code creates it.
      AllowRemove = true;

      wbtnInsert.ToolTipText = "Insert Occurrence";
      wbtnEdit.ToolTipText = "Edit Occurrence";
      wbtnKeep.ToolTipText = "Keep Occurrence";
      wbtnCancel.ToolTipText = "Cancel Occurrence";
      wbtnRemove.ToolTipText = "Remove Occurrence";

      // Each handler only maps its button to one action value and raises the shared event.
      wbtnInsert.Click += new EventHandler(wbtnInsert_Click);
      wbtnEdit.Click += new EventHandler(wbtnEdit_Click);
      wbtnKeep.Click += new EventHandler(wbtnKeep_Click);
      wbtnCancel.Click += new EventHandler(wbtnCancel_Click);
      wbtnRemove.Click += new EventHandler(wbtnRemove_Click);
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="unlock"></param>
    public void UnLockInsertButton(bool unlock) {
      wbtnInsert.Enabled = unlock;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="unlock"></param>
    public void UnLockEditButton(bool unlock) {
      wbtnEdit.Enabled = unlock;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="unlock"></param>
    public void UnLockKeepButton(bool unlock) {
      wbtnKeep.Enabled = unlock;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="unlock"></param>
    public void UnLockCancelButton(bool unlock) {
      wbtnCancel.Enabled = unlock;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="unlock"></param>
    public void UnLockRemoveButton(bool unlock) {
      // A disallowed removal overrides the caller, so UnLockRemoveButton(true) with AllowRemove
      // false still leaves the button disabled.
      if (!AllowRemove) {
        unlock = false;
      }

      wbtnRemove.Enabled = unlock;
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="maintenanceMultipleAction"></param>
    private void OnMaintenanceMultipleActionClick(eMaintenanceMultipleAction maintenanceMultipleAction) {
      // With no subscriber the click is silently dropped.
      if (MaintenanceMultipleActionClick != null) {
        MaintenanceMultipleActionClick(maintenanceMultipleAction);
      }
    }

    #region Control Events

    private void wbtnInsert_Click(object sender, EventArgs e) {
      OnMaintenanceMultipleActionClick(eMaintenanceMultipleAction.Insert);
    }

    private void wbtnEdit_Click(object sender, EventArgs e) {
      OnMaintenanceMultipleActionClick(eMaintenanceMultipleAction.Edit);
    }

    private void wbtnKeep_Click(object sender, EventArgs e) {
      OnMaintenanceMultipleActionClick(eMaintenanceMultipleAction.Keep);
    }

    private void wbtnCancel_Click(object sender, EventArgs e) {
      OnMaintenanceMultipleActionClick(eMaintenanceMultipleAction.Cancel);
    }

    private void wbtnRemove_Click(object sender, EventArgs e) {
      // Second guard for a Remove button that was enabled before AllowRemove was switched off; the
      // hidden button then raises nothing.
      if (AllowRemove) {
        OnMaintenanceMultipleActionClick(eMaintenanceMultipleAction.Remove);
      }
    }

    #endregion Control Events

    /// <summary>
    /// 
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing) {
      // Only the designer container is disposed here; the buttons are child controls, and the base
      // Control disposes those itself.
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// 
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel pnlButtons;
    /// <summary>
    /// The buttons are stacked 31 pixels apart in a 31-pixel-wide panel docked right, in the order
    /// Insert, Edit, Keep, Cancel, Remove from the top.
    /// </summary>
    private WinRecsButton wbtnInsert;
    private WinRecsButton wbtnRemove;
    private WinRecsButton wbtnCancel;
    private WinRecsButton wbtnKeep;
    private WinRecsButton wbtnEdit;
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenanceMaintenanceToolbar));
      pnlButtons = new System.Windows.Forms.Panel();
      wbtnInsert = new WinRecsButton();
      wbtnEdit = new WinRecsButton();
      wbtnKeep = new WinRecsButton();
      wbtnCancel = new WinRecsButton();
      wbtnRemove = new WinRecsButton();
      pnlButtons.SuspendLayout();
      SuspendLayout();
      // 
      // pnlButtons
      // 
      pnlButtons.Controls.Add(wbtnRemove);
      pnlButtons.Controls.Add(wbtnCancel);
      pnlButtons.Controls.Add(wbtnKeep);
      pnlButtons.Controls.Add(wbtnEdit);
      pnlButtons.Controls.Add(wbtnInsert);
      pnlButtons.Dock = DockStyle.Right;
      pnlButtons.Location = new System.Drawing.Point(1, 0);
      pnlButtons.Name = "pnlButtons";
      pnlButtons.Size = new System.Drawing.Size(31, 241);
      pnlButtons.TabIndex = 16;
      // 
      // wbtnInsert
      // 
      wbtnInsert.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
      wbtnInsert.Image = (System.Drawing.Image)resources.GetObject("wbtnInsert.Image");
      wbtnInsert.Location = new System.Drawing.Point(3, 3);
      wbtnInsert.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
      wbtnInsert.Name = "wbtnInsert";
      wbtnInsert.Size = new System.Drawing.Size(25, 25);
      wbtnInsert.TabIndex = 43;
      // 
      // wbtnEdit
      // 
      wbtnEdit.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
      wbtnEdit.Image = (System.Drawing.Image)resources.GetObject("wbtnEdit.Image");
      wbtnEdit.Location = new System.Drawing.Point(3, 34);
      wbtnEdit.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
      wbtnEdit.Name = "wbtnEdit";
      wbtnEdit.Size = new System.Drawing.Size(25, 25);
      wbtnEdit.TabIndex = 44;
      // 
      // wbtnKeep
      // 
      wbtnKeep.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
      wbtnKeep.Image = (System.Drawing.Image)resources.GetObject("wbtnKeep.Image");
      wbtnKeep.Location = new System.Drawing.Point(3, 65);
      wbtnKeep.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
      wbtnKeep.Name = "wbtnKeep";
      wbtnKeep.Size = new System.Drawing.Size(25, 25);
      wbtnKeep.TabIndex = 45;
      // 
      // wbtnCancel
      // 
      wbtnCancel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
      wbtnCancel.Image = (System.Drawing.Image)resources.GetObject("wbtnCancel.Image");
      wbtnCancel.Location = new System.Drawing.Point(3, 96);
      wbtnCancel.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
      wbtnCancel.Name = "wbtnCancel";
      wbtnCancel.Size = new System.Drawing.Size(25, 25);
      wbtnCancel.TabIndex = 46;
      // 
      // wbtnRemove
      // 
      wbtnRemove.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
      wbtnRemove.Image = (System.Drawing.Image)resources.GetObject("wbtnRemove.Image");
      wbtnRemove.Location = new System.Drawing.Point(3, 127);
      wbtnRemove.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
      wbtnRemove.Name = "wbtnRemove";
      wbtnRemove.Size = new System.Drawing.Size(25, 25);
      wbtnRemove.TabIndex = 47;
      // 
      // MaintenanceMaintenanceToolbar
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(pnlButtons);
      Name = "MaintenanceMaintenanceToolbar";
      Size = new System.Drawing.Size(32, 241);
      pnlButtons.ResumeLayout(false);
      ResumeLayout(false);
    }
    #endregion
  }
}
