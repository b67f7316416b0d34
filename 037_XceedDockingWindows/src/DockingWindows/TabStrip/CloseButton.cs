/*
 * Draws a tab strip button showing an X glyph by filling in the three paint hooks that
 * StyledButtonBase calls in order: background, border, interior. The base class keeps the
 * mouse-driven ItemState and the Style, and each hook reads them to choose between two looks. In
 * VS2005 style the button has a tinted fill and a one-pixel frame while hot. In VS2003 style it
 * has a raised or sunken two-tone edge. The X glyph itself is drawn the same way in both styles.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.DockingWindows.TabStrip
{
    [ToolboxItem( false ), Browsable( false )]
    internal class CloseButton : StyledButtonBase
    {
        public CloseButton()
        {
        }

        protected override void DrawBackground( Graphics g, Rectangle bounds )
        {
            // Only VS2005 fills, and only while hot; in every other case nothing is filled, so the
            // transparent back color set by the base class shows through.
            if( ( Style == RenderStyle.VS2005 ) && ( ItemState == DrawItemState.HotLight ) )
                g.FillRectangle( new SolidBrush( c_selectedColor ), bounds );
        }

        protected override void DrawBorder( Graphics g, Rectangle bounds )
        {
            // GDI+ DrawRectangle covers Width+1 by Height+1 pixels, so shrinking by one keeps the
            // right and bottom edges of the frame inside the client area.
            var adjustedBounds = new Rectangle( bounds.X, bounds.Y,
                                                bounds.Width - 1, bounds.Height - 1 );

            if( Style == RenderStyle.VS2005 )
            {
                if( ItemState == DrawItemState.HotLight )
                    using( Pen p = new Pen( c_borderColor ) )
                    {
                        g.DrawRectangle( p, adjustedBounds );
                    }
            }
            else
            {
                // In VS2003 style a light top-left with a dark bottom-right reads as raised while
                // hot, and swapping the two colors while pressed reads as sunken.
                if( ItemState == DrawItemState.HotLight )
                    VS2003BorderDraw( g, bounds, Color.White, Color.Black );

                if( ItemState == DrawItemState.Selected )
                    VS2003BorderDraw( g, bounds, Color.Black, Color.White );
            }
        }

        protected override void DrawInterior( Graphics g, Rectangle bounds )
        {
            var adjustedBounds = new Rectangle( bounds.X, bounds.Y,
                                                bounds.Width, bounds.Height );
            // Negative inflate amounts shrink every side. For a 16x16 client, (0,0,16,16) becomes
            // X 3, Y 4, Right 13, Bottom 12. The VS2005 inset is used whatever the Style.
            adjustedBounds.Inflate( c_interiorInflateVS2005 );

            using( Pen p = new Pen( Color.Black ) )
            {
                // Each diagonal is drawn twice, one pixel apart, to give a two-pixel stroke. With
                // the numbers above this draws (3,4)-(12,12) and then (4,4)-(13,12).
                g.DrawLine( p, new Point( adjustedBounds.Left, adjustedBounds.Top ),
                            new Point( adjustedBounds.Right - 1, adjustedBounds.Bottom ) );
                g.DrawLine( p, new Point( adjustedBounds.Left + 1, adjustedBounds.Top ),
                            new Point( adjustedBounds.Right, adjustedBounds.Bottom ) );
            }

            using( Pen p = new Pen( Color.Black ) )
            {
                // This is the mirrored pair that completes the X: (12,4)-(3,12) and (13,4)-(4,12)
                // in the 16x16 example.
                g.DrawLine( p, new Point( adjustedBounds.Right - 1, adjustedBounds.Top ),
                            new Point( adjustedBounds.Left, adjustedBounds.Bottom ) );
                g.DrawLine( p, new Point( adjustedBounds.Right, adjustedBounds.Top ),
                            new Point( adjustedBounds.Left + 1, adjustedBounds.Bottom ) );
            }
        }
    }
}
