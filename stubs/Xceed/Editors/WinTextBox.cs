// Stand-in (stubs/Xceed): the Xceed.Editors controls the grid's editors and viewers (020) and the clients (031, 032)
// use and the repository lacks: WinTextBox (a UserControl holding a TextBoxArea, optional side buttons and a
// drop-down control), TextBoxArea (the TextBox inside it), WinButton, WinCheckBox, WinDatePicker,
// WinNumericTextBox, Margins, ButtonType and the editors' Licenser. WinComboBox (020) derives from WinTextBox.
// Called members only.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Xceed.Editors
{
  /// <summary>Four pixel margins (left, top, right, bottom).</summary>
  [TypeConverter( typeof( ExpandableObjectConverter ) )]
  public struct Margins
  {
    public Margins( int left, int top, int right, int bottom )
    {
      this.Left = left;
      this.Top = top;
      this.Right = right;
      this.Bottom = bottom;
    }

    public int Left;
    public int Top;
    public int Right;
    public int Bottom;

    /// <summary>The rectangle less the margins; never narrower or shorter than zero.</summary>
    public Rectangle RemoveFrom( Rectangle rectangle )
    {
      return ( (Xceed.UI.Margins)this ).RemoveFrom( rectangle );
    }

    public static bool operator ==( Margins x, Margins y )
    {
      return x.Left == y.Left && x.Top == y.Top && x.Right == y.Right && x.Bottom == y.Bottom;
    }

    public static bool operator !=( Margins x, Margins y )
    {
      return !( x == y );
    }

    public override bool Equals( object obj )
    {
      return ( obj is Margins ) && ( this == (Margins)obj );
    }

    public override int GetHashCode()
    {
      return Left ^ ( Top << 8 ) ^ ( Right << 16 ) ^ ( Bottom << 24 );
    }

    public static implicit operator Xceed.UI.Margins( Margins margins )
    {
      return new Xceed.UI.Margins( margins.Left, margins.Top, margins.Right, margins.Bottom );
    }

    public static implicit operator Margins( Xceed.UI.Margins margins )
    {
      return new Margins( margins.Left, margins.Top, margins.Right, margins.Bottom );
    }
  }

  /// <summary>The look of a button: its background and the glyph drawn on it.</summary>
  public class ButtonType
  {
    public ButtonType( ButtonBackgroundImageType backgroundImageType, ButtonImageType imageType )
    {
      m_backgroundImageType = backgroundImageType;
      m_imageType = imageType;
    }

    public ButtonBackgroundImageType BackgroundImageType { get { return m_backgroundImageType; } }
    public ButtonImageType ImageType { get { return m_imageType; } }

    private ButtonBackgroundImageType m_backgroundImageType;
    private ButtonImageType m_imageType;
  }

  public static class Licenser
  {
    /// <summary>
    /// The editors' licence key. The key format is not in the repository, so no key is accepted here: setting a
    /// non-empty key is refused like an unknown key.
    /// </summary>
    public static string LicenseKey
    {
      get { return s_licenseKey; }
      set
      {
        if( value == null )
          throw new ArgumentNullException( "LicenseKey" );
        if( value.Length > 0 )
          throw new LicenseException( typeof( Licenser ), null, "The license key '" + value + "' is not a valid Xceed Editors license key." );
        s_licenseKey = value;
      }
    }

    /// <summary>
    /// Checks that the licence allows the WinComboBox full-text search mode. The licence terms are not in the
    /// repository and no key is accepted here, so with no licence nothing is checked, as for the grid.
    /// </summary>
    internal static void CheckWinComboBoxFullTextSearchMode()
    {
    }

    private static string s_licenseKey = string.Empty;
  }

  internal interface ISupportIntegralResizing
  {
  }

  #region WinButton

  /// <summary>A button that draws the glyph of its ButtonType (a drop-down arrow...) when it has no image.</summary>
  public class WinButton : Button
  {
    public WinButton()
    {
      this.SetStyle( ControlStyles.Selectable, true );
    }

    public WinButton( Type callerType )
      : this()
    {
    }

    /// <summary>Whether the button takes the focus when clicked (a drop-down button does not).</summary>
    public new bool CanSelect
    {
      get { return base.CanSelect; }
      set { this.SetStyle( ControlStyles.Selectable, value ); }
    }

    /// <summary>Where the background image is drawn.</summary>
    public ContentAlignment BackgroundImageAlignment
    {
      get { return this.ImageAlign; }
      set { this.ImageAlign = value; }
    }

    public ButtonType ButtonType
    {
      get { return m_buttonType; }
      set
      {
        m_buttonType = value;
        this.Invalidate();
      }
    }

    /// <summary>Space around the button's text and image.</summary>
    public Margins Margins
    {
      get { return m_margins; }
      set
      {
        m_margins = value;
        this.Padding = new Padding( m_margins.Left, m_margins.Top, m_margins.Right, m_margins.Bottom );
      }
    }

    public Xceed.UI.UIStyle UIStyle
    {
      get { return m_uiStyle; }
      set { m_uiStyle = value; this.Invalidate(); }
    }

    public new AutoSizeMode AutoSizeMode
    {
      get { return m_autoSizeMode; }
      set
      {
        m_autoSizeMode = value;
        this.AutoSize = ( value != AutoSizeMode.None );
        if( value == AutoSizeMode.GrowOnly )
          base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
        else if( value == AutoSizeMode.GrowAndShrink )
          base.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      }
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      base.OnPaint( e );

      if( m_buttonType != null && this.Image == null && string.IsNullOrEmpty( this.Text )
        && m_buttonType.ImageType != ButtonImageType.None )
      {
        Rectangle r = this.ClientRectangle;
        int size = Math.Max( 3, Math.Min( r.Width, r.Height ) / 3 );
        int x = r.Left + ( r.Width - size * 2 ) / 2;
        int y = r.Top + ( r.Height - size ) / 2;
        Point[] arrow = new Point[] { new Point( x, y ), new Point( x + size * 2, y ), new Point( x + size, y + size ) };
        using( Brush brush = new SolidBrush( this.Enabled ? this.ForeColor : SystemColors.GrayText ) )
          e.Graphics.FillPolygon( brush, arrow );
      }
    }

    private ButtonType m_buttonType;
    private Margins m_margins = new Margins( 0, 0, 0, 0 );
    private Xceed.UI.UIStyle m_uiStyle = Xceed.UI.UIStyle.System;
    private AutoSizeMode m_autoSizeMode = AutoSizeMode.None;
  }

  #endregion

  #region WinCheckBox

  public class WinCheckBox : CheckBox
  {
    public WinCheckBox()
    {
    }

    public WinCheckBox( Type callerType )
      : this()
    {
    }

    /// <summary>A copy with the same look and state (the grid clones its template check box per cell).</summary>
    public object Clone()
    {
      WinCheckBox clone = new WinCheckBox();
      clone.CheckAlign = this.CheckAlign;
      clone.ThreeState = this.ThreeState;
      clone.CheckState = this.CheckState;
      clone.FlatStyle = this.FlatStyle;
      clone.Text = this.Text;
      clone.TextAlign = this.TextAlign;
      clone.BackColor = this.BackColor;
      clone.ForeColor = this.ForeColor;
      clone.Font = this.Font;
      clone.m_uiStyle = m_uiStyle;
      return clone;
    }

    public Xceed.UI.UIStyle UIStyle
    {
      get { return m_uiStyle; }
      set { m_uiStyle = value; this.Invalidate(); }
    }

    private Xceed.UI.UIStyle m_uiStyle = Xceed.UI.UIStyle.System;
  }

  #endregion
}
