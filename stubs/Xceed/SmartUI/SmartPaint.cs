// Stand-in (stubs/Xceed): Xceed.SmartUI.SmartPaint and the paint event arguments. SmartPaint draws for one item (or
// a control's background) with the item's font, colours and image, and the control's UIStyle. The theme parts and
// colours of the SmartUI styles are not in the repository; they are drawn here from the system colours (a part is
// the item-highlight, border or glyph it names). Called members only.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI
{
  public class SmartPaint
  {
    internal SmartPaint( Graphics graphics, SmartItem smartItem, SmartControl smartControl )
    {
      m_graphics = graphics;
      m_smartItem = smartItem;
      m_smartControl = smartControl;
    }

    public Graphics Graphics
    {
      get { return m_graphics; }
    }

    public Xceed.SmartUI.UIStyle.UIStyle UIStyle
    {
      get
      {
        SmartControl control = m_smartControl ?? ( m_smartItem == null ? null : m_smartItem.ParentSmartControl );
        return ( control != null ) ? control.UIStyle : Xceed.SmartUI.UIStyle.UIStyle.Standard;
      }
    }

    public Font Font
    {
      set { m_font = value; }
      get
      {
        if( m_font != null )
          return m_font;
        if( m_smartItem != null )
          return m_smartItem.HasMouseOver ? m_smartItem.OverFont : m_smartItem.Font;
        return ( m_smartControl != null ) ? m_smartControl.Font : Control.DefaultFont;
      }
    }

    public Color ForeColor
    {
      set { m_foreColor = value; }
      get
      {
        if( !m_foreColor.IsEmpty )
          return m_foreColor;
        if( m_smartItem != null )
        {
          if( !m_smartItem.Enabled )
            return SystemColors.GrayText;
          return m_smartItem.HasMouseOver ? m_smartItem.OverForeColor : m_smartItem.ForeColor;
        }
        return ( m_smartControl != null ) ? m_smartControl.ForeColor : SystemColors.ControlText;
      }
    }

    /// <summary>The image index for the item's current state.</summary>
    public int ImageIndex
    {
      get { return ( m_smartItem != null ) ? m_smartItem.GetCurrentImageIndex() : -1; }
    }

    /// <summary>The opacity of the painting: 1 for enabled items, less for disabled ones.</summary>
    public double Opacity
    {
      get { return m_opacity ?? ( ( m_smartItem != null && !m_smartItem.Enabled ) ? 0.5d : 1d ); }
      set { m_opacity = value; }
    }

    public bool ShowFocusCues
    {
      get { return ( m_smartControl != null ) && m_smartControl.Focused; }
    }

    public StringFormat StringFormat
    {
      set { m_stringFormat = value; }
      get
      {
        if( m_stringFormat == null )
          m_stringFormat = SmartPaint.CreateStringFormat( m_smartItem == null || m_smartItem.UseMnemonic );
        return m_stringFormat;
      }
    }

    internal static StringFormat CreateStringFormat( bool useMnemonic )
    {
      StringFormat format = new StringFormat( StringFormatFlags.NoWrap );
      format.HotkeyPrefix = useMnemonic ? System.Drawing.Text.HotkeyPrefix.Show : System.Drawing.Text.HotkeyPrefix.None;
      format.Trimming = StringTrimming.EllipsisCharacter;
      return format;
    }

    #region Theme colours and parts

    public Color GetColorFromTheme( ThemeColor themeColor )
    {
      return SmartPaint.GetColorFromTheme( themeColor, m_smartControl );
    }

    /// <summary>The system colour that plays the named role.</summary>
    public static Color GetColorFromTheme( ThemeColor themeColor, SmartControl smartControl )
    {
      string name = themeColor.ToString();

      if( name.IndexOf( "HighlightedText" ) >= 0 || name.EndsWith( "TextHover" ) )
        return SystemColors.HighlightText;
      if( name.IndexOf( "Disable" ) >= 0 || name.IndexOf( "Inactive" ) >= 0 )
        return SystemColors.GrayText;
      if( name.IndexOf( "Sel" ) >= 0 || name.IndexOf( "Hot" ) >= 0 || name.IndexOf( "Hover" ) >= 0 || name.IndexOf( "Checked" ) >= 0 )
        return SystemColors.Highlight;
      if( name.EndsWith( "Text" ) || name.IndexOf( "ForeColor" ) >= 0 || name.IndexOf( "ForeGround" ) >= 0 || name == "Task" )
        return SystemColors.ControlText;
      if( name.IndexOf( "DarkShadow" ) >= 0 || name == "Darker" )
        return SystemColors.ControlDarkDark;
      if( name.IndexOf( "Shadow" ) >= 0 || name.IndexOf( "Border" ) >= 0 || name.IndexOf( "Frame" ) >= 0 || name.IndexOf( "Outline" ) >= 0 || name.IndexOf( "Separator" ) >= 0 )
        return SystemColors.ControlDark;
      if( name.IndexOf( "LightLight" ) >= 0 )
        return SystemColors.ControlLightLight;
      if( name.IndexOf( "Light" ) >= 0 )
        return SystemColors.ControlLight;
      if( name.IndexOf( "PopupBack" ) >= 0 || name.IndexOf( "DropDownBack" ) >= 0 )
        return SystemColors.Menu;

      return SystemColors.Control;
    }

    /// <summary>Draws a theme part: an item highlight (selected, pressed, hot), a border, a background or a glyph.</summary>
    public void DrawThemePart( ThemePart themePart, Rectangle bounds )
    {
      if( bounds.Width <= 0 || bounds.Height <= 0 )
        return;

      string name = themePart.ToString();

      if( themePart == ThemePart.Base )
        return;

      if( name.IndexOf( "Glyph" ) >= 0 )
      {
        bool expand = name.IndexOf( "Expand" ) >= 0;
        Rectangle box = new Rectangle( bounds.Left + ( bounds.Width - 9 ) / 2, bounds.Top + ( bounds.Height - 9 ) / 2, 9, 9 );
        this.DrawRectangle( SystemColors.ControlDark, box );
        this.DrawLine( SystemColors.ControlText, new Point( box.Left + 2, box.Top + 4 ), new Point( box.Right - 2, box.Top + 4 ) );
        if( expand )
          this.DrawLine( SystemColors.ControlText, new Point( box.Left + 4, box.Top + 2 ), new Point( box.Left + 4, box.Bottom - 2 ) );
        return;
      }

      if( name.IndexOf( "Border" ) >= 0 )
      {
        this.DrawRectangle( SystemColors.ControlDark, bounds );
        return;
      }

      if( name.IndexOf( "Pressed" ) >= 0 || name.IndexOf( "Down" ) >= 0 )
      {
        this.FillRectangle( ControlPaint.Dark( SystemColors.Highlight, 0.1f ), bounds );
        this.DrawRectangle( SystemColors.Highlight, bounds );
        return;
      }

      if( name.IndexOf( "Selected" ) >= 0 || name.IndexOf( "Hot" ) >= 0 )
      {
        this.FillRectangle( ControlPaint.LightLight( SystemColors.Highlight ), bounds );
        this.DrawRectangle( SystemColors.Highlight, bounds );
        return;
      }

      if( name.IndexOf( "Disabled" ) >= 0 )
        return;

      this.FillRectangle( SystemColors.Control, bounds );
    }

    #endregion

    #region Drawing

    public void FillRectangle( Color color, Rectangle bounds )
    {
      if( color.A == 0 || bounds.Width <= 0 || bounds.Height <= 0 )
        return;
      using( Brush brush = new SolidBrush( color ) )
        m_graphics.FillRectangle( brush, bounds );
    }

    /// <summary>The outline of the rectangle, inside it (the last row and column are the bottom and right edges).</summary>
    public void DrawRectangle( Color color, Rectangle bounds )
    {
      if( color.A == 0 || bounds.Width <= 0 || bounds.Height <= 0 )
        return;
      using( Pen pen = new Pen( color ) )
        m_graphics.DrawRectangle( pen, bounds.Left, bounds.Top, bounds.Width - 1, bounds.Height - 1 );
    }

    public void DrawLine( Color color, Point start, Point end )
    {
      using( Pen pen = new Pen( color ) )
        m_graphics.DrawLine( pen, start, end );
    }

    /// <summary>A two-colour border: top-left in the first colour, bottom-right in the second.</summary>
    public void DrawBorder( Color topLeftColor, Color bottomRightColor, Rectangle bounds )
    {
      if( bounds.Width <= 0 || bounds.Height <= 0 )
        return;
      int right = bounds.Right - 1, bottom = bounds.Bottom - 1;
      this.DrawLine( topLeftColor, new Point( bounds.Left, bounds.Top ), new Point( right, bounds.Top ) );
      this.DrawLine( topLeftColor, new Point( bounds.Left, bounds.Top ), new Point( bounds.Left, bottom ) );
      this.DrawLine( bottomRightColor, new Point( bounds.Left, bottom ), new Point( right, bottom ) );
      this.DrawLine( bottomRightColor, new Point( right, bounds.Top ), new Point( right, bottom ) );
    }

    public void DrawSunkenBorder()
    {
      this.DrawSunkenBorder( this.ItemBounds );
    }

    public void DrawSunkenBorder( Rectangle bounds )
    {
      ControlPaint.DrawBorder3D( m_graphics, bounds, Border3DStyle.SunkenOuter );
    }

    public void Draw3DBorder()
    {
      this.Draw3DBorder( this.ItemBounds );
    }

    public void Draw3DBorder( Rectangle bounds )
    {
      ControlPaint.DrawBorder3D( m_graphics, bounds, Border3DStyle.RaisedInner );
    }

    public void DrawDottedRectangle( Color backColor, Color foreColor, Rectangle bounds )
    {
      if( bounds.Width <= 0 || bounds.Height <= 0 )
        return;
      this.FillRectangle( backColor, bounds );
      using( Pen pen = new Pen( foreColor ) )
      {
        pen.DashStyle = DashStyle.Dot;
        m_graphics.DrawRectangle( pen, bounds.Left, bounds.Top, bounds.Width - 1, bounds.Height - 1 );
      }
    }

    public void SetClip( Rectangle bounds )
    {
      m_graphics.SetClip( bounds, CombineMode.Exclude );
    }

    /// <summary>The item's text in the item's font and colour, aligned in the rectangle.</summary>
    public void DrawString( string text, Rectangle bounds, ContentAlignment alignment )
    {
      if( string.IsNullOrEmpty( text ) || bounds.Width <= 0 || bounds.Height <= 0 )
        return;

      using( StringFormat format = (StringFormat)this.StringFormat.Clone() )
      using( Brush brush = new SolidBrush( this.ForeColor ) )
      {
        string name = alignment.ToString();
        format.Alignment = name.EndsWith( "Left" ) ? StringAlignment.Near : ( name.EndsWith( "Right" ) ? StringAlignment.Far : StringAlignment.Center );
        format.LineAlignment = name.StartsWith( "Top" ) ? StringAlignment.Near : ( name.StartsWith( "Bottom" ) ? StringAlignment.Far : StringAlignment.Center );
        m_graphics.DrawString( text, this.Font, brush, bounds, format );
      }
    }

    public void DrawString( string text, Rectangle bounds )
    {
      this.DrawString( text, bounds, ContentAlignment.MiddleLeft );
    }

    /// <summary>The height of a line of text in the paint's font.</summary>
    public int GetStringHeight()
    {
      return (int)Math.Ceiling( m_graphics.MeasureString( "Ag", this.Font, new PointF( 0, 0 ), this.StringFormat ).Height );
    }

    /// <summary>The item's image for its state, aligned in the rectangle (greyed when the item is disabled).</summary>
    public void DrawImage( Rectangle bounds, ContentAlignment alignment )
    {
      Image image = ( m_smartItem != null ) ? m_smartItem.GetCurrentImage() : null;
      if( image == null )
        return;

      string name = alignment.ToString();
      int x = bounds.Left, y = bounds.Top;
      if( name.EndsWith( "Center" ) ) x += ( bounds.Width - image.Width ) / 2;
      else if( name.EndsWith( "Right" ) ) x = bounds.Right - image.Width;
      if( name.StartsWith( "Middle" ) ) y += ( bounds.Height - image.Height ) / 2;
      else if( name.StartsWith( "Bottom" ) ) y = bounds.Bottom - image.Height;

      if( m_smartItem.Enabled )
        m_graphics.DrawImage( image, x, y, image.Width, image.Height );
      else
        ControlPaint.DrawImageDisabled( m_graphics, image, x, y, SystemColors.Control );
    }

    public void DrawImage( Rectangle bounds )
    {
      Image image = ( m_smartItem != null ) ? m_smartItem.GetCurrentImage() : null;
      if( image != null )
        m_graphics.DrawImage( image, bounds );
    }

    public void DrawBitmap( Image bitmap, int x, int y )
    {
      if( bitmap != null )
        m_graphics.DrawImage( bitmap, x, y, bitmap.Width, bitmap.Height );
    }

    /// <summary>A bitmap of the same size whose non-transparent pixels are the colour: the image's silhouette.</summary>
    public Bitmap CreateBitmapMask( Color color, Image image )
    {
      if( image == null )
        return new Bitmap( 1, 1 );

      Bitmap source = new Bitmap( image );
      Bitmap mask = new Bitmap( source.Width, source.Height );
      for( int x = 0; x < source.Width; x++ )
      {
        for( int y = 0; y < source.Height; y++ )
        {
          Color pixel = source.GetPixel( x, y );
          mask.SetPixel( x, y, pixel.A > 0 ? Color.FromArgb( pixel.A, color ) : Color.Transparent );
        }
      }
      source.Dispose();
      return mask;
    }

    /// <summary>The mask of the item's image list image at that index.</summary>
    public Bitmap CreateBitmapMask( Color color, int imageIndex )
    {
      ImageList imageList = ( m_smartItem != null ) ? m_smartItem.ImageList : ( m_smartControl != null ? m_smartControl.ImageList : null );
      Image image = ( imageList != null && imageIndex >= 0 && imageIndex < imageList.Images.Count ) ? imageList.Images[ imageIndex ] : null;
      return this.CreateBitmapMask( color, image );
    }

    public void DrawCheckBox( Rectangle bounds, CheckState checkState )
    {
      Rectangle box = SmartPaint.GlyphBox( bounds );
      ButtonState state = ( checkState == CheckState.Unchecked ) ? ButtonState.Normal : ButtonState.Checked;
      if( m_smartItem != null && !m_smartItem.Enabled )
        state |= ButtonState.Inactive;
      if( checkState == CheckState.Indeterminate )
        ControlPaint.DrawMixedCheckBox( m_graphics, box, state );
      else
        ControlPaint.DrawCheckBox( m_graphics, box, state );
    }

    public void DrawRadioButton( Rectangle bounds, bool isChecked )
    {
      ButtonState state = isChecked ? ButtonState.Checked : ButtonState.Normal;
      if( m_smartItem != null && !m_smartItem.Enabled )
        state |= ButtonState.Inactive;
      ControlPaint.DrawRadioButton( m_graphics, SmartPaint.GlyphBox( bounds ), state );
    }

    private static Rectangle GlyphBox( Rectangle bounds )
    {
      int size = Math.Min( 13, Math.Min( bounds.Width, bounds.Height ) );
      return new Rectangle( bounds.Left + ( bounds.Width - size ) / 2, bounds.Top + ( bounds.Height - size ) / 2, size, size );
    }

    private Rectangle ItemBounds
    {
      get
      {
        if( m_smartItem != null )
          return new Rectangle( Point.Empty, m_smartItem.Bounds.Size );
        return ( m_smartControl != null ) ? m_smartControl.ClientRectangle : Rectangle.Empty;
      }
    }

    #endregion

    private Graphics m_graphics;
    private SmartItem m_smartItem;
    private SmartControl m_smartControl;
    private StringFormat m_stringFormat;
    private Font m_font;
    private Color m_foreColor = Color.Empty;
    private double? m_opacity;
  }

  public class SmartPaintEventArgs : EventArgs
  {
    public SmartPaintEventArgs( SmartPaint smartPaint, Rectangle bounds )
    {
      m_smartPaint = smartPaint;
      m_bounds = bounds;
    }

    public SmartPaint SmartPaint
    {
      get { return m_smartPaint; }
    }

    public Rectangle Bounds
    {
      get { return m_bounds; }
    }

    public Graphics Graphics
    {
      get { return m_smartPaint.Graphics; }
    }

    private SmartPaint m_smartPaint;
    private Rectangle m_bounds;
  }

  /// <summary>Painting one item: the bounds are the item's, with (0, 0) at its top-left corner.</summary>
  public class SmartItemPaintEventArgs : SmartPaintEventArgs
  {
    public SmartItemPaintEventArgs( SmartPaint smartPaint, Rectangle bounds )
      : base( smartPaint, bounds )
    {
    }
  }

  public class SmartItemClickEventArgs : EventArgs
  {
    public SmartItemClickEventArgs( SmartItem item, ClickSource clickSource )
    {
      m_item = item;
      m_clickSource = clickSource;
    }

    public SmartItem Item
    {
      get { return m_item; }
    }

    public ClickSource ClickSource
    {
      get { return m_clickSource; }
    }

    private SmartItem m_item;
    private ClickSource m_clickSource;
  }

  public delegate void SmartItemClickEventHandler( object sender, SmartItemClickEventArgs e );
}
