/*
 * Draws the one-pixel border of a top-level menu drop-down. Intersection holds a strip of the
 * border. When that strip is exactly one pixel high, a themed line is drawn across it, inset one
 * pixel at each end, and the clip is narrowed to it. The light outer rectangle is drawn after
 * that.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.Controls.MenuBar
{
  internal class TopMenuBorders : SmartBorders
  {
    public TopMenuBorders()
      : base( 1, 1, 1, 1 )
    {
    }

    protected override void OnPaint( SmartPaintEventArgs e )
    {
      if( ( m_intersection.Height > 0 ) && ( m_intersection.Width > 0 ) )
      {
        // Remove 1 on the height because last pixel is not painted for lines.
        Rectangle intersection = new Rectangle( m_intersection.Left + 1, m_intersection.Top, m_intersection.Width - 2, 1 );

        if( ( intersection.Width > 0 ) && ( m_intersection.Height == 1 ) )
        {
          if( e.SmartPaint.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003Silver )
            e.SmartPaint.DrawLine( e.SmartPaint.GetColorFromTheme( ThemeColor.ButtonShadow ), intersection.Location, new Point( intersection.Right - 1, intersection.Top ) );
          else
            e.SmartPaint.DrawLine( e.SmartPaint.GetColorFromTheme( ThemeColor.Border ), intersection.Location, new Point( intersection.Right - 1, intersection.Top ) );

          // The clip set here is still in effect for the DrawRectangle call below.
          e.SmartPaint.SetClip( intersection );
        }
      }

      e.SmartPaint.DrawRectangle( e.SmartPaint.GetColorFromTheme( ThemeColor.ControlLightLight ), e.Bounds );

      base.OnPaint( e );
    }

    internal Rectangle Intersection
    {
      set
      {
        // Repaints only when the value actually changes.
        if( m_intersection.Equals( value ) == false )
        {
          m_intersection = value;
          this.Refresh();
        }
      }
    }

    Rectangle m_intersection = Rectangle.Empty;
  }
}
