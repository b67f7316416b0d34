/*
 * Records where a fixed column splitter is drawn. Bounds, display and client rectangles, client
 * position and borders are set at construction. A visible rectangle and region are assigned
 * afterwards through the internal setters, and a list holds the visible rows beside it.
 * IncreaseHeight lets layout grow the splitter after creation.
 */
using System.Drawing;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
	internal class VisibleFixedColumnSplitter
	{
		public VisibleFixedColumnSplitter( FixedColumnSplitter fixedColumnSplitter, Rectangle bounds, Rectangle displayRectangle, Rectangle clientRectangle, Point clientPosition, Borders borders )
		{
			if( fixedColumnSplitter == null )
				throw new System.ArgumentNullException( "margin" );

			m_fixedColumnSplitter = fixedColumnSplitter;
			m_bounds = bounds;
			m_displayRectangle = displayRectangle;
			m_clientRectangle = clientRectangle;
			m_clientPosition = clientPosition;
			m_borders = borders;
		}

		public FixedColumnSplitter FixedColumnSplitter
		{
			get
			{
				return m_fixedColumnSplitter;
			}
		}

		public Rectangle Bounds
		{
			get
			{
				return m_bounds;
			}
		}

		/// <summary>
		/// Rectangle.Empty until SetVisibleRectangle is called.
		/// </summary>
		public Rectangle VisibleRectangle
		{ 
			get
			{
				return m_visibleRectangle; 
			} 
		}

		/// <summary>
		/// null until SetVisibleRegion is called.
		/// </summary>
		public System.Drawing.Drawing2D.RegionData VisibleRegion
		{
			get
			{
				return m_visibleRegion;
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

		public VisibleRowList VisibleRows
		{
			get
			{
				return m_visibleRows;
			}
		}

		/// <summary>
		/// Adds the same increment to the three layout rectangles but leaves the visible rectangle
		/// and region unchanged; a negative increment shrinks them, so a height of 20 with -5
		/// becomes 15.
		/// </summary>
		internal void IncreaseHeight( int increment )
		{
			m_bounds.Height += increment;
			m_displayRectangle.Height += increment;
			m_clientRectangle.Height += increment;
    }

		internal void SetVisibleRectangle( Rectangle visibleRectangle )
		{
			m_visibleRectangle = visibleRectangle;
		}

		internal void SetVisibleRegion ( System.Drawing.Drawing2D.RegionData visibleRegion )
		{
			m_visibleRegion = visibleRegion;
		}

		private FixedColumnSplitter m_fixedColumnSplitter;
    private Rectangle m_bounds;
		private Rectangle m_displayRectangle;
		private Rectangle m_visibleRectangle;
		private System.Drawing.Drawing2D.RegionData m_visibleRegion;
		private Rectangle m_clientRectangle;
		private Point m_clientPosition;
    private Borders m_borders;
    /// <summary>
    /// Created empty per instance and exposed without a setter, so callers fill this one list in
    /// place.
    /// </summary>
    private VisibleRowList m_visibleRows = new VisibleRowList();
	}
}
