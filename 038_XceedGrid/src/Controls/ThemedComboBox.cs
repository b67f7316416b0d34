/*
 * Keeps the native combo box painting, then draws its border and drop-down button over it through
 * the grid's Theme. WndProc lets the base handle each message, and after WM_PAINT or WM_PRINT it
 * calls RepaintBorders. RepaintBorders recomputes the button rectangle, derives the hover and
 * pressed state from the live mouse, and clips painting to the border ring plus the button. The
 * mouse handlers only invalidate, using the button rectangle and hover flag left by the last
 * RepaintBorders.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime;
using System.ComponentModel;
using System.Security.Permissions;
using System.Security.Principal;
using Xceed.UI;

namespace Xceed.Grid.Controls
{
  [ ToolboxItem( false ) ]
  public class ThemedComboBox : ComboBox
  {
    /// <summary>
    /// Holds -1 until the first border paint, then 0 when the mouse was outside the button at that
    /// paint and 1 when it was inside.
    /// </summary>
    private int m_overButton = -1;
    /// <summary>
    /// Recomputed on every border paint and Empty until then, so mouse moves before the first paint
    /// never count as over the button.
    /// </summary>
    private Rectangle m_buttonRectangle = Rectangle.Empty;

    internal ThemedComboBox()
    {
      this.SetStyle( ControlStyles.DoubleBuffer, true );
    }

    internal Theme Theme
    {
      get
      {
        return this.AmbientTheme;
      }
    }

    internal Theme AmbientTheme
    {
      get
      {
        if( ( this.Parent != null ) && ( this.Parent is EditorContainer ) )
        {
          EditorContainer container = (EditorContainer)this.Parent;

          return container.Theme;
        }
        return this.DefaultTheme;
      }
    }

    internal Theme DefaultTheme
    {
      get
      {
        return ThemeCache.System;
      }
    }

    protected override void OnMouseEnter( EventArgs e )
    {
      base.OnMouseEnter( e );

      this.Invalidate();
    }

    protected override void OnMouseLeave( EventArgs e )
    {
      base.OnMouseLeave( e );

      this.Invalidate();
    }

    protected override void OnMouseMove( MouseEventArgs e )
    {
      base.OnMouseMove( e );

      bool overButton = m_buttonRectangle.Contains( e.X, e.Y );

      // Repaints the button only when the hover state differs from the last paint. While the flag
      // is -1, neither test matches and nothing is invalidated.
      if( ( overButton && ( m_overButton == 0 ) ) || ( !overButton && ( m_overButton == 1 ) ) )
      {
        this.Invalidate( m_buttonRectangle );
      }
    }

    [ SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode )]
    [ SecurityPermission( SecurityAction.InheritanceDemand, Flags = SecurityPermissionFlag.UnmanagedCode ) ]
    protected override void WndProc( ref Message m )
    {
      // The base runs first so the themed borders are drawn over the native rendering rather than
      // under it.
      base.WndProc( ref m );

      switch( m.Msg )
      {
      case ( int )Win32.WindowMessages.WM_LBUTTONUP:
        // Releasing the left button redraws the button so that its Down look is replaced.
        this.Invalidate( m_buttonRectangle );
        break;

      case ( int )Win32.WindowMessages.WM_PAINT:
        {
          using( Graphics g = Graphics.FromHwnd( this.Handle ) )
          {
            this.RepaintBorders( g );
          }
        }
        break;

      case ( int )Win32.WindowMessages.WM_PRINT:
        {
          // For WM_PRINT the target device context arrives in WParam, so printing draws the same
          // borders.
          using( Graphics g = Graphics.FromHdc( m.WParam ) )
          {
            this.RepaintBorders( g );
          }
        }
        break;
      }
    }

    private void RepaintBorders( Graphics graphics )
    {
      // The container saves the graphics state, so the clip set below is undone in finally even if
      // painting throws.
      GraphicsContainer container = graphics.BeginContainer();

      try
      {
        Color foreColor = this.ForeColor;
        Color backColor = this.BackColor;

        Rectangle clientRectangle = this.ClientRectangle;
        Rectangle outerBorderRectangle = Rectangle.Empty;
        Rectangle innerBorderRectangle = Rectangle.Empty;

        this.Theme.CalculateComboBoxRectangles( clientRectangle,
          ( this.RightToLeft == RightToLeft.Yes ), out outerBorderRectangle,
          out m_buttonRectangle );

        // A disabled box paints as Disabled and leaves the hover flag at its last value. Over the
        // button, Down needs the left button held and keyboard focus; otherwise the state is Hot.
        int state = 0;

        // We must find the UI state
        if( this.Enabled == false )
        {
          state = ButtonUIState.Disabled;
        }
        else if( !m_buttonRectangle.Contains( this.PointToClient( MousePosition ) ) )
        {
          m_overButton = 0;
        }
        else
        {
          m_overButton = 1;

          if( ( MouseButtons == MouseButtons.Left ) && this.Focused )
          {
            state = ButtonUIState.Down;
          }
          else
          {
            state = ButtonUIState.Hot;
          }
        }

        // First sets clip without the ComboBox information area
        using( Region region = new Region( outerBorderRectangle ) )
        {
          // The ring is the outer rectangle minus a copy shrunk by 2 pixels per side; for example,
          // an outer 0,0,100,21 excludes 2,2,96,17. The button rectangle is then added back, so
          // the theme paints only the frame and the button and leaves the natively drawn text area
          // alone.
          innerBorderRectangle = outerBorderRectangle;
          innerBorderRectangle.Inflate( -2, -2 );

          region.Exclude( innerBorderRectangle );
          region.Union( m_buttonRectangle );
          graphics.SetClip( region, CombineMode.Intersect );

          this.Theme.PaintComboBox( graphics, clientRectangle,
            new ButtonUIState( state ), foreColor, backColor, 1.0f, outerBorderRectangle,
          m_buttonRectangle );
        }
      }
      finally
      {
        graphics.EndContainer( container );
      }
    }
  }
}
