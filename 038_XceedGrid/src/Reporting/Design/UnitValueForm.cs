using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Security;
using Microsoft.Win32;

namespace Xceed.Grid.Reporting.Design
{
  /// <summary>
  /// Defines a Windows form for accepting a length value.
  /// </summary>
  internal class UnitValueForm : System.Windows.Forms.Form
  {
    #region Const and static fields

    /// <summary>
    /// Index of the unit last chosen in this process; minus one means none yet. Used when the
    /// registry gives no preference.
    /// </summary>
    private static int s_lastUnit = -1;
    private static readonly string RegistryAddress = @"Software\Xceed Software\Xceed Grid for WinForms\4.3";

    #endregion Const and static fields

    #region Private fields

    private int m_currentValue;

    #endregion Private fields

    private System.Windows.Forms.Label lblValue;
    private System.Windows.Forms.TextBox txtValue;
    private System.Windows.Forms.Label lblUnit;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.ComboBox cboUnits;
    private System.ComponentModel.Container components = null;

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="UnitValueForm"/> class.
    /// </summary>
    /// <param name="oldValue">The initial value of the value the form is requesting.</param>
    public UnitValueForm( object oldValue )
    {
      // Checked before any control is created, so a non-int value fails without building the form.
      if( ! ( oldValue is int ) )
      {
        throw new Xceed.Grid.GridInternalException( "oldValue must be an integer." );
      }

      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Initialize the combo box.
      this.cboUnits.Items.Add( "Centimeters" );
      // The order of these items fixes the SelectedIndex values used by Value and
      // ConvertFromHundredthsOfAnInch: 0 cm, 1 mm, 2 in, 3 sixteenths, 4 hundredths.
      this.cboUnits.Items.Add( "Millimeters" );
      this.cboUnits.Items.Add( "Inches" );
      this.cboUnits.Items.Add( "Sixteenths of an inch" );
      this.cboUnits.Items.Add( "Hundredths of an inch" );

      // Initialize current unit based on the user's preferences.
      bool preferedUnitFound = false;
      try
      {
        // CreateSubKey opens the key, creating it if it is absent, so a first run reads null
        // rather than failing.
        using( Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey( RegistryAddress ) )
        {
          object value = key.GetValue( "PreferredUnit" );

          if( value != null )
          {
            // Setting SelectedIndex raises SelectedIndexChanged, which also writes the preference
            // back and sets s_lastUnit.
            cboUnits.SelectedIndex = ( int )value;
            preferedUnitFound = true;
          }
        }
      }
      catch( SecurityException )
      {
        //Don't do anything, permissions aren't there to read the unit.
      }
      catch( UnauthorizedAccessException )
      {
        //Don't do anything, permissions aren't there to read the unit.
      }

      // If the registry has no value set for the unit use the current region settings or the last unit set by the user.
      if( preferedUnitFound == false )
      {
        if( UnitValueForm.s_lastUnit > -1 )
        {
          this.cboUnits.SelectedIndex = UnitValueForm.s_lastUnit;
        }
        else
        {
          // With no saved choice, metric regions start in centimeters and others in inches.
          if( System.Globalization.RegionInfo.CurrentRegion.IsMetric )
            this.cboUnits.SelectedIndex = 0; // Centimeters
          else
            this.cboUnits.SelectedIndex = 2; // Inches
        }
      }

      // Set after the unit is chosen; the earlier SelectedIndexChanged calls converted the
      // still-zero m_currentValue, and this line overwrites the text.
      m_currentValue = ( int )oldValue;
      this.txtValue.Text = ConvertFromHundredthsOfAnInch( m_currentValue ).ToString();
    }

    ///<summary>
    ///Clean up any resources being used.
    ///</summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( components != null )
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #endregion Constructors

    #region Public properties

    /// <summary>
    /// Gets the value the user has entered after the form has closed.
    /// </summary>
    /// <value>
    /// The value the user has entered after the form has closed.
    /// </value>
    /// <remarks>
    /// The value is in hundredth of an inch. If the form is not closed the return value is undefined.
    /// </remarks>
    public int Value
    {
      get
      {
        // Minus one passes through in every unit, as in ConvertFromHundredthsOfAnInch. A
        // non-numeric text throws FormatException here.
        double dblValue = Convert.ToDouble( this.txtValue.Text );

        if( dblValue == -1.0 )
        {
          return -1;
        }

        // Indexes follow the order the combo box items were added.
        switch( this.cboUnits.SelectedIndex )
        {
          case 0:
            return UnitConverter.ToHundredthsOfAnInch( dblValue, Unit.Centimeters );

          case 1:
            return UnitConverter.ToHundredthsOfAnInch( dblValue, Unit.Millimeters );

          case 2:
            return UnitConverter.ToHundredthsOfAnInch( dblValue, Unit.Inches );

          case 3:
            return UnitConverter.ToHundredthsOfAnInch( dblValue, Unit.SixteenthsOfAnInch );

          case 4:
            return UnitConverter.ToHundredthsOfAnInch( dblValue, Unit.HundredthsOfAnInch );
        }

        throw new Xceed.Grid.GridInternalException( "Unexpected unit conversion was selected." );
      }
    }

    #endregion Public properties

    #region Private methods

