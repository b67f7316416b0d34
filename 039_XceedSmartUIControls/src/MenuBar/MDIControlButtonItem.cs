/*
 * Draws and sizes the small caption buttons that a menu bar shows for the active MDI child window,
 * while subclasses supply the theme parts, the classic caption button and the click action. Mouse
 * handlers track whether the button is pressed and invalidate the item so PaintForeground redraws
 * it. PaintForeground picks one of three painters by UI style: themed parts per state,
 * ControlPaint caption buttons, or an Office highlight box under a caption glyph stripped of its
 * frame. ActiveMdiChild walks from the parent menu bar to its form to find the window the
 * subclasses act on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.MenuBar
{
  [InternalSmartItem( true )]
  internal abstract class MDIControlButtonItem : SmartItem
  {
    /// <summary>
    /// The close button passes true here; minimize and restore forward the flag they were given.
    /// </summary>
    public MDIControlButtonItem( bool enabled )
    {
      this.Enabled = enabled;
    }

    /// <summary>
    /// Starts true; the setter repaints the item every time, even when the value does not change.
    /// </summary>
    private bool m_parentFormActive = true;
    public bool ParentFormActive
    {
      get
      {
        return m_parentFormActive;
      }
      set
      {
        m_parentFormActive = value;
        this.Invalidate();
      }
    }

    /// <summary>
    /// Each mouse handler invalidates the item so the normal, hot or pressed look is repainted as
    /// the pointer state changes.
    /// </summary>
    protected override void OnMouseEnter( EventArgs e )
    {
      base.OnMouseEnter( e );
      this.Invalidate();
    }

    protected override void OnMouseMove( MouseEventArgs e )
    {
      base.OnMouseMove( e );
      this.Invalidate();
    }

    protected override void OnMouseDown( MouseEventArgs e )
    {
      base.OnMouseDown( e );
      // Cleared only in OnMouseUp, so it stays true while the pointer leaves the item with the
      // button held; the painters also check HasMouseOver.
      m_buttonDown = true;
      this.Invalidate();
    }

    protected override void OnMouseUp( MouseEventArgs e )
    {
      base.OnMouseUp( e );
      m_buttonDown = false;
      this.Invalidate();
    }

    protected override void OnMouseLeave( EventArgs e )
    {
      base.OnMouseLeave( e );
      this.Invalidate();
    }

    private bool m_buttonDown = false;

    /// <summary>
    /// Subclasses return the themed part for each state; ClassicCaptionButton drives both the
    /// WindowsClassic and the Office glyphs.
    /// </summary>
    protected abstract ThemePart ThemePartNormal
    {
      get;
    }

    protected abstract ThemePart ThemePartOver
    {
      get;
    }

    protected abstract ThemePart ThemePartDown
    {
      get;
    }

    protected abstract ThemePart ThemePartDisabled
    {
      get;
    }

    protected abstract CaptionButton ClassicCaptionButton
    {
      get;
    }

    protected override void PaintForeground( SmartItemPaintEventArgs e )
    {
      // UI styles not listed here draw no foreground at all.
      switch( e.SmartPaint.UIStyle )
      {
        case Xceed.SmartUI.UIStyle.UIStyle.WindowsXP:
        case Xceed.SmartUI.UIStyle.UIStyle.Office2007Blend:
        case Xceed.SmartUI.UIStyle.UIStyle.Office2007R2Blend:
        {
          PaintWindowsXP( e );
          break;
        }

        case Xceed.SmartUI.UIStyle.UIStyle.WindowsClassic:
        {
          PaintWindowsClassic( e );
          break;
        }

        case Xceed.SmartUI.UIStyle.UIStyle.Office2000:
        case Xceed.SmartUI.UIStyle.UIStyle.TransparentWindows:
        {
          PaintOffice( e );
          break;
        }
      }
    }

    private void PaintWindowsXP( SmartItemPaintEventArgs e )
    {
      bool enabled = this.Enabled;
      if( e.SmartPaint.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2007Blend || e.SmartPaint.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2007R2Blend )
      {
        // Make these controls(Close,Maximize,Restore,Minimize)Enabled or Disable via the ParentSmartControl,which is the SmartMenuBar
        SmartMenuBar mbar = this.ParentSmartControl as SmartMenuBar;
        if ( mbar != null )
        {			
          if ( !mbar.ParentMDIContainerActivated )
          {
            enabled = false;
          }
        }
      }

      // The pressed part needs both the pointer over the item and the button down; pressing and
      // dragging off shows the normal part.
      if( enabled )
      {
        if( this.HasMouseOver )
        {
          if( m_buttonDown )
          {
            e.SmartPaint.DrawThemePart( this.ThemePartDown, e.Bounds );
          }
          else
          {
            e.SmartPaint.DrawThemePart( this.ThemePartOver, e.Bounds );
          }
        }
        else
        {
          e.SmartPaint.DrawThemePart( this.ThemePartNormal, e.Bounds );
        }
      }
      else
      {
        e.SmartPaint.DrawThemePart( this.ThemePartDisabled, e.Bounds );
      }
    }

    private void PaintWindowsClassic( SmartItemPaintEventArgs e )
    {
      if( this.Enabled )
      {
        // As in the themed painter, the pushed look needs the pointer over the item while the
        // button is held.
        if( this.HasMouseOver && m_buttonDown )
        {
          ControlPaint.DrawCaptionButton( e.Graphics, e.Bounds,
            this.ClassicCaptionButton, ButtonState.Pushed );
        }
        else
        {
          ControlPaint.DrawCaptionButton( e.Graphics, e.Bounds,
            this.ClassicCaptionButton, ButtonState.Normal );
        }
      }
      else
      {
        ControlPaint.DrawCaptionButton( e.Graphics, e.Bounds,
          this.ClassicCaptionButton, ButtonState.Inactive );
      }
    }

    private void PaintOffice( SmartItemPaintEventArgs e )
    {
      if( this.Enabled )
      {
        // Empty means "do not draw": color2 is the highlight border and color1 the fill inset by
        // one pixel. Under TransparentWindows color1 stays empty and a theme part is drawn in its
        // place.
        Color color1 = Color.Empty;
        Color color2 = Color.Empty;

        // A highlight appears if either the pointer is over the item or the button is still held;
        // the selected colors need both.
        if( this.HasMouseOver || m_buttonDown )
        {
          if( this.HasMouseOver && m_buttonDown )
          {
            // (We use transparent windows drawing if toolbar drawing
            //  does not support it.)
            if( e.SmartPaint.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.TransparentWindows )
            {
              e.SmartPaint.DrawThemePart(
                ThemePart.TransparentWindows_WindowControlBoxesSmallDown,
                new Rectangle( 0, 0, e.Bounds.Width - 1,
                  e.Bounds.Height - 1 ) );
            }
            else
            {
              color1 = e.SmartPaint.GetColorFromTheme( ThemeColor.WindowControlButtonListBackSelected );
            }

            color2 = e.SmartPaint.GetColorFromTheme( ThemeColor.WindowControlButtonListBorderSelected );
            e.SmartPaint.ForeColor =
              e.SmartPaint.GetColorFromTheme( ThemeColor.WindowControlButtonListForeGroundSelected );
          }
          else
          {
            // (We use transparent windows drawing if toolbar drawing
            //  does not support it.)
            if( e.SmartPaint.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.TransparentWindows )
            {
              e.SmartPaint.DrawThemePart(
                ThemePart.TransparentWindows_WindowControlBoxesSmallHot,
                new Rectangle( 0, 0, e.Bounds.Width - 1,
                  e.Bounds.Height - 1 ) );
            }
            else
            {
              color1 = e.SmartPaint.GetColorFromTheme(
                ThemeColor.WindowControlButtonListBackHot );
            }

            color2 = e.SmartPaint.GetColorFromTheme( ThemeColor.WindowControlButtonListBorderHot );
            e.SmartPaint.ForeColor =
              e.SmartPaint.GetColorFromTheme( ThemeColor.WindowControlButtonListForeGroundHot );
          }
        }

        if( color2 != Color.Empty )
        {
          e.SmartPaint.DrawRectangle( color2, e.Bounds );
        }

        if( color1 != Color.Empty )
        {
          e.SmartPaint.FillRectangle( color1, new Rectangle( 1, 1,
            e.Bounds.Width - 2, e.Bounds.Height - 2 ) );
        }
      }

      // The glyph is rendered offscreen with ControlPaint, then its frame and face are made
      // transparent, so only the symbol lands on top of the highlight.
      using( Bitmap bitmap = new Bitmap( e.Bounds.Width, e.Bounds.Height ) )
      {
        using( Graphics g = Graphics.FromImage( bitmap ) )
        {
          if( this.Enabled )
          {
            ControlPaint.DrawCaptionButton( g, e.Bounds, this.ClassicCaptionButton, ButtonState.Flat );
          }
          else
          {
            ControlPaint.DrawCaptionButton( g, e.Bounds, this.ClassicCaptionButton, ButtonState.Flat |
              ButtonState.Inactive );
          }
        }

        // Get the amount of border around the caption button (Left and right
        // are equal and up and bottom are equal)
        int borderX = 0;
        // Walks down the diagonal from the top-left corner while pixels match the corner color; if
        // (0,0) and (1,1) match and (2,2) differs, borderX ends at 2.
        Color borderColor = bitmap.GetPixel( borderX, borderX );
        while( borderColor ==
          bitmap.GetPixel( borderX, borderX ) )
        {
          ++borderX;
        }

        // The first diagonal pixel that differs is taken as the face color; it overwrites the
        // frame and later becomes transparent.
        Color colorToBeReplaced =
          bitmap.GetPixel( borderX, borderX );

        // Clear the border
        for( int y = 0; y < borderX; ++y )
        {
          for( int x = 0; x < bitmap.Width; ++x )
          {
            bitmap.SetPixel( x, y, colorToBeReplaced );
          }
        }

        for( int x = 0; x < borderX; ++x )
        {
          for( int y = 0; y < bitmap.Height; ++y )
          {
            bitmap.SetPixel( x, y, colorToBeReplaced );
          }
        }

        // Walks up the diagonal from the bottom-right corner until a pixel differs from the
        // top-left corner color; the rows below and columns right of that point are then
        // overwritten.
        int clearXFromRight = bitmap.Width - 1;
        int clearYFromBottom = bitmap.Height - 1;
        while( bitmap.GetPixel( clearXFromRight, clearYFromBottom ) ==
          borderColor )
        {
          --clearXFromRight;
          --clearYFromBottom;
        }

        for( int y = bitmap.Height - 1; y > clearYFromBottom; --y )
        {
          for( int x = 0; x < bitmap.Width; ++x )
          {
            bitmap.SetPixel( x, y, colorToBeReplaced );
          }
        }

        for( int x = bitmap.Width - 1; x > clearXFromRight; --x )
        {
          for( int y = 0; y < bitmap.Height; ++y )
          {
            bitmap.SetPixel( x, y, colorToBeReplaced );
          }
        }

        // Clear all border pixels
        for( int x = 0; x < bitmap.Width; ++x )
        {
          for( int y = 0; y < bitmap.Height; ++y )
          {
            // Every pixel with the face color, including the overwritten frame, becomes
            // transparent, leaving only the glyph.
            if( bitmap.GetPixel( x, y ) == colorToBeReplaced )
            {
              bitmap.SetPixel( x, y, Color.Transparent );
            }
          }
        }

        // Drawn after the highlight, so the highlight shows through the transparent pixels.
        e.Graphics.DrawImage( bitmap, e.Bounds );
      }
    }

    /// <summary>
    /// The button is square: font height plus half the summed top and bottom margins. For a height
    /// of 13 with margins 3 and 2, the size is 13 + 5/2 = 15, so 15 by 15.
    /// </summary>
    protected override Size CalculateSize( Graphics graphics, Font font, StringFormat format )
    {
      int val = font.Height;
      val += ( this.ContainingCollection.InnerMargins.Top +
        this.ContainingCollection.InnerMargins.Bottom ) / 2;
      return new Size( val, val );
    }

    protected System.Windows.Forms.Form ActiveMdiChild
    {
      get
      {
        // Null when the item is not in a SmartMenuBar or the bar is not on a form; the form's own
        // ActiveMdiChild may also be null.
        SmartMenuBar mbar = this.ParentSmartControl as SmartMenuBar;
        if( mbar != null )
        {
          System.Windows.Forms.Form parent = mbar.FindForm();
          if( parent != null )
          {
            return parent.ActiveMdiChild;
          }
        }

        return null;
      }
    }
  }
}
