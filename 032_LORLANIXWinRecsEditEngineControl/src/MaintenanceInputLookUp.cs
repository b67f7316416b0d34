/*
 * A single-line lookup editor that stores a record key and shows the matching display column, also
 * keeping an optional description column. SearchLookUpSystem resolves keys through the chart
 * search or the general look-up search, chosen by the input property's data type, and raises
 * MaintenanceInputValueChanged with the key each time. Typed text is resolved through a look-up
 * dialog on Enter or focus loss, F2 and double-click open it unfiltered, and Escape reloads the
 * stored key. Found and SearchMode keep focus changes from searching text already resolved or
 * while a dialog is open. Lookups read the input property set by Build.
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
  public class MaintenanceInputLookUp : UserControl, IMaintenanceInputControl
  {
    private System.ComponentModel.IContainer components;
    private Xceed.Editors.WinTextBox inputValue;

    #region Constructors + Destructor

    /// <summary>
    /// Setting Text before Build finds no input property, so the call only clears the fields.
    /// </summary>
    public MaintenanceInputLookUp()
    {
      InitializeComponent();

      Text = "";
      Found = false;
      SearchMode = false;
      inputValue.TextBoxArea.GotFocus += new EventHandler(inputValue_GotFocus);
      inputValue.TextBoxArea.TextChanged += new EventHandler(inputValue_ValueChanged);
      inputValue.TextBoxArea.DoubleClick += new EventHandler(inputValue_DoubleClick);
      inputValue.TextBoxArea.LostFocus += new EventHandler(inputValue_LostFocus);
    }
    #endregion

    #region Properties

    private ICoreControlDetail CoreControlDetail { set; get; }

    /// <summary>
    /// Made false by any text edit; an unresolved edit is searched when focus leaves the box.
    /// </summary>
    private bool Found { get; set; }
    /// <summary>
    /// Set during a fetch or dialog so the LostFocus raised when the dialog takes focus does not
    /// start another search.
    /// </summary>
    private bool SearchMode { get; set; }

    private string SystemValue { get; set; }
    private string DisplayValue { get; set; }
    private string DescriptionValue { get; set; }
    #endregion

    #region Lookup Search

    private void SetInputMask()
		{
      MaintenanceInputProperty.InputMask  = "";
      MaintenanceInputProperty.DisplayMask = "";
    }

    /// <summary>
    /// Resets all values and the colour first, so a failed or empty lookup leaves the control
    /// blank, and raises the change event on each path. Example: with LookUpColumnSelectKey "ID"
    /// and LookUpColumnDisplay "Name", key "15" takes the key and display text from those columns
    /// of the first returned row.
    /// </summary>
    private void SearchLookUpSystem(string value)
    {
      SystemValue = "";
      DisplayValue = "";
      DescriptionValue = "";
      inputValue.TextBoxArea.Text = "";
      if (inputValue.Enabled)
      {
        inputValue.TextBoxArea.BackColor = SystemColors.Window;
      }
      else
      {
        inputValue.TextBoxArea.BackColor = SystemColors.ControlLight;
      }

      // Empty text, a null property or a value parsing to 0 counts as no selection.
      if (MaintenanceInputProperty == null || value.Length == 0 || cCommonMethods.ParseLong(value) == 0)
      {
        OnMaintenanceInputValueChanged();
        return;
      }

      SearchMode = true;

      // A chart look-up finds its chart as the chart search does (cMaintenanceInputQuerySearch).
      using (DataSet dataSet = MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.LookChart ? cFetchLookUpChartSearchResult.Execute(CoreControlDetail, eLookUpSearchClause.Record, MaintenanceInputProperty, value) : cFetchLookUpSearchResult.Execute(eLookUpSearchClause.Record, MaintenanceInputProperty, "", value))
      {
        if (dataSet != null && dataSet.Tables[0].Rows.Count > 0)
        {
          SystemValue = dataSet.Tables[0].Rows[0][MaintenanceInputProperty.LookUpColumnSelectKey].ToString();
          DisplayValue = dataSet.Tables[0].Rows[0][MaintenanceInputProperty.LookUpColumnDisplay].ToString();
          // The description column is optional; when the result lacks it DescriptionValue stays
          // empty.
          if (dataSet.Tables[0].Columns.Contains(MaintenanceInputProperty.LookUpColumnDescription))
            DescriptionValue = dataSet.Tables[0].Rows[0][MaintenanceInputProperty.LookUpColumnDescription].ToString();
        }
      }

      // Found is set after this assignment because the text change clears it; an empty result
      // still counts as found, so focus loss does not reopen the dialog.
      inputValue.TextBoxArea.Text = DisplayValue;

      Found = true;
      SearchMode = false;

      OnMaintenanceInputValueChanged();
    }

    /// <summary>
    /// Only an empty non-F2 value skips the dialog, clearing the control instead.
    /// </summary>
    private void SearchLookUpDisplay(bool searchF2, string value)
    {
      if ((searchF2 == false) && (value.Length == 0))
      {
        SearchLookUpSystem("");
        return;
      }

      SearchMode = true;

      string returnValue = cShowMaintenanceLookUp.Execute(CoreControlDetail, MaintenanceInputProperty, value);

      // A dialog result of "-1" keeps the current values and tints the box LightSalmon; a nonzero
      // key is loaded, and anything else reloads the stored key to restore its display text.
      if (returnValue == "-1")
      {
        inputValue.TextBoxArea.BackColor = Color.LightSalmon;
      }
      else if (returnValue.Length > 0 && cCommonMethods.ParseLong(returnValue) != 0)
      {
        SearchLookUpSystem(returnValue);
      }
      else
      {
        SearchLookUpSystem(SystemValue);
      }

      SearchMode = false;
    }
		#endregion

		#region Public Properties

		public cMaintenanceInputProperty MaintenanceInputProperty { get; private set; }

    /// <summary>
    /// The getter returns the stored key, not the shown text; the setter resolves the given key and
    /// then selects the box.
    /// </summary>
    public override string Text
    {
      set
      {
        SearchLookUpSystem(value);
        inputValue.Select();
      }
      get
      {
        return SystemValue;
      }
    }
    public string DisplayText
    {
      get
      {
        return DisplayValue;
      }
    }
    /// <summary>
    /// The description column of the record found (the property's LookUpColumnDescription).
    /// </summary>
    public string DescriptionText
    {
      get
      {
        return DescriptionValue;
      }
    }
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
      DisplayValue = "";
      DescriptionValue = "";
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
      // While dropCharMessages is set the character messages are swallowed; any non-character
      // message resets it, so only the characters of a suppressed key are lost.
      if ((m.Msg == 0x102) || (m.Msg == 0x106) || (m.Msg == 0x286)) { if (dropCharMessages) return true; } else { dropCharMessages = false; }
      if (((m.Msg == 0x102) || (m.Msg == 0x106) || (m.Msg == 0x286)) == false)
      {
        KeyEventArgs e = new KeyEventArgs((Keys)m.WParam.ToInt32() | ModifierKeys);

        // Only key-down messages go to TrappedKeyDown; a handled key returns true and bypasses
        // base processing.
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
        // Escape discards typed text by reloading the stored key and its display text.
        SearchLookUpSystem(SystemValue);
        e.Handled = true;
        e.SuppressKeyPress = true;
        return;
      }

      if (e.KeyCode == Keys.F2)
      {
        SearchLookUpDisplay(true, "");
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
        SearchLookUpDisplay(false, inputValue.TextBoxArea.Text);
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
      SearchLookUpDisplay(true, "");
    }

    /// <summary>
    /// Searches only an unresolved edit made outside a running search.
    /// </summary>
    private void inputValue_LostFocus(object sender, EventArgs e)
    {
      if ((Found == false) && (SearchMode == false))
      {
        SearchLookUpDisplay(false, inputValue.TextBoxArea.Text);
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
