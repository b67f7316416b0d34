/*
 * Serves as the base control for small owner-drawn tab strip buttons. It holds two pieces of
 * state, ItemState and Style, and each one invalidates the control only when its value really
 * changes. Mouse events drive ItemState. OnPaint calls the three abstract hooks in a fixed order,
 * background, border, interior, so each later layer paints over the earlier one. Subclasses read
 * ItemState and Style inside those hooks to decide what to draw. VS2003BorderDraw is a shared
 * helper for the two-tone 3D edge.
 */
using System;

using System.Drawing;
using System.Drawing.Drawing2D;

using System.Windows.Forms;

namespace Xceed.DockingWindows.TabStrip
{
    internal abstract class StyledButtonBase : Control
    {
        private DrawItemState m_drawItemState = DrawItemState.Default;
        private RenderStyle m_style = RenderStyle.VS2003;

        public StyledButtonBase()
        {
            // Control accepts Color.Transparent as BackColor only after this style is enabled, so
            // the two lines must stay in this order.
            SetStyle( ControlStyles.SupportsTransparentBackColor, true );
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// These negative inflate amounts let subclasses inset their glyph from the control's
        /// edges.
        /// </summary>
        protected readonly Size c_interiorInflateVS2005 = new Size( -3, -4 );
        protected readonly Size c_interiorInflateVS2003 = new Size( -5, -3 );

        protected readonly Color c_borderColor = Color.FromArgb( 49, 106, 197 );
        protected static readonly Color c_selectedColor = Color.FromArgb( 193, 210, 238 );

        protected abstract void DrawBackground( Graphics g, Rectangle bounds );
        protected abstract void DrawBorder( Graphics g, Rectangle bounds );
        protected abstract void DrawInterior( Graphics g, Rectangle bounds );

        /// <summary>
        /// Holds the current visual state (Default, HotLight or Selected), as set by the mouse
        /// overrides below; the setter skips repainting when the value is unchanged.
        /// </summary>
        public DrawItemState ItemState
        {
            get
            {
                return m_drawItemState;
            }
            set
            {
                if( m_drawItemState != value )
                {
                    m_drawItemState = value;
                    Invalidate();
                }
            }
        }

        public RenderStyle Style
        {
            get
            {
                return m_style;
            }
            set
            {
                if( m_style != value )
                {
                    m_style = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Draws a one-pixel two-tone edge, with color1 along the left and top and color2 along the
        /// right and bottom. The points use Width and Height as the right and bottom coordinates,
        /// which line up with the edges when bounds starts at 0,0, as ClientRectangle does. The
        /// one-pixel shrink keeps those lines inside the control.
        /// </summary>
        protected void VS2003BorderDraw( Graphics g, Rectangle bounds, Color color1, Color color2 )
        {
            var adjustedBounds = new Rectangle( bounds.X, bounds.Y,
                                                bounds.Width - 1, bounds.Height - 1 );

            using( var Color1Pen = new Pen( color1 ) )
            {
                g.DrawLines( Color1Pen, new Point[] { new Point( adjustedBounds.X, adjustedBounds.Height ),
                                                new Point( adjustedBounds.X, adjustedBounds.Y ), 
                                                new Point( adjustedBounds.Width, adjustedBounds.Y ) } );
            }

            using( var Color2Pen = new Pen( color2 ) )
            {
                g.DrawLines( Color2Pen, new Point[] { new Point( adjustedBounds.Width, adjustedBounds.Y ), 
                                                new Point( adjustedBounds.Width, adjustedBounds.Height ), 
                                                new Point( adjustedBounds.X, adjustedBounds.Height ) } );
            }
        }

        #region Overridden members
        protected override void OnMouseEnter( EventArgs e )
        {
            this.ItemState = DrawItemState.HotLight;
            base.OnMouseEnter( e );
        }

        protected override void OnMouseLeave( EventArgs e )
        {
            this.ItemState = DrawItemState.Default;
            base.OnMouseLeave( e );
        }

        /// <summary>
        /// VS2003 has a pressed look (Selected), while VS2005 has none and stays HotLight.
        /// </summary>
        protected override void OnMouseDown( MouseEventArgs e )
        {
            if( Style != RenderStyle.VS2005 )
                this.ItemState = DrawItemState.Selected;
            else
                this.ItemState = DrawItemState.HotLight;
            base.OnMouseDown( e );
        }

        protected override void OnMouseUp( MouseEventArgs e )
        {
            // Releasing the button always goes back to HotLight; only OnMouseLeave restores
            // Default.
            this.ItemState = DrawItemState.HotLight;
            base.OnMouseUp( e );
        }

        protected override void OnPaint( PaintEventArgs e )
        {
            Graphics g = e.Graphics;
            // All three layers receive the same client rectangle, and the call order sets the
            // stacking: fill, then edge, then glyph.
            DrawBackground( g, this.ClientRectangle );
            DrawBorder( g, this.ClientRectangle );
            DrawInterior( g, this.ClientRectangle );
        }
        #endregion
    }
}
