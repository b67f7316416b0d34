/*
 * Holds four margin widths and converts between an outer rectangle and the inner one they leave.
 * DeflateRectangle and InflateRectangle undo each other, while Apply and ToSizeF use the total
 * horizontal and vertical margin.
 */
using System.Drawing;

namespace Xceed.DockingWindows.Layout
{
    public class MarginFrame
    {
        // CTOR
        public MarginFrame()
            : this( 0, 0, 0, 0 )
        { }

        public MarginFrame( float left, float right, float top, float bottom )
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        // FIELDS
        public float Left;
        public float Right;
        public float Top;
        public float Bottom;

        // METHODS
        public void Clear()
        {
            Left = 0;
            Top = 0;
            Right = 0;
            Bottom = 0;
        }

        public RectangleF ToRectangleF()
        {
            return new RectangleF( this.Left, this.Top, this.Right, this.Bottom );
        }

        public SizeF ToSizeF()
        {
            return new SizeF( this.Left + this.Right, this.Top + this.Bottom );
        }

        /// <summary>
        /// Shrinks by Left+Right and Top+Bottom and moves the origin by (Left, Top); (0,0,100,50)
        /// with Left=Right=5 and Top=Bottom=2 becomes (5,2,90,46). Nothing is clamped, so margins
        /// wider than the rectangle give a negative width.
        /// </summary>
        public RectangleF DeflateRectangle( RectangleF rectangle )
        {
            rectangle.Width -= this.Left + this.Right;
            rectangle.Height -= this.Top + this.Bottom;
            rectangle.Offset( this.Left, this.Top );
            return rectangle;
        }

        public RectangleF InflateRectangle( RectangleF rectangle )
        {
            rectangle.Width += this.Left + this.Right;
            rectangle.Height += this.Top + this.Bottom;
            rectangle.Offset( -this.Left, -this.Top );
            return rectangle;
        }

        /// <summary>
        /// Widens min, max and default alike by the horizontal total and heightens them by the
        /// vertical total; an infinite maximum stays infinite.
        /// </summary>
        public void Apply( MinMax minmax )
        {
            minmax.Add( Left + Right, Top + Bottom );
        }

        // STATIC
        public static readonly MarginFrame Empty = new MarginFrame( 0, 0, 0, 0 );
    }
}
