/*
 * Draws a small caption button as a single glyph from an embedded font, and tracks the mouse to
 * show a normal, raised (hot) or sunken (pressed) look. Face picks which glyph is drawn, and the
 * private State property holds the look; each real change to either repaints the control. The
 * standard click style is turned off, so the mouse handlers capture the pointer on a left press
 * and raise Click themselves when the press is released inside the bounds. SelfVisible remembers
 * the visibility last requested for the button itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;

using Xceed.Utils.Drawing;

namespace Xceed.DockingWindows
{
  [ ToolboxItem( false ) ]
  internal class CaptionButton : Control
  {
    /// <summary>
    /// Single characters drawn in the font registered by the static constructor; each one selects a
    /// glyph rather than readable text.
    /// </summary>
    private const string CloseIcon = "A";
    private const string PinnedIcon = "D";
    private const string UnpinnedIcon = "B";

    public enum ButtonFace
    {
      Close,
      Pinned,
      Unpinned
    }

    private ButtonFace m_face;
    private ButtonState m_buttonState;
    /// <summary>
    /// Starts at the close glyph so it matches m_face's default of Close; since the Face setter
    /// returns early on an unchanged value, constructing with ButtonFace.Close never runs its
    /// switch.
    /// </summary>
    private string m_iconString = CloseIcon;
    private StringFormat m_stringFormat;
    private bool m_selfVisible = true;

    private enum ButtonState
    {
      Normal,
      Hot,
      Pressed
    }

    public CaptionButton()
    {
      this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
      this.SetStyle( ControlStyles.UserPaint, true );
      this.SetStyle( ControlStyles.DoubleBuffer, true );
      this.SetStyle( ControlStyles.FixedHeight, true );
      this.SetStyle( ControlStyles.FixedWidth, true );
      this.SetStyle( ControlStyles.Selectable, true );
      this.SetStyle( ControlStyles.ResizeRedraw, true );
      // With StandardClick off, Control does not raise Click by itself; OnMouseUp calls OnClick
      // only when a captured left press is released over the button.
      this.SetStyle( ControlStyles.StandardClick, false );

      // One format, reused for every paint, centres the glyph both ways in the client rectangle;
      // Dispose releases it.
      m_stringFormat = new StringFormat();
      m_stringFormat.Alignment = StringAlignment.Center;
      m_stringFormat.LineAlignment = StringAlignment.Center;
      m_stringFormat.FormatFlags = StringFormatFlags.FitBlackBox;
      m_stringFormat.Trimming = StringTrimming.None;
    }

    public CaptionButton( ButtonFace face )
      : this()
    {
      this.Face = face;
    }

    protected override void Dispose( bool disposing )
    {
      // The null check and reset let Dispose run more than once without disposing the format
      // twice.
      if( disposing && m_stringFormat != null )
      {
        m_stringFormat.Dispose();
        m_stringFormat = null;
      }

      base.Dispose( disposing );
    }

    public ButtonFace Face
    {
      set
      {
        if( m_face == value )
          return;

        switch ( value )
        {
          case ButtonFace.Close:
            m_iconString = CloseIcon;
            break;
          case ButtonFace.Pinned:
            m_iconString = PinnedIcon;
            break;
          case ButtonFace.Unpinned:
            m_iconString = UnpinnedIcon;
            break;
          default:
            // Reached for any cast integer outside the three defined faces; the field and glyph
            // stay unchanged.
            throw new InvalidEnumArgumentException( "The value received in the Face property is not a valid ButtonFace enumeration value." );
        }

        m_face = value;

        this.Invalidate();
      }
      get
      {
        return m_face;
      }
    }

    /// <summary>
    /// Runs once for the type, before the first instance exists, so the embedded font resource is
    /// registered before any OnPaint asks PrivateFontManager for the VisualUI font.
    /// </summary>
    static CaptionButton()
    {
      PrivateFontManager.AddFontResource( "Xceed.DockingWindows.Resources.Visualui.TTF" );
    }

    /// <summary>
    /// Visible also reports false while a parent is hidden; this instead returns the value last
    /// passed to SetVisibleCore for this button itself, starting at true.
    /// </summary>
    public bool SelfVisible
    {
      get { return m_selfVisible; }
    }

    protected override void SetVisibleCore( bool value )
    {
      m_selfVisible = value;
      base.SetVisibleCore( value );
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      Graphics graphics = e.Graphics;

      Rectangle rect = this.ClientRectangle;

      using( Brush brush = new SolidBrush ( this.BackColor ) )
        graphics.FillRectangle( brush, rect );

      // Hot draws white on the top and left edges and black on the bottom and right for a raised
      // look; Pressed swaps the colours for a sunken one.
      if( this.State == ButtonState.Hot )
      {
        graphics.DrawLine( Pens.White, rect.Left, rect.Top, rect.Left, rect.Bottom - 1 );
        graphics.DrawLine( Pens.Black, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1 );
        graphics.DrawLine( Pens.Black, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1 );
        graphics.DrawLine( Pens.White, rect.Left, rect.Top, rect.Right - 1, rect.Top );
      }
      else if( this.State == ButtonState.Pressed )
      {
        graphics.DrawLine( Pens.Black, rect.Left, rect.Top, rect.Left, rect.Bottom - 1 );
        graphics.DrawLine( Pens.White, rect.Left, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1 );
        graphics.DrawLine( Pens.White, rect.Right - 1, rect.Top, rect.Right - 1, rect.Bottom - 1 );
        graphics.DrawLine( Pens.Black, rect.Left, rect.Top, rect.Right - 1, rect.Top );

        // Shifting the text rectangle one pixel right and down makes the glyph appear to sink into
        // the pressed frame.
        rect.Offset( 1, 1 );
      }

      // The font size in pixels is two less than the shorter side, e.g. a 16 by 14 button draws a
      // 12 pixel glyph.
      using( Font font = PrivateFontManager.CreateFont
        ( "VisualUI", Math.Min( this.Width, this.Height ) - 2, GraphicsUnit.Pixel ) )
      {
        using( Brush brush = new SolidBrush( this.ForeColor ) )
          graphics.DrawString( m_iconString, font, brush, rect, m_stringFormat );
      }

      base.OnPaint ( e );
    }

    protected override void OnMouseDown( MouseEventArgs e )
    {
      base.OnMouseDown( e );

      // Another button pressed during a left-button drag cancels it: capture is released and the
      // look falls back to hot or normal by pointer position, so the later left release raises no
      // Click.
      if( e.Button != MouseButtons.Left )
      {
        if( this.Capture == true )
        {
          this.Capture = false;
          if( this.ClientRectangle.Contains( e.X, e.Y ) )
            this.State = ButtonState.Hot;
          else
            this.State = ButtonState.Normal;
        }

        return;
      }

      this.State = ButtonState.Pressed;
      this.Capture = true;
    }

    protected override void OnMouseEnter( EventArgs e )
    {
      base.OnMouseEnter( e );

      this.State = ButtonState.Hot;
    }

    protected override void OnMouseLeave( EventArgs e )
    {
      base.OnMouseLeave( e );

      this.State = ButtonState.Normal;
    }

    protected override void OnMouseMove( MouseEventArgs e )
    {
      base.OnMouseMove( e );

      // While captured, moving outside shows hot rather than pressed, and moving back in restores
      // pressed, so the user can drag back and still release to click.
      if( this.ClientRectangle.Contains( e.X, e.Y ) )
      {
        if( this.Capture == true )
          this.State = ButtonState.Pressed;
        else
          this.State = ButtonState.Hot;
      }
      else
      {
        if( this.Capture == true )
          this.State = ButtonState.Hot;
        else
          this.State = ButtonState.Normal;
      }
    }

    protected override void OnMouseUp( MouseEventArgs e )
    {
      base.OnMouseUp( e );

      if( e.Button != MouseButtons.Left )
        return;

      // Hot here means the release happened inside the bounds, which is the only case that raises
      // Click below.
      if( this.ClientRectangle.Contains( e.X, e.Y ) )
        this.State = ButtonState.Hot;
      else
        this.State = ButtonState.Normal;

      if( this.Capture == true )
      {
        this.Capture = false;
        if( State == ButtonState.Hot )
          OnClick( EventArgs.Empty );
      }
    }

    ButtonState State
    {
      set
      {
        // Skipping equal values avoids a repaint on every mouse move.
        if( m_buttonState == value )
          return;

        m_buttonState = value;

        this.Invalidate();
      }

      get
      {
        return m_buttonState;
      }
    }
  }
}
