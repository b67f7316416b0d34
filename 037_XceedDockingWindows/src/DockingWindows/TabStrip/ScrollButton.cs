/*
 * Draws a small tab-strip scroll button that paints no background, adds a border only in hot or
 * pressed state, and draws a triangular arrow whose direction follows
 * PreviousScrollButtonDirection. The arrow is outlined in black and filled only when the button is
 * enabled, so a disabled button shows a hollow arrow. Changing the direction invalidates the
 * control, so the arrow is redrawn on the next paint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Xceed.DockingWindows.TabStrip
{
    [ToolboxItem( false )]
    [Browsable( false )]
    internal class ScrollButton : StyledButtonBase
    {
		/// <summary>
		/// Defaults to true, which draws the arrow with its flat side on the left and its tip on
		/// the right.
		/// </summary>
		private bool m_PreviousScrollButtonDirection = true;

		public ScrollButton()
        {
        }

		public bool PreviousScrollButtonDirection
		{
			get
			{
				return m_PreviousScrollButtonDirection;
			}
			set
			{
				// Invalidate is called only on a real change, which avoids needless repaints when
				// the same value is assigned again.
				if( m_PreviousScrollButtonDirection != value )
				{
					m_PreviousScrollButtonDirection = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Deliberately empty, so the base class paints no background behind the arrow.
		/// </summary>
		protected override void DrawBackground( System.Drawing.Graphics g, System.Drawing.Rectangle bounds )
		{
		}

		protected override void DrawBorder( Graphics g, Rectangle bounds )
		{
			Rectangle rect = new Rectangle( bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1 );

			// Hot and pressed states pass the same two colours in swapped order; any other state
			// draws no border.
			if( this.ItemState == DrawItemState.HotLight )
			{
				VS2003BorderDraw( g, bounds, Color.White, Color.Black );
			}
			if( this.ItemState == DrawItemState.Selected )
			{
				VS2003BorderDraw( g, bounds, Color.Black, Color.White );
			}
		}

		protected override void DrawInterior( Graphics g, Rectangle bounds )
		{
			Rectangle interiorBounds = new Rectangle( bounds.X, bounds.Y, bounds.Width, bounds.Height );
			// The arrow is drawn inside the bounds after adjusting them by this constant, not
			// across the full button.
			interiorBounds.Inflate( this.c_interiorInflateVS2003 );

			using( Pen blackPen = new Pen( System.Drawing.Color.Black ) )
			{
				System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();

				// Draw the arrow in the center
				if (m_PreviousScrollButtonDirection)
				{
					// The tip is two points one pixel apart, giving a short vertical edge rather
					// than a sharp point; with Top 4 and Height 8, the tip sits at y 8 and 9.
					Point[] points = { new Point(interiorBounds.Left, interiorBounds.Top),
										 new Point(interiorBounds.Left, interiorBounds.Bottom),
										 new Point(interiorBounds.Right, interiorBounds.Top + (interiorBounds.Height / 2) + 1),
										 new Point(interiorBounds.Right, interiorBounds.Top + (interiorBounds.Height / 2)) };
					graphicsPath.AddLines( points );
					graphicsPath.CloseFigure();

					g.DrawPath( blackPen, graphicsPath );
				}
				else
				{
					// Mirror of the other branch: the flat side is on the right and the tip on the
					// left.
					Point[] points = { new Point(interiorBounds.Right, interiorBounds.Top),
										 new Point(interiorBounds.Right, interiorBounds.Bottom),
										 new Point(interiorBounds.Left, interiorBounds.Top + (interiorBounds.Height / 2) + 1),
										 new Point(interiorBounds.Left, interiorBounds.Top + (interiorBounds.Height / 2)) };
					graphicsPath.AddLines( points );
					graphicsPath.CloseFigure();

					g.DrawPath( blackPen, graphicsPath );
				}

				// Fill only if the button is enabled
				if( this.Enabled )
				{
					// The outline above is drawn in every state, so the fill is the only
					// difference between enabled and disabled.
					using( SolidBrush blackBrush = new SolidBrush( Color.Black ) )
					{
						g.FillPath( blackBrush, graphicsPath );
					}
				}
			}
		}
	}
}
