using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using Xceed.UI;

namespace Xceed.Grid.Controls
{
  [ToolboxItem( false )]
  public class ThemedButton : System.Windows.Forms.Button
  {
    private System.Windows.Forms.Timer m_timer = null;
    /// <summary>
    /// A private clone is used because OnPaint overwrites the alignment on every paint; changing
    /// the shared GenericTypographic instance would affect other callers.
    /// </summary>
    private static readonly System.Drawing.StringFormat GenericTypographicStringFormat = ( StringFormat )StringFormat.GenericTypographic.Clone();

    private Theme m_theme = null;
    private bool m_isMouseDown = false;
    private bool m_isMouseOver = false;
    private Rectangle m_textRectangle = Rectangle.Empty;

    internal ThemedButton()
    {
      // Turning off Opaque and allowing transparent back colour lets the themed shape draw over
      // the parent's background.
      this.SetStyle( ControlStyles.Opaque, false );
      this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );
      this.BackColor = Color.Transparent;
    }

    protected internal virtual Theme Theme
    {
      get
      {
        if( m_theme != null )
          return m_theme;

        return DefaultTheme;
      }
      set
      {
        //if it is being set to null
        if( value == null )
        {
          // Null clears the override so the getter falls back to DefaultTheme.
          m_theme = null;
          return;
        }

        //if the value is the same as is already there, return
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
    /// Simulates a mouse 'push'
    /// </summary>
    public void SimulatePush()
    {
      // Shows the pressed look now; the timer's first tick releases it, giving a brief visual push
      // without a real click.
      m_isMouseDown = true;
      this.Invalidate();
      // Update forces an immediate repaint, so the pressed state is seen before the timer runs.
      this.Update();

      // Calling this again while a push is pending stops and disposes the pending timer before
      // starting a new one; Push stops and disposes whichever timer the field holds.
      if( m_timer != null )
      {
        m_timer.Stop();
        m_timer.Dispose();
      }
      m_timer = new System.Windows.Forms.Timer();
      m_timer.Tick += new EventHandler( this.Push );
      m_timer.Start();
    }

    /// <summary>
    /// Raises the OnMouseDown event
    /// </summary>
    /// <param name="e"></param>
    protected override void OnMouseDown( MouseEventArgs e )
    {
      // Only the left button gives the pressed look, matching the release test in OnMouseUp.
      if( e.Button == MouseButtons.Left )
        m_isMouseDown = true;

      base.OnMouseDown( e );
      this.Invalidate();
      this.Update();
    }

    /// <summary>
    /// Raises the OnMouseUp event
    /// </summary>
    /// <param name="e"></param>
    protected override void OnMouseUp( MouseEventArgs e )
    {
      if( e.Button == MouseButtons.Left )
        m_isMouseDown = false;

      base.OnMouseUp( e );
      this.Invalidate();
      this.Update();
    }

    /// <summary>
    /// Raises the OnMouseEnter event
    /// </summary>
    /// <param name="e"></param>
    protected override void OnMouseEnter( EventArgs e )
    {
      m_isMouseOver = true;
      base.OnMouseEnter( e );
      this.Invalidate();
      this.Update();
    }

    /// <summary>
    /// Raises the OnMouseLeave event
    /// </summary>
    /// <param name="e"></param>
    protected override void OnMouseLeave( EventArgs e )
    {
      m_isMouseOver = false;
      base.OnMouseLeave( e );
      this.Invalidate();
      this.Update();
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      // Zero is the normal state, used when the button is enabled and neither pressed nor hovered.
      int state = 0;

      base.OnPaint( e );

      //figure out the state of the button
      if( !this.Enabled )
        state = ButtonUIState.Disabled;
      else if( m_isMouseDown )
        state = ButtonUIState.Down;
      else if( m_isMouseOver )
        state = ButtonUIState.Hot;

      //paint the background
      e.Graphics.FillRectangle( new SolidBrush( this.Parent.BackColor ), e.ClipRectangle );

      //now paint the button theme-style
      Theme.PaintButton( e.Graphics, this.ClientRectangle, new ButtonUIState( state ), this.ForeColor, this.BackColor, 1d );

      //determine string layout
      StringFormat sf = ThemedButton.GenericTypographicStringFormat;
      // Alignments not listed keep whatever the shared format held from the previous paint.
      switch( this.TextAlign )
      {
        case ContentAlignment.BottomCenter:
          sf.Alignment = StringAlignment.Center;
          sf.LineAlignment = StringAlignment.Far;
          break;
        case ContentAlignment.TopCenter:
          sf.Alignment = StringAlignment.Center;
          sf.LineAlignment = StringAlignment.Near;
          break;
        case ContentAlignment.MiddleCenter:
          sf.Alignment = StringAlignment.Center;
          sf.LineAlignment = StringAlignment.Center;
          break;
        case ContentAlignment.BottomLeft:
          sf.Alignment = StringAlignment.Near;
          sf.LineAlignment = StringAlignment.Far;
          break;
        case ContentAlignment.TopLeft:
          sf.Alignment = StringAlignment.Near;
          sf.LineAlignment = StringAlignment.Near;
          break;
        case ContentAlignment.MiddleLeft:
          sf.Alignment = StringAlignment.Near;
          sf.LineAlignment = StringAlignment.Center;
          break;
        case ContentAlignment.BottomRight:
          sf.Alignment = StringAlignment.Far;
          sf.LineAlignment = StringAlignment.Far;
          break;
        case ContentAlignment.TopRight:
          sf.Alignment = StringAlignment.Far;
          sf.LineAlignment = StringAlignment.Near;
          break;
        case ContentAlignment.MiddleRight:
          sf.Alignment = StringAlignment.Far;
          sf.LineAlignment = StringAlignment.Center;
          break;
      }

      //draw the text
      e.Graphics.DrawString( this.Text, this.Font, new SolidBrush( this.ForeColor ), this.ClientRectangle, sf );
    }

    //used for SimulatePush
    private void Push( object sender, EventArgs e )
    {
      // The timer is single-shot: it is stopped and released on its first tick.
      m_timer.Stop();
      m_timer.Dispose();
      m_timer = null;
      m_isMouseDown = false;
      this.Invalidate();
      this.Update();
    }
  }
} //end namespace Xceed.Grid.Controls
