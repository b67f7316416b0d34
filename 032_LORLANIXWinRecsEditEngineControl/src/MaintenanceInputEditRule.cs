/*
 * A single-line lookup editor that stores a record key while showing that record's display text,
 * resolving keys through an edit-rule search for the module named by the input property's
 * LookUpTableName. Typed text is resolved through a search dialog on Enter or on losing focus, F2
 * or a double-click opens that dialog unfiltered, and Escape reloads the stored key. Every path
 * ends in SearchLookUpSystem, which clears the values, fetches the record and raises
 * MaintenanceInputValueChanged with the key. The Found and SearchMode flags keep focus changes
 * from searching text already resolved or while a dialog is open. Lookups read the input property
 * set by Build.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace LORLANIX.WinRecs.EditEngineControls
{
  public class MaintenanceInputEditRule : UserControl, IMaintenanceInputControl
  {
    private System.ComponentModel.IContainer components;
    private Xceed.Editors.WinTextBox inputValue;

    #region Constructors + Destructor

    /// <summary>
    /// Setting Text here runs SearchLookUpSystem before Build, so it returns early on the null
    /// input property and only clears the fields.
    /// </summary>
    public MaintenanceInputEditRule()
    {
      InitializeComponent();

      Text = "";
      Found = false;
      SearchMode = false;
      RecordID = 0;
      inputValue.TextBoxArea.GotFocus += new EventHandler(inputValue_GotFocus);
      inputValue.TextBoxArea.TextChanged += new EventHandler(inputValue_ValueChanged);
      inputValue.TextBoxArea.DoubleClick += new EventHandler(inputValue_DoubleClick);
      inputValue.TextBoxArea.LostFocus += new EventHandler(inputValue_LostFocus);
    }
    #endregion

    #region Properties

    private ICoreControlDetail CoreControlDetail { set; get; }

    /// <summary>
    /// Made false by any text edit; edited text that has not been resolved is searched when focus
    /// leaves.
    /// </summary>
    private bool Found { get; set; }
    /// <summary>
    /// True while a fetch or dialog is running, so the LostFocus raised when a dialog takes focus
    /// does not start a second search.
    /// </summary>
    private bool SearchMode { get; set; }

    private string SystemValue { get; set; }
    private Int64 RecordID { get; set; }
    private string ConditionMultipleIndex { get; set; }

    #endregion

    #region Lookup Search

    private void SetInputMask()
		{
      MaintenanceInputProperty.InputMask  = "";
      MaintenanceInputProperty.DisplayMask = "";
    }

    /// <summary>
    /// Resets every value and the box colour first, so an empty, zero or unresolved key leaves the
    /// control blank, and raises the change event on each path. Example: "42" with a valid module
    /// fills the key from column 0, the tag from column 1, the display from column 2 and the
    /// multiple index from column 6 of the first row.
    /// </summary>
    private void SearchLookUpSystem(string value, string multipleIndex)
    {
      SystemValue = "";
      DisplayText = "";
      TagText = "";
      inputValue.TextBoxArea.Text = "";
      if (inputValue.Enabled)
      {
        inputValue.TextBoxArea.BackColor = SystemColors.Window;
      }
      else
      {
        inputValue.TextBoxArea.BackColor = SystemColors.ControlLight;
      }

      // A value that parses to 0, such as "0", is treated as no selection.
      if (MaintenanceInputProperty == null || value.Length == 0 || cCommonMethods.ParseLong(value) == 0)
      {
        OnMaintenanceInputValueChanged();
        return;
      }

      eModuleID moduleID = cCommonMethods.ParseEnum(MaintenanceInputProperty.LookUpTableName, eModuleID.None);
      if (moduleID == eModuleID.None)
      {
        OnMaintenanceInputValueChanged();
        return;
      }

      SearchMode = true;

      using (DataSet dataSet = cFetchEditRuleSearchResult.Execute(moduleID, 0, eLookUpSearchClause.Record, value, multipleIndex))
      {
        if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
        {
          SystemValue = dataSet.Tables[0].Rows[0][0].ToString();
          TagText = dataSet.Tables[0].Rows[0][1].ToString();
          DisplayText = dataSet.Tables[0].Rows[0][2].ToString();
          ConditionMultipleIndex = dataSet.Tables[0].Rows[0][6].ToString();
        }
      }

      // Found is set after this assignment because the text change clears it; an empty result also
      // counts as found, so focus loss does not reopen the dialog.
      inputValue.TextBoxArea.Text = DisplayText;

      Found = true;
      SearchMode = false;

      OnMaintenanceInputValueChanged();
    }

    /// <summary>
    /// Opens the edit-rule dialog for the module and applies its choice; an empty non-F2 value or
    /// an unknown module clears the control instead.
    /// </summary>
    private void SearchLookUpDisplay(bool searchF2, string value, string multipleIndex)
    {
      eModuleID moduleID = cCommonMethods.ParseEnum(MaintenanceInputProperty.LookUpTableName, eModuleID.None);
      if (((searchF2 == false) && (value.Length == 0)) || (moduleID == eModuleID.None))
      {
        SearchLookUpSystem("", value);
        return;
      }

      SearchMode = true;

      IQueryResult editRuleDisplayForm = cShowMaintenanceEditRule.Execute(CoreControlDetail, moduleID, RecordID, value, multipleIndex);

      // A null dialog result keeps the current values and tints the box LightSalmon.
      if (editRuleDisplayForm == null)
      {
        inputValue.TextBoxArea.BackColor = Color.LightSalmon;
      }
      else if ((editRuleDisplayForm.SelectValue.Length > 0) && (cCommonMethods.ParseLong(editRuleDisplayForm.SelectValue) != 0))
      {
        SearchLookUpSystem(editRuleDisplayForm.SelectValue, editRuleDisplayForm.LinkMultipleIndex);
      }
      else
      {
        // No usable selection: reloads the stored key, restoring its display text over whatever
        // was typed.
        SearchLookUpSystem(SystemValue, ConditionMultipleIndex);
      }

      SearchMode = false;
    }
		#endregion

		#region Public Properties

		public cMaintenanceInputProperty MaintenanceInputProperty { get; private set; }

    /// <summary>
    /// The getter returns the stored key, not the visible text; the setter resolves the given key
    /// with the current multiple index and then selects the box.
    /// </summary>
    public override string Text
    {
      set
      {
        SearchLookUpSystem(value, ConditionMultipleIndex);
        inputValue.Select();
      }
      get
      {
        return SystemValue;
      }
    }
    public string DisplayText { get; private set; }

    public string TagText { get; set; }

    public override Color BackColor
    {
      set
      {
        inputValue.BackColor = value;
        inputValue.TextBoxArea.BackColor = value;
      }
      get
      {
        return inputValue.TextBoxArea.BackColor;
      }
    }
    #endregion

    #region IMaintenanceInputControl Methods

    /// <summary>
    /// Blanks the fields without a lookup or change event; Found is set last, after the TextChanged
    /// handler has cleared it, so the empty box does not search on focus loss.
    /// </summary>
    public void Clear()
    {
      SystemValue = "0";
      DisplayText = "";
      TagText = "";
      ConditionMultipleIndex = "";
      inputValue.TextBoxArea.Text = "";
      Found = true;
    }

    public void Build(ICoreControlDetail coreControlDetail, cMaintenanceInputProperty maintenanceInputProperty)
    {
      CoreControlDetail = coreControlDetail;
      MaintenanceInputProperty = maintenanceInputProperty;
      SetInputMask();
    }

    public void SelectAll()
    {
      inputValue.Select();
    }

    public bool SpaceKey()
    {
      return false;
    }

    #endregion

    #region Events : Handlers and Trappers

    public event MaintenanceInputFocusEvent MaintenanceInputFocus;
    public event MaintenanceInputValueChangedEvent MaintenanceInputValueChanged;

    private void OnMaintenanceInputFocus()
    {
      if (MaintenanceInputFocus != null)
      {
        MaintenanceInputFocus(null);
      }
    }

    private void OnMaintenanceInputValueChanged()
    {
      if (MaintenanceInputValueChanged != null)
      {
        MaintenanceInputValueChanged(Text);
      }
    }

    protected override bool ProcessKeyPreview(ref Message m)
    {
      // Character messages are swallowed while dropCharMessages is set; any other message resets
      // the flag, so only the characters following a suppressed key are dropped.
      if ((m.Msg == 0x102) || (m.Msg == 0x106) || (m.Msg == 0x286)) { if (dropCharMessages) return true; } else { dropCharMessages = false; }
      if (((m.Msg == 0x102) || (m.Msg == 0x106) || (m.Msg == 0x286)) == false)
      {
        KeyEventArgs e = new KeyEventArgs((Keys)m.WParam.ToInt32() | ModifierKeys);

        // Only key-down messages reach TrappedKeyDown; a handled key returns true and skips base
        // processing.
        if ((m.Msg == 0x100) || (m.Msg == 0x104))
        {
          TrappedKeyDown(e);
        }

        if (e.SuppressKeyPress)
        {
          RemovePendingMessages(0x102, 0x102);
          RemovePendingMessages(0x106, 0x106);
          RemovePendingMessages(0x286, 0x286);
        }

        if (e.Handled)
        {
          return e.Handled;
        }
      }

      return base.ProcessKeyPreview(ref m);
    }

    private bool dropCharMessages;

    /// <summary>
    /// Raises the flag read by ProcessKeyPreview unless the control is already disposed.
    /// </summary>
    private void RemovePendingMessages(int msgMin, int msgMax) 
    {
      if (!this.IsDisposed) 
      {
        dropCharMessages = true; // WinForms: the character messages of this key are dropped in ProcessKeyPreview (no user32 PeekMessage under Mono)
      }
    }

    /// <summary>
    /// Escape, F2 and Return are consumed with their characters suppressed; F3, Up, Down and all
    /// other keys pass through unhandled.
    /// </summary>
    private void TrappedKeyDown(KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        SearchLookUpSystem(SystemValue, ConditionMultipleIndex);
        e.Handled = true;
        e.SuppressKeyPress = true;
        return;
      }

      if (e.KeyCode == Keys.F2)
      {
        // F2 opens the dialog unfiltered and keeps the current multiple index, whereas a
        // double-click passes an empty one.
        SearchLookUpDisplay(true, "", ConditionMultipleIndex);
        e.Handled = true;
        e.SuppressKeyPress = true;
        return;
      }

      if ((e.KeyCode == Keys.F3) || (e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
      {
        return;
      }

      if (e.KeyCode == Keys.Return)
      {
        // Return resolves the typed text through the dialog; empty text clears the control.
        SearchLookUpDisplay(false, inputValue.TextBoxArea.Text, ConditionMultipleIndex);
        e.Handled = true;
        e.SuppressKeyPress = true;
        return;
      }
    }

    private void inputValue_GotFocus(object sender, EventArgs e)
    {
      OnMaintenanceInputFocus();
    }

    private void inputValue_ValueChanged(object sender, EventArgs e)
    {
      Found = false;
    }

		private void inputValue_DoubleClick(object sender, EventArgs e)
    {
      SearchLookUpDisplay(true, "", "");
    }

    /// <summary>
    /// Runs only for unresolved edits outside a search, so leaving after Escape, Clear or a
    /// finished lookup does nothing.
    /// </summary>
    private void inputValue_LostFocus(object sender, EventArgs e)
    {
      if ((Found == false) && (SearchMode == false))
      {
        SearchLookUpDisplay(false, inputValue.TextBoxArea.Text, ConditionMultipleIndex);
      }
    }
    
    /// <summary>
    /// Disposes the designer components only on an explicit Dispose, not from a finalizer.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.inputValue = new Xceed.Editors.WinTextBox();
      ((System.ComponentModel.ISupportInitialize)(this.inputValue)).BeginInit();
      this.SuspendLayout();
      // 
      // inputValue
      // 
      this.inputValue.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Flat;
      this.inputValue.Dock = System.Windows.Forms.DockStyle.Fill;
      this.inputValue.DropDownButton = null;
      this.inputValue.Location = new System.Drawing.Point(0, 0);
      this.inputValue.Name = "inputValue";
      this.inputValue.Size = new System.Drawing.Size(269, 46);
      this.inputValue.TabIndex = 9;
      this.inputValue.TextBoxArea.Name = "";
      this.inputValue.TextBoxArea.SelectOnFocus = true;
      this.inputValue.TextBoxArea.TabIndex = 0;
      this.inputValue.UIStyle = Xceed.UI.UIStyle.WindowsXP;
      // 
      // MaintenanceInputLookUp
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.inputValue);
      this.Name = "MaintenanceInputLookUp";
      this.Size = new System.Drawing.Size(269, 46);
      ((System.ComponentModel.ISupportInitialize)(this.inputValue)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
