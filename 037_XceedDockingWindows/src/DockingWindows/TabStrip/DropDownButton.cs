/*
 * Draws a drop-down button for the tab strip. It keeps CloseButton's background and border
 * painting and replaces only the interior with a filled, downward-pointing triangle. IsActive adds
 * a two-pixel bar above the triangle, and setting it repaints the control only when the value
 * actually changes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Windows.Forms;

namespace Xceed.DockingWindows.TabStrip
{
    [ToolboxItem( false ), Browsable( false )]
    internal class DropDownButton : CloseButton
    {
        private bool m_isActive;

        public DropDownButton()
        {
        }

        /// <summary>
        /// This is applied after the shared inset to trim two more pixels from the top and from the
        /// bottom before the triangle is placed.
        /// </summary>
        protected readonly Size c_interiorOffsetVS2005 = new Size( 0, -2 );

        public bool IsActive
        {
            get
            {
                return m_isActive;
            }

            set
            {
                if( m_isActive != value )
                {
                    m_isActive = value;
                    Invalidate();
                }
            }
        }

        protected override void DrawInterior( Graphics g, Rectangle bounds )
        {
            using( Pen p = new Pen( Color.Black ) )
            {
                // Width is cut by one before the shared inset. For a 16x16 client, (0,0,15,16)
                // inflated by (-3,-4) gives X 3, Y 4, Right 12, Bottom 12.
                var adjustedBounds = new Rectangle( bounds.X, bounds.Y,
                                                    bounds.Width - 1, bounds.Height );
                adjustedBounds.Inflate( c_interiorInflateVS2005 );

                if( IsActive )
                {
                    // The bar spans the inset width on rows Top and Top+1, which are rows 4 and 5
                    // in the example.
                    g.DrawLine( p, new Point( adjustedBounds.Right, adjustedBounds.Top ),
                                new Point( adjustedBounds.Left, adjustedBounds.Top ) );
                    g.DrawLine( p, new Point( adjustedBounds.Right, adjustedBounds.Top + 1 ),
                                new Point( adjustedBounds.Left, adjustedBounds.Top + 1 ) );
                }

                // Inflating by (0,-2) gives Y 6 and Bottom 10. Moving Y down by 2 then gives Y 8
                // and Bottom 12, which leaves a gap below the bar.
                adjustedBounds.Inflate( c_interiorOffsetVS2005 );
                adjustedBounds.Y += 2;

                GraphicsPath gp = new GraphicsPath();
                // In the example the points are (12,8), (3,8), (7,12) and (8,12): a flat top edge
                // narrowing to a two-pixel tip, closed back to the start.
                gp.AddLines( new Point[] { new Point( adjustedBounds.Right, adjustedBounds.Top ), 
                                                new Point( adjustedBounds.Left, adjustedBounds.Top ),
										new Point( adjustedBounds.Right / 2 + 1, adjustedBounds.Bottom), 
                                                new Point( adjustedBounds.Right / 2 + 2, adjustedBounds.Bottom) } );
                gp.CloseFigure();
                // The outline is stroked and then filled with the same black, so the edge pixels
                // are covered as well as the inside.
                g.DrawPath( p, gp );

                using( SolidBrush b = new SolidBrush( Color.Black ) )
                {
                    g.FillPath( b, gp );
                }
            }
        }
    }
}
