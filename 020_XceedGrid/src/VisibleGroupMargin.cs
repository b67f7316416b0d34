/*
 * Records where a group margin is drawn. Its rectangles, client position and borders are fixed at
 * construction, the rows it spans are collected in VisibleRows, and IncreaseHeight stretches it
 * vertically.
 */
using System.Drawing;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
	internal class VisibleGroupMargin
	{
		/// <summary>
		/// Unlike VisibleCell, no rectangle is validated here; only a null margin is rejected.
		/// </summary>
		public VisibleGroupMargin( GroupMargin margin, Rectangle bounds, Rectangle displayRectangle, Rectangle clientRectangle, Point clientPosition, Borders borders )
		{
			if( margin == null )
				throw new System.ArgumentNullException( "margin" );

			m_sideMargin = margin;
			m_bounds = bounds;
			m_displayRectangle = displayRectangle;
			m_clientRectangle = clientRectangle;
			m_clientPosition = clientPosition;
			m_borders = borders;
		}

    public GroupMargin GroupSideMargin
    {
      get
      {
        return m_sideMargin;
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

    public VisibleRowList VisibleRows
    {
      get
      {
        return m_visibleRows;
      }
    }

		/// <summary>
		/// Grows bounds, display and client rectangles by the same amount so they stay in step; Y
		/// and widths are untouched.
		/// </summary>
		internal void IncreaseHeight( int increment )
		{
			m_bounds.Height += increment;
			m_displayRectangle.Height += increment;
			m_clientRectangle.Height += increment;
		}

    private GroupMargin m_sideMargin;
    private Rectangle m_bounds; //in GroupLevel space
		private Rectangle m_displayRectangle;
		private Rectangle m_clientRectangle;
		private Point m_clientPosition;
		private Borders m_borders;
    private VisibleRowList m_visibleRows = new VisibleRowList();
	}
}
