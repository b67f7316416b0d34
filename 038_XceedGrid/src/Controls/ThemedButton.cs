/*
 * Draws a push button with the grid's Theme instead of the standard renderer and tracks the
 * pressed and hover states itself. The mouse overrides and SimulatePush update the two flags and
 * repaint at once. OnPaint turns the flags into a ButtonUIState, then paints the parent's
 * background, the themed button face and the text. SimulatePush shows a pressed look that a timer
 * clears through Push on its first tick.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.UI;

namespace Xceed.Grid.Controls
{
  [ ToolboxItem( false ) ]
  public class ThemedButton : Button
  {
    /// <summary>
    /// A single cloned StringFormat is shared by all instances, and OnPaint sets both of its
    /// alignments before each DrawString.
    /// </summary>
    private static readonly StringFormat GenericTypographicStringFormat =
      ( StringFormat )StringFormat.GenericTypographic.Clone();
    /// <summary>
    /// Non-null only while a simulated press is waiting to be released.
    /// </summary>
    private Timer m_timer;
    private Theme m_theme;
    private bool m_isMouseDown;
    private bool m_isMouseOver;
    private Rectangle m_textRectangle = Rectangle.Empty;

    /// <summary>
    /// Non-opaque painting with a transparent BackColor lets the area behind the button show
    /// through. OnPaint fills that area with the parent's BackColor.
    /// </summary>
    internal ThemedButton()
    {
      this.SetStyle( ControlStyles.Opaque, false );
      this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );
      this.BackColor = Color.Transparent;
    }

    protected internal virtual Theme Theme
    {
      // A null field means no explicit theme has been set, so the system theme is used.
      get
      {
        if( m_theme != null )
          return m_theme;
        return this.DefaultTheme;
      }
      set
      {
        if( value == null )
        {
          m_theme = null;
          return;
        }

        // Assigning an equal theme leaves the field unchanged. Nothing here repaints after a
        // change.
        if( value.Equals( m_theme ) )
          return;

        m_theme = value;
      }
    }

    protected internal virtual Theme DefaultTheme
    {
      get
      {
        return ThemeCache.System;
      }
    }

    /// <summary>
    /// Invalidate followed by Update repaints synchronously, so the pressed look appears before the
    /// timer starts. A second call before the tick disposes the pending timer and starts a fresh
    /// one, so only one release happens. The Interval is left at the Windows Forms default of 100
    /// ms.
    /// </summary>
    public void SimulatePush()
    {
      m_isMouseDown = true;
      this.Invalidate();
      this.Update();

      if( m_timer != null )
      {
        m_timer.Stop();
        m_timer.Dispose();
      }

      m_timer = new Timer();
      m_timer.Tick += new EventHandler( Push );
      m_timer.Start();
    }

    protected override void OnMouseDown( MouseEventArgs e )
    {
      // Only the left button sets or clears the pressed flag, but every button still causes a
      // repaint.
      if( e.Button == MouseButtons.Left )
      {
        m_isMouseDown = true;
      }
      base.OnMouseDown( e );
      this.Invalidate();
      this.Update();
    }

    protected override void OnMouseUp( MouseEventArgs e )
    {
      if( e.Button == MouseButtons.Left )
      {
        m_isMouseDown = false;
      }
      base.OnMouseUp( e );
      this.Invalidate();
      this.Update();
    }

    protected override void OnMouseEnter( EventArgs e )
    {
      m_isMouseOver = true;
      base.OnMouseEnter( e );
      this.Invalidate();
      this.Update();
    }

    protected override void OnMouseLeave( EventArgs e )
    {
      m_isMouseOver = false;
      base.OnMouseLeave( e );
      this.Invalidate();
      this.Update();
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      // The value 0 means the normal state. Disabled takes priority over pressed, and pressed over
      // hovered, so a disabled button that is pressed paints as disabled.
      int buttonState = 0;

      base.OnPaint( e );

      if( this.Enabled == false )
      {
        buttonState = ButtonUIState.Disabled;
      }
      else if( m_isMouseDown )
      {
        buttonState = ButtonUIState.Down;
      }
      else if( m_isMouseOver )
      {
        buttonState = ButtonUIState.Hot;
      }

      // Render background region
      Rectangle clientRectangle = this.ClientRectangle;

      // Only the clip rectangle needs filling, and it covers whatever the themed face leaves
      // unpainted.
      using( SolidBrush brush = new SolidBrush( this.Parent.BackColor ) )
      {
        e.Graphics.FillRectangle( brush, e.ClipRectangle );
      }

      this.Theme.PaintButton( e.Graphics, clientRectangle,
        new ButtonUIState( buttonState ), this.ForeColor, this.BackColor, 1.0f );

      //Render the string
      StringFormat stringFormat = ThemedButton.GenericTypographicStringFormat;

      // Each ContentAlignment splits into a horizontal part (Left, Center and Right become Near,
      // Center and Far) and a vertical part (Top, Middle and Bottom become Near, Center and Far).
      // For example, BottomLeft gives Near and Far. Both are set on every paint because the shared
      // format keeps whatever the previous paint left.
      switch( this.TextAlign )
      {
      case System.Drawing.ContentAlignment.BottomCenter:
        stringFormat.Alignment = StringAlignment.Center;
        stringFormat.LineAlignment = StringAlignment.Far;
        break;
      case System.Drawing.ContentAlignment.TopCenter:
        stringFormat.Alignment = StringAlignment.Center;
        stringFormat.LineAlignment = StringAlignment.Near;
        break;
      case System.Drawing.ContentAlignment.MiddleCenter:
        stringFormat.Alignment = StringAlignment.Center;
        stringFormat.LineAlignment = StringAlignment.Center;
        break;
      case System.Drawing.ContentAlignment.BottomLeft:
        stringFormat.Alignment = StringAlignment.Near;
        stringFormat.LineAlignment = StringAlignment.Far;
        break;
      case System.Drawing.ContentAlignment.TopLeft:
        stringFormat.Alignment = StringAlignment.Near;
        stringFormat.LineAlignment = StringAlignment.Near;
        break;
      case System.Drawing.ContentAlignment.MiddleLeft:
        stringFormat.Alignment = StringAlignment.Near;
        stringFormat.LineAlignment = StringAlignment.Center;
        break;
      case System.Drawing.ContentAlignment.BottomRight:
        stringFormat.Alignment = StringAlignment.Far;
        stringFormat.LineAlignment = StringAlignment.Far;
        break;
      case System.Drawing.ContentAlignment.TopRight:
        stringFormat.Alignment = StringAlignment.Far;
        stringFormat.LineAlignment = StringAlignment.Near;
        break;
      case System.Drawing.ContentAlignment.MiddleRight:
        stringFormat.Alignment = StringAlignment.Far;
        stringFormat.LineAlignment = StringAlignment.Center;
        break;
      }

      e.Graphics.DrawString( this.Text, this.Font,
        new SolidBrush( this.ForeColor ), clientRectangle, stringFormat );
    }

    /// <summary>
    /// On the timer tick, the timer is stopped, disposed and cleared before the pressed flag is
    /// reset, so it releases once per SimulatePush.
    /// </summary>
    private void Push( object sender, EventArgs e )
    {
      m_timer.Stop();
      m_timer.Dispose();
      m_timer = null;

      m_isMouseDown = false;
      this.Invalidate();
      this.Update();
    }
  }
}
