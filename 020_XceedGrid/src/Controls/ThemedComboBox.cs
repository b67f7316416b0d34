/*
 * Draws a themed frame and drop-down button over a standard combo box after Windows has done its
 * own painting. After base WndProc handles WM_PAINT or WM_PRINT, RepaintBorders recomputes the
 * edit and button rectangles from the theme. It then picks a button state from the mouse and
 * focus, and paints only the border ring and the button through a clip region. Mouse handlers
 * invalidate the control or the button area so hover and press changes get redrawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms;
using Xceed.UI;

namespace Xceed.Grid.Controls
{
  [ToolboxItem( false )]
  public class ThemedComboBox : System.Windows.Forms.ComboBox
  {
    private const int WM_PAINT = 0x000F;
    private const int WM_LBUTTONUP = 0x0202;
    private const int WM_PRINT = 0x0317;

    /// <summary>
    /// Starts at -1 and is first set by an enabled repaint: 0 when the mouse was outside the button
    /// at that paint, 1 when it was inside. Disabled paints leave it unchanged.
    /// </summary>
    private int m_overButton = -1;
    /// <summary>
    /// Filled by RepaintBorders as an out argument, so mouse hit tests use the rectangle from the
    /// last paint. It stays empty until the first paint.
    /// </summary>
    private Rectangle m_buttonRectangle = Rectangle.Empty;

    internal ThemedComboBox()
    {
      this.SetStyle( ControlStyles.DoubleBuffer, true );
    }

    #region Protected Properties

    ///<summary>
    ///Gets the theme being used by the editor.
    ///</summary>
    internal Theme Theme
    {
      get
      {
        return this.AmbientTheme;
      }
    }

    #endregion

    #region Internal Properties

    /// <summary>
    /// Gets the Theme the control is using or inheriting
    /// </summary>
    internal Xceed.UI.Theme AmbientTheme
    {
      get
      {
        if( this.Parent != null && this.Parent is EditorContainer )
          return ( ( EditorContainer )this.Parent ).Theme;

        return this.DefaultTheme;
      }
    }

    /// <summary>
    /// Gets the default theme to be used with this editor if none is provided
    /// </summary>
    internal Xceed.UI.Theme DefaultTheme
    {
      get
      {
        return ThemeCache.System;
      }
    }

    #endregion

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

      bool isOverButton = m_buttonRectangle.Contains( e.X, e.Y );

      // Invalidates only when the hover state has changed since the last paint, for example when
      // m_overButton is 0 and the pointer is now inside the button. While it is still -1, mouse
      // moves cause no invalidation.
      if( ( isOverButton && m_overButton == 0 ) ||
        ( !isOverButton && m_overButton == 1 ) )
      {
        this.Invalidate( m_buttonRectangle );
      }
    }

    [SecurityPermission( SecurityAction.LinkDemand, UnmanagedCode = true )]
    [SecurityPermission( SecurityAction.InheritanceDemand, UnmanagedCode = true )]
    protected override void WndProc( ref Message m )
    {
      //let the default handling take place
      base.WndProc( ref m );

      // This switch runs after base.WndProc, so the themed parts are drawn over the native
      // painting rather than under it.
      switch( m.Msg )
      {
        case WM_PRINT:
          // For WM_PRINT the target device context arrives in WParam, so the borders go into the
          // printed image instead of onto the window.
          using( Graphics g = System.Drawing.Graphics.FromHdc( m.WParam ) )
            this.RepaintBorders( g );
          break;

        case WM_LBUTTONUP:
          //redraw the button for the released state
          this.Invalidate( m_buttonRectangle );
          break;

        case WM_PAINT:
          using( Graphics g = Graphics.FromHwnd( this.Handle ) )
            this.RepaintBorders( g );
          break;
      }
    }

    private void RepaintBorders( Graphics graphics )
    {
      // The container isolates the clip set below. EndContainer in finally restores the caller's
      // graphics state even when painting throws.
      GraphicsContainer gc = graphics.BeginContainer();

      try
      {
        Color foreColor = this.ForeColor;
        Color backColor = this.BackColor;
        Rectangle clientRectangle = this.ClientRectangle;
        Rectangle editRectangle = Rectangle.Empty;

        Rectangle innerEdgeRectangle = Rectangle.Empty;

        this.Theme.CalculateComboBoxRectangles( clientRectangle, ( this.RightToLeft == RightToLeft.Yes ),
          out editRectangle, out m_buttonRectangle );

        int state = 0;
        if( !this.Enabled )
        {
          state = ButtonUIState.Disabled;
        }
        else if( !m_buttonRectangle.Contains( this.PointToClient( Control.MousePosition ) ) )
        {
          m_overButton = 0;
        }
        else
        {
          m_overButton = 1;
          // Down needs the left button held and the combo box focused. Otherwise a pointer over
          // the button shows Hot.
          if( ( Control.MouseButtons == MouseButtons.Left ) && this.Focused )
          {
            state = ButtonUIState.Down;
          }
          else
          {
            state = ButtonUIState.Hot;
          }
        }

        // The clip region keeps only a 2-pixel ring around the edit area, plus the button. For
        // example, an edit rectangle at (0,0) of 100x20 gives an inner rectangle at (2,2) of
        // 96x16, so the native text area inside it is left untouched.
        using( Region outsideRegion = new Region( editRectangle ) )
        {
          innerEdgeRectangle = editRectangle;
          innerEdgeRectangle.Inflate( -2, -2 );

          outsideRegion.Exclude( innerEdgeRectangle );
          outsideRegion.Union( m_buttonRectangle );


          graphics.SetClip( outsideRegion, CombineMode.Intersect );

          ButtonUIState testState = new ButtonUIState( state );
          this.Theme.PaintComboBox( graphics, clientRectangle, testState, foreColor, backColor, 1d, editRectangle, m_buttonRectangle );
        }
      }
      finally
      {
        graphics.EndContainer( gc );
      }
    }


  }
}