    /// <summary>
    /// Converts the specified value in hundredth of an inch to the currently selected unit.
    /// </summary>
    /// <param name="rawValue">The value to convert.</param>
    /// <returns>The value, in the currently selected unit of measurement.</returns>
    private double ConvertFromHundredthsOfAnInch( int rawValue )
    {
      double returnValue;

      if( rawValue == -1 )
      {
        returnValue = -1.0;
      }
      else
      {
        switch( this.cboUnits.SelectedIndex )
        {
          case 0:
            // Rounded to two decimals for display; 254 hundredths show as 6.45 cm.
            returnValue = System.Math.Round( UnitConverter.FromHundredthsOfAnInch( rawValue, Unit.Centimeters ), 2 );
            break;

          case 1:
            returnValue = System.Math.Round( UnitConverter.FromHundredthsOfAnInch( rawValue, Unit.Millimeters ), 2 );
            break;

          case 2:
            returnValue = System.Math.Round( UnitConverter.FromHundredthsOfAnInch( rawValue, Unit.Inches ), 2 );
            break;

          case 3:
            returnValue = System.Math.Round( UnitConverter.FromHundredthsOfAnInch( rawValue, Unit.SixteenthsOfAnInch ), 2 );
            break;

          case 4:
            returnValue = System.Math.Round( UnitConverter.FromHundredthsOfAnInch( rawValue, Unit.HundredthsOfAnInch ), 2 );
            break;

          default:
            throw new Xceed.Grid.GridInternalException( "Unexpected unit conversion was selected." );
        }
      }

      return returnValue;
    }

    #endregion Private methods

    #region Event handling

    private void cboUnits_SelectedIndexChanged( object sender, System.EventArgs e )
    {
      try
      {
        // Converts the stored hundredths, not the text, so switching units back and forth adds no
        // rounding drift.
        this.txtValue.Text = ConvertFromHundredthsOfAnInch( m_currentValue ).ToString();
      }
      catch( FormatException )
      {
        // In case the value is too large or too small for the conversion,
        // simply leave it like that.
      }
      catch( OverflowException )
      {
        // In case the value is too large or too small for the conversion,
        // simply leave it like that.
      }

      // Kept for later dialogs in this process even when the registry write below fails.
      UnitValueForm.s_lastUnit = cboUnits.SelectedIndex;

      try
      {
        // Saving user preferences to registry.
        Microsoft.Win32.Registry.CurrentUser.CreateSubKey( RegistryAddress )
        .SetValue( "PreferredUnit", cboUnits.SelectedIndex );
      }
      catch( SecurityException )
      {
        //Don't do anything, permissions aren't there to save the unit.
      }
      catch( UnauthorizedAccessException )
      {
        //Don't do anything, permissions aren't there to save the unit.
      }
    }

    private void txtValue_Validated( object sender, System.EventArgs e )
    {
      try
      {
        // Parses first so bad text jumps to the catch before Value, which would throw
        // FormatException too.
        Convert.ToDouble( this.txtValue.Text );
        m_currentValue = this.Value;
      }
      catch( FormatException )
      {
        // In case the value is too large or too small for the conversion,
        // back up to the original value.
        this.txtValue.Text = ConvertFromHundredthsOfAnInch( m_currentValue ).ToString();
      }
      catch( OverflowException )
      {
        // In case the value is too large or too small for the conversion,
        // back up to the original value.
        this.txtValue.Text = ConvertFromHundredthsOfAnInch( m_currentValue ).ToString();
      }
    }

    #endregion Event handling

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblValue = new System.Windows.Forms.Label();
      this.txtValue = new System.Windows.Forms.TextBox();
      this.lblUnit = new System.Windows.Forms.Label();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.cboUnits = new System.Windows.Forms.ComboBox();
      this.SuspendLayout();

      this.lblValue.Location = new System.Drawing.Point( 8, 43 );
      this.lblValue.Name = "lblValue";
      this.lblValue.TabIndex = 2;
      this.lblValue.Text = "&Length:";

      this.txtValue.Location = new System.Drawing.Point( 120, 40 );
      this.txtValue.Name = "txtValue";
      this.txtValue.Size = new System.Drawing.Size( 72, 20 );
      this.txtValue.TabIndex = 3;
      this.txtValue.Text = "";
      this.txtValue.Validated += new System.EventHandler( this.txtValue_Validated );

      this.lblUnit.Location = new System.Drawing.Point( 8, 11 );
      this.lblUnit.Name = "lblUnit";
      this.lblUnit.TabIndex = 0;
      this.lblUnit.Text = "&Unit:";

      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point( 128, 80 );
      this.btnOK.Name = "btnOK";
      this.btnOK.TabIndex = 4;
      this.btnOK.Text = "OK";

      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point( 208, 80 );
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.TabIndex = 5;
      this.btnCancel.Text = "Cancel";

      this.cboUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboUnits.Location = new System.Drawing.Point( 120, 8 );
      this.cboUnits.Name = "cboUnits";
      this.cboUnits.Size = new System.Drawing.Size( 160, 21 );
      this.cboUnits.TabIndex = 1;
      this.cboUnits.SelectedIndexChanged += new System.EventHandler( this.cboUnits_SelectedIndexChanged );

      this.AcceptButton = this.btnOK;
      this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size( 290, 111 );
      this.Controls.Add( this.cboUnits );
      this.Controls.Add( this.btnCancel );
      this.Controls.Add( this.btnOK );
      this.Controls.Add( this.lblUnit );
      this.Controls.Add( this.txtValue );
      this.Controls.Add( this.lblValue );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "UnitValueForm";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Length Input";
      this.ResumeLayout( false );

    }
    #endregion
  }
}
