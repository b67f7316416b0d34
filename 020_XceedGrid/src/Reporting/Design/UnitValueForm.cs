/*
 * A small dialog for entering a length in one of five units. It always keeps the value in
 * hundredths of an inch in m_currentValue. The starting unit comes from a per-user registry
 * preference; failing that, from the last unit chosen in this process; failing that, centimeters
 * in metric regions and inches elsewhere. Switching units redisplays the stored value in the new
 * unit and saves the choice. When the text box is validated, its text is converted back to
 * hundredths, and text that cannot be parsed is replaced with the stored value. A value of -1
 * passes both ways unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Utils;
using Microsoft.Win32;
using System.Security;
using System.Globalization;

namespace Xceed.Grid.Reporting.Design
{
  internal class UnitValueForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label lblValue;
    private System.Windows.Forms.TextBox txtValue;
    private System.Windows.Forms.Label lblUnit;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.ComboBox cboUnits;
    private System.ComponentModel.Container components = null;
    private int m_currentValue;
    /// <summary>
    /// Static, so the last choice carries over to later dialogs in the same process; -1 means none
    /// yet.
    /// </summary>
    private static int s_lastUnit = -1;

    private static readonly string RegistryAddress = 
      @"Software\Xceed Software\Xceed Grid for WinForms\4.2";

    public UnitValueForm( object oldValue )
    {
      if( !( oldValue is int ) )
        throw new GridInternalException( "oldValue must be an integer." );

      this.InitializeComponent();

      // The order of these items fixes the indexes 0 to 4 used by the switches in Value and
      // ConvertFromHundredthsOfAnInch.
      cboUnits.Items.Add( "Centimeters" );
      cboUnits.Items.Add( "Millimeters" );
      cboUnits.Items.Add( "Inches" );
      cboUnits.Items.Add( "Sixteenths of an inch" );
      cboUnits.Items.Add( "Hundredths of an inch" );

      bool valueSelected = false;

      try
      {
        // CreateSubKey creates the key if it is missing, so even this read creates it.
        using( RegistryKey unitKeyWriter = Registry.CurrentUser.CreateSubKey( UnitValueForm.RegistryAddress ) )
        {
          object preferredUnit = unitKeyWriter.GetValue( "PreferredUnit" );

          if( preferredUnit != null )
          {
            cboUnits.SelectedIndex = ( int )preferredUnit;
            valueSelected = true;
          }
        }
      }
      catch( SecurityException )
      {
      }
      catch( UnauthorizedAccessException )
      {
      }

      if( !valueSelected )
      {
        if( s_lastUnit > -1 )
          cboUnits.SelectedIndex = s_lastUnit;
        else
        {
          if( RegionInfo.CurrentRegion.IsMetric )
            cboUnits.SelectedIndex = 0;
          else
            cboUnits.SelectedIndex = 2;
        }
      }
      
      // Setting SelectedIndex above already ran cboUnits_SelectedIndexChanged with m_currentValue
      // still 0, so the text is rewritten here from the real value.
      m_currentValue = ( int )oldValue;
      txtValue.Text = this.ConvertFromHundredthsOfAnInch( m_currentValue ).ToString();
    }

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

    private void InitializeComponent()
    {
      lblValue = new System.Windows.Forms.Label();
      txtValue = new System.Windows.Forms.TextBox();
      lblUnit = new System.Windows.Forms.Label();
      btnOK = new System.Windows.Forms.Button();
      btnCancel = new System.Windows.Forms.Button();
      cboUnits = new System.Windows.Forms.ComboBox();
      this.SuspendLayout();
      // 
      // lblValue
      // 
      lblValue.Location = new System.Drawing.Point( 8, 43 );
      lblValue.Name = "lblValue";
      lblValue.TabIndex = 2;
      lblValue.Text = "&Length:";
      // 
      // txtValue
      // 
      txtValue.Location = new System.Drawing.Point( 120, 40 );
      txtValue.Name = "txtValue";
      txtValue.Size = new System.Drawing.Size( 72, 20 );
      txtValue.TabIndex = 3;
      txtValue.Text = "";
      txtValue.Validated += new System.EventHandler( this.txtValue_Validated );
      // 
      // lblUnit
      // 
      lblUnit.Location = new System.Drawing.Point( 8, 11 );
      lblUnit.Name = "lblUnit";
      lblUnit.TabIndex = 0;
      lblUnit.Text = "&Unit:";
      // 
      // btnOK
      // 
      btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      btnOK.Location = new System.Drawing.Point( 128, 80 );
      btnOK.Name = "btnOK";
      btnOK.TabIndex = 4;
      btnOK.Text = "OK";
      // 
      // btnCancel
      // 
      btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      btnCancel.Location = new System.Drawing.Point( 208, 80 );
      btnCancel.Name = "btnCancel";
      btnCancel.TabIndex = 5;
      btnCancel.Text = "Cancel";
      // 
      // cboUnits
      // 
      cboUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      cboUnits.Location = new System.Drawing.Point( 120, 8 );
      cboUnits.Name = "cboUnits";
      cboUnits.Size = new System.Drawing.Size( 160, 21 );
      cboUnits.TabIndex = 1;
      cboUnits.SelectedIndexChanged += new System.EventHandler( this.cboUnits_SelectedIndexChanged );
      // 
      // UnitValueForm
      // 
      this.AcceptButton = btnOK;
      this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
      this.CancelButton = btnCancel;
      this.ClientSize = new System.Drawing.Size( 290, 111 );
      this.Controls.Add( cboUnits );
      this.Controls.Add( btnCancel );
      this.Controls.Add( btnOK );
      this.Controls.Add( lblUnit );
      this.Controls.Add( txtValue );
      this.Controls.Add( lblValue );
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

    public int Value
    {
      get
      {
        // Parsed with the current culture; text that does not parse throws FormatException to the
        // caller.
        double val = System.Convert.ToDouble( txtValue.Text ); 
        
        // -1 is returned untouched instead of being converted.
        if( val == -1d )
          return -1;
          
        switch( this.cboUnits.SelectedIndex )
        {
          case 0:
            return UnitConverter.ToHundredthsOfAnInch( val, Unit.Centimeters );

          case 1:
            return UnitConverter.ToHundredthsOfAnInch( val, Unit.Millimeters );

          case 2:
            return UnitConverter.ToHundredthsOfAnInch( val, Unit.Inches );

          case 3:
            return UnitConverter.ToHundredthsOfAnInch( val, Unit.SixteenthsOfAnInch );

          case 4:
            return UnitConverter.ToHundredthsOfAnInch( val, Unit.HundredthsOfAnInch );

          default:
            throw new GridInternalException( "Unexpected unit conversion was selected." );
        }
      }
    }

    /// <summary>
    /// Converts to the selected unit and rounds to two decimals; -1 is returned as -1 without
    /// conversion.
    /// </summary>
    private double ConvertFromHundredthsOfAnInch( int rawValue )
    {
      double returnValue;

      if( rawValue == -1 )
      {
        returnValue = -1d;
      }
      else
      {
        switch( cboUnits.SelectedIndex )
        {
          case 0:
            returnValue = Math.Round( UnitConverter.FromHundredthsOfAnInch( rawValue, Unit.Centimeters ), 2 );
            break;

          case 1:
            returnValue = Math.Round( UnitConverter.FromHundredthsOfAnInch( rawValue, Unit.Millimeters ), 2 );
            break;

          case 2:
            returnValue = Math.Round( UnitConverter.FromHundredthsOfAnInch( rawValue, Unit.Inches ), 2 );
            break;

          case 3:
            returnValue = Math.Round( UnitConverter.FromHundredthsOfAnInch( rawValue, Unit.SixteenthsOfAnInch ), 2 );
            break;

          case 4:
            returnValue = Math.Round( UnitConverter.FromHundredthsOfAnInch( rawValue, Unit.HundredthsOfAnInch ), 2 );
            break;

          default:
            throw new GridInternalException( "Unexpected unit conversion was selected." );
        }
      }

      return returnValue;
    }

    private void cboUnits_SelectedIndexChanged( object sender, System.EventArgs e )
    {
      try
      {
        // Conversion errors are ignored here, so the unit is still remembered and saved even if
        // the text cannot be redisplayed.
        try
        {
          txtValue.Text = this.ConvertFromHundredthsOfAnInch( m_currentValue ).ToString();
        }
        catch( FormatException )
        {
        }
        catch( OverflowException )
        {
        }
        
        UnitValueForm.s_lastUnit = cboUnits.SelectedIndex;
        RegistryKey unitKeyWriter = Registry.CurrentUser.CreateSubKey( UnitValueForm.RegistryAddress );
        unitKeyWriter.SetValue( "PreferredUnit", cboUnits.SelectedIndex );
      }
      catch( SecurityException )
      {
      }
      catch( UnauthorizedAccessException )
      {
      }
    }

    private void txtValue_Validated( object sender, System.EventArgs e )
    {
      try
      {
        // Parsing first means bad text reaches the catch blocks before m_currentValue is changed.
        Convert.ToDouble( txtValue.Text );
        m_currentValue = this.Value;
      }
      catch( FormatException )
      {
        // Puts back the last good value, shown in the current unit.
        txtValue.Text = this.ConvertFromHundredthsOfAnInch( m_currentValue ).ToString();
      }
      catch( OverflowException )
      {
        txtValue.Text = this.ConvertFromHundredthsOfAnInch( m_currentValue ).ToString();
      }
    }    
  }
}
