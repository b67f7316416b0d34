/*
 * A button-style input that holds a selected field: assigning Field stores its key and shows its
 * user header, and assigning null resets the control to a prompt string. Any change of the button
 * text raises MaintenanceInputValueChanged with the field key, and a click raises
 * MaintenanceInputClick only after EnableControl has enabled it. Build must run before Field is
 * set to null or Clear is called, since the prompt text is read from the core control detail.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LORLANIX.WinRecs.EditEngineControls
{
  public class MaintenanceInputField : UserControl, IMaintenanceInputControl
  {
    #region Component Designer generated code

    private System.ComponentModel.IContainer components;
    private Xceed.Editors.WinButton inputValue;
    private FindFieldList findFieldList1;
    #endregion

    public event MaintenanceInputFocusEvent MaintenanceInputFocus;
    public event MaintenanceInputValueChangedEvent MaintenanceInputValueChanged;
    public event MaintenanceInputClickEvent MaintenanceInputClick;

    #region Constructors + Destructor

    public MaintenanceInputField()
    {
      InitializeComponent();

      // Sets the inherited control text, not the button's; the button keeps its designer caption
      // until a field is set or Clear runs.
      Text = "";
      SystemValue = "";
      DisplayValue = "";
      TagText = "";
      inputValue.GotFocus += new EventHandler(inputValue_GotFocus);
      inputValue.TextChanged += new EventHandler(inputValue_ValueChanged);
      inputValue.Click += new EventHandler(inputValue_Click);
    }
    #endregion

    #region Properties

    private ICoreControlDetail CoreControlDetail { set; get; }

    private string SystemValue { get; set; }
    private string DisplayValue { get; set; }
    /// <summary>
    /// Starts false, so clicks are ignored until EnableControl(true) is called.
    /// </summary>
    private bool ControlEnabled { get; set; }

    /// <summary>
    /// The getter is private; callers assign a field to select it or null to clear it.
    /// </summary>
    public IField Field
    {
      private get
      {
        return field;
      }
      set
      {
        field = value;
        if (field != null)
        {
          SetFieldSelect();
        }
        else
        {
          SetFieldDeselect();
        }
      }
    }

    private IField field;
    #endregion

    #region Programme

    /// <summary>
    /// The key is stored before the button text changes, so the change event raised by the text
    /// update reports the new key.
    /// </summary>
    private void SetFieldSelect()
    {
      SystemValue = Field.FieldDetail.FieldKey;
      DisplayValue = Field.FieldDetail.UserHeader;
      inputValue.Text = Field.FieldDetail.UserHeader;
    }

    private void SetFieldDeselect()
    {
      Clear();
    }

    private void SetInputMask()
		{
      MaintenanceInputProperty.InputMask = "";
      MaintenanceInputProperty.DisplayMask = "";
    }

		/// <summary>
		/// Stores the flag that gates click events and greys the button when disabled; the button's
		/// own Enabled state is left unchanged.
		/// </summary>
		public void EnableControl(bool enabled)
		{
      ControlEnabled = enabled;
			if (enabled)
			{
        inputValue.BackColor = SystemColors.Window;
      }
      else
      {
        inputValue.BackColor = SystemColors.ControlLight;
			}
		}
		#endregion

		#region Public Properties

		public cMaintenanceInputProperty MaintenanceInputProperty { get; private set; }

    public string InputText
    {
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
    public string TagText { get; set; }

    public override Color BackColor
    {
      set
      {
        inputValue.BackColor = value;
      }
      get
      {
        return inputValue.BackColor;
      }
    }
    #endregion

    #region IMaintenanceInputControl Methods

    /// <summary>
    /// Clears the key before replacing the text, so the resulting change event reports an empty
    /// key.
    /// </summary>
    public void Clear()
    {
      field = null;
      SystemValue = "";
      DisplayValue = "";
      inputValue.Text = CoreControlDetail.StringResource[eStringResourceButtons.SelectSearchField];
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
        // Passes InputText, the selected field key.
        MaintenanceInputValueChanged(InputText);
      }
    }

    /// <summary>
    /// Clicks are dropped while disabled or when nothing subscribes.
    /// </summary>
    private void OnMaintenanceInputClick()
    {
      if ((ControlEnabled == true) && (MaintenanceInputClick != null))
      {
        MaintenanceInputClick();
      }
    }

    private void inputValue_GotFocus(object sender, EventArgs e)
    {
      OnMaintenanceInputFocus();
    }

    /// <summary>
    /// Forwards each button text change, including those made by SetFieldSelect and Clear.
    /// </summary>
    private void inputValue_ValueChanged(object sender, EventArgs e)
    {
      OnMaintenanceInputValueChanged();
    }

    private void inputValue_Click(object sender, EventArgs e)
    {
      OnMaintenanceInputClick();
    }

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

    private void InitializeComponent()
    {
            this.inputValue = new Xceed.Editors.WinButton();
            this.findFieldList1 = new LORLANIX.WinRecs.FindFieldList();
            this.SuspendLayout();
            // 
            // inputValue
            // 
            this.inputValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.inputValue.BackgroundImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.inputValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.inputValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.inputValue.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.inputValue.Location = new System.Drawing.Point(0, 0);
            this.inputValue.Margins = new Xceed.Editors.Margins(5, 5, 0, 0);
            this.inputValue.Name = "inputValue";
            this.inputValue.Size = new System.Drawing.Size(269, 46);
            this.inputValue.TabIndex = 15;
            this.inputValue.TabStop = false;
            this.inputValue.Text = "Select Field";
            this.inputValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.inputValue.UIStyle = Xceed.UI.UIStyle.System;
            // 
            // findFieldList1
            // 
            this.findFieldList1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.findFieldList1.Location = new System.Drawing.Point(0, 34);
            this.findFieldList1.Name = "findFieldList1";
            this.findFieldList1.Size = new System.Drawing.Size(269, 234);
            this.findFieldList1.TabIndex = 16;
            // 
            // MaintenanceInputField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.findFieldList1);
            this.Controls.Add(this.inputValue);
            this.Name = "MaintenanceInputField";
            this.Size = new System.Drawing.Size(269, 46);
            this.ResumeLayout(false);

    }
  }
}
