/*
 * Holds one cell's layout for a paint pass. Its bounds, display and client rectangles, client
 * position and borders are all fixed at construction. It also has a PaintForeground flag and a
 * per-cell merged style that VisibleRow.UpdatedMergedVisualStyle fills in.
 */
using System;
using System.Drawing;

namespace Xceed.Grid
{
  internal class VisibleCell
  {
    /// <summary>
    /// Shorthand that paints the foreground by default.
    /// </summary>
    public VisibleCell( Cell cell, Rectangle bounds, Rectangle displayRectangle, Rectangle clientRectangle, Point clientPosition, Borders borders )
      : this( cell, bounds, displayRectangle, clientRectangle, clientPosition, borders, true )
    {
    }

    public VisibleCell( Cell cell, Rectangle bounds, Rectangle displayRectangle, Rectangle clientRectangle, Point clientPosition, Borders borders, bool paintForeground )
    {
      if( cell == null )
        throw new ArgumentNullException( "cell" );
      // Rectangle.IsEmpty is true only when X, Y, Width and Height are all zero, so a rectangle
      // such as (5, 0, 0, 0) passes this check.
      if( bounds.IsEmpty )
        throw new ArgumentException( "The rectangle needed to draw the cell is empty.", "bounds" );

      m_cell = cell;
      m_bounds = bounds;
      m_displayRectangle = displayRectangle;
      m_clientRectangle = clientRectangle;
      m_clientPosition = clientPosition;
      m_borders = borders;
      m_paintForeground = paintForeground;
      // Each instance starts with its own fresh style object, so merges on one cell never touch
      // another.
      m_mergedVisualStyle = new StatelessVisualGridElementStyle();
    }

    public Cell Cell
    {
      get
      {
        return m_cell;
      }
    }

    public Rectangle Bounds
    {
      get
      {
        return m_bounds;
      }
    }

		public Rectangle DisplayRectangle
		{
			get
			{
				return m_displayRectangle;
			}
		}

		public Rectangle ClientRectangle
		{
			get
			{
				return m_clientRectangle;
			}
		}

		public Point ClientPosition
		{
			get
			{
				return m_clientPosition;
			}
		}

    public Borders Borders
    {
      get
      {
        return m_borders;
      }
    }

    /// <summary>
    /// The only mutable state, letting the foreground be switched off after construction.
    /// </summary>
    public bool PaintForeground
    {
      get { return m_paintForeground; }
      set { m_paintForeground = value; }
    }

    public StatelessVisualGridElementStyle MergedVisualStyle
    {
      get
      {
        return m_mergedVisualStyle;
      }
    }

    private Cell m_cell;
    private Rectangle m_bounds;
		private Rectangle m_displayRectangle;
		private Rectangle m_clientRectangle;
		private Point m_clientPosition;
    private Borders m_borders;
    private bool m_paintForeground;
    private StatelessVisualGridElementStyle m_mergedVisualStyle;
  }
}
