/*
 * Captures one row's layout for a paint pass: the row's own rectangles, its bottom border, its row
 * selector and, once set, its detail grid area, together with the visible cells it holds.
 * UpdatedMergedVisualStyle merges an incoming style into the row and then into each visible cell,
 * so cells must be added to VisibleCells before it runs to receive the style. Row and row-selector
 * geometry is fixed at construction, while bottom border and detail manager values can be
 * reassigned later.
 */
using System;
using System.Drawing;

namespace Xceed.Grid
{
	internal class VisibleRow
	{
		/// <summary>
		/// detailManager is not checked and may be null.
		/// </summary>
		internal VisibleRow(Row row, DetailGridManager detailManager, Rectangle bounds, Rectangle displayRectangle, Rectangle clientRectangle, Rectangle visibleRectangle, Borders borders, int bottomBorderWidth, Rectangle bottomBorderVisibleRectangle, Rectangle bottomBorderBounds, Point clientPosition, Rectangle rowSelectorBounds, Rectangle rowSelectorDisplayRectangle, Rectangle rowSelectorClientRectangle, Rectangle rowSelectorVisibleRectangle, Point rowSelectorClientPosition )
		{
			if( row == null )
				throw new System.ArgumentNullException( "row" );
			// Throws only when both rectangles are empty, so a row whose body is hidden but whose
			// row selector is shown, or the reverse, is accepted; IsEmpty means all four
			// coordinates are zero.
			if( bounds.IsEmpty && rowSelectorBounds.IsEmpty )
				throw new System.ArgumentException( "The rectangle needed to draw the row and its row selector is empty.", "bounds" );

			m_row = row;
			m_detailManager = detailManager;
			m_bounds = bounds;
			m_borders = borders;
			m_displayRectangle = displayRectangle;
			m_clientRectangle = clientRectangle;
			m_visibleRectangle = visibleRectangle;
			m_bottomBorderWidth = bottomBorderWidth;
			m_bottomBorderVisibleRectangle = bottomBorderVisibleRectangle;
			m_bottomBorderBounds = bottomBorderBounds;
			m_clientPosition = clientPosition;
			m_rowSelectorBounds = rowSelectorBounds;
			m_rowSelectorDisplayRectangle = rowSelectorDisplayRectangle;
			m_rowSelectorClientRectangle = rowSelectorClientRectangle;
			m_rowSelectorVisibleRectangle = rowSelectorVisibleRectangle;
			m_rowSelectorClientPosition = rowSelectorClientPosition;
			m_mergedVisualStyle = new StatelessVisualGridElementStyle();
		}

    public Row Row
    {
      get
      {
        return m_row;
      }
    }

    internal DetailGridManager DetailManager
    {
			get
			{
				return m_detailManager;
			}
    }

		public Rectangle Bounds
		{
			get
			{
				return m_bounds;
			}
		}

		public Borders Borders
		{
			get
			{
				return m_borders;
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

		public Rectangle VisibleRectangle
		{
      get
      {
				return m_visibleRectangle;
      }
		}

		/// <summary>
		/// Bottom border width, visible rectangle and bounds are settable, so layout can adjust the
		/// border after the row is built.
		/// </summary>
		public int BottomBorderWidth
		{
			get
			{
				return m_bottomBorderWidth;
			}
			set
			{
				m_bottomBorderWidth = value;
			}
		}

		public Rectangle BottomBorderVisibleRectangle
		{
			get
			{
				return m_bottomBorderVisibleRectangle;
			}
			set
			{
				m_bottomBorderVisibleRectangle = value;
			}
		}

		public Rectangle BottomBorderBounds
		{
			get
			{
				return m_bottomBorderBounds;
			}
			set
			{
				m_bottomBorderBounds = value;
			}
		}

		public Point ClientPosition
		{
			get
			{
				return m_clientPosition;
			}
		}

		public Rectangle RowSelectorBounds
		{
			get
			{
				return m_rowSelectorBounds;
			}
		}

		public Rectangle RowSelectorDisplayRectangle
		{
			get
			{
				return m_rowSelectorDisplayRectangle;
			}
		}

		public Rectangle RowSelectorClientRectangle
		{
			get
			{
				return m_rowSelectorClientRectangle;
			}
		}

		public Rectangle RowSelectorVisibleRectangle
		{ 
			get
			{
				return m_rowSelectorVisibleRectangle; 
			} 
		}

		public Point RowSelectorClientPosition
		{
			get
			{
				return m_rowSelectorClientPosition;
			}
		}

    /// <summary>
    /// Merges visualStyle into the row's style and then into each visible cell's style. When the
    /// grid clips the current cell's selection and the state is Selection or InactiveSelection, the
    /// current cell is skipped and keeps its own merged style; in every other case all cells
    /// receive the style. Example: with three visible cells, the second current, state Selection
    /// and clipping on, merges happen for the row and cells 0 and 2 only.
    /// </summary>
    public void UpdatedMergedVisualStyle( VisualGridElementState state, StatelessVisualGridElementStyle visualStyle )
    {
      StatelessVisualGridElementStyle.MergeVisualStyles( visualStyle, m_mergedVisualStyle );

      // Count is read once, so the loops assume the list does not change while merging.
      int visibleCellCount = m_visibleCells.Count;

      if( this.Row.GridControl.ClipCurrentCellSelection )
      {
        if( ( state == VisualGridElementState.Selection ) || ( state == VisualGridElementState.InactiveSelection ) )
        {
          for( int i = 0; i < visibleCellCount; i++ )
          {
            VisibleCell visibleCell = m_visibleCells[ i ];

            if( !visibleCell.Cell.IsCurrent )
              StatelessVisualGridElementStyle.MergeVisualStyles( visualStyle, visibleCell.MergedVisualStyle );
          }
        }
        else
        {
          for( int i = 0; i < visibleCellCount; i++ )
            StatelessVisualGridElementStyle.MergeVisualStyles( visualStyle, m_visibleCells[ i ].MergedVisualStyle );
        }
      }
      else
      {
        for( int i = 0; i < visibleCellCount; i++ )
          StatelessVisualGridElementStyle.MergeVisualStyles( visualStyle, m_visibleCells[ i ].MergedVisualStyle );
      }
    }

    public StatelessVisualGridElementStyle MergedVisualStyle
    {
      get
      {
        return m_mergedVisualStyle;
      }
    }

		/// <summary>
		/// The detail manager rectangles and position start as Rectangle.Empty and Point.Empty
		/// until layout assigns them.
		/// </summary>
		internal Rectangle DetailManagerBounds
		{
			get
			{
				return m_detailManagerBounds;
			}
			set
			{
				m_detailManagerBounds = value;
			}
		}

		internal Rectangle DetailManagerDisplayRectangle
		{
			get
			{
				return m_detailManagerDisplayRectangle;
			}
			set
			{
				m_detailManagerDisplayRectangle = value;
			}
		}

		internal Rectangle DetailManagerClientRectangle
		{
			get
			{
				return m_detailManagerClientRectangle;
			}
			set
			{
				m_detailManagerClientRectangle = value;
			}
		}

		internal Rectangle DetailManagerVisibleRectangle
		{
			get
			{
				return m_detailManagerVisibleRectangle;
			}
			set
			{
				m_detailManagerVisibleRectangle = value;
			}
		}

		internal Point DetailManagerClientPosition
		{
			get
			{
				return m_detailManagerClientPosition;
			}
			set
			{
				m_detailManagerClientPosition = value;
			}
		}

		internal Xceed.Grid.Collections.VisibleCellList VisibleCells
		{
			get
			{
				return m_visibleCells;
			}
		}

		private Row m_row;
    private DetailGridManager m_detailManager;
		private Rectangle m_bounds;
		private Borders m_borders;
		private Rectangle m_displayRectangle;
		private Rectangle m_clientRectangle;
		private Rectangle m_visibleRectangle;
		private int m_bottomBorderWidth;
		private Rectangle m_bottomBorderVisibleRectangle;
		private Rectangle m_bottomBorderBounds;
		private Point m_clientPosition;
		private StatelessVisualGridElementStyle m_mergedVisualStyle;
		private Rectangle m_rowSelectorBounds;
		private Rectangle m_rowSelectorDisplayRectangle;
		private Rectangle m_rowSelectorClientRectangle;
		private Rectangle m_rowSelectorVisibleRectangle;
		private Point m_rowSelectorClientPosition;
    private Rectangle m_detailManagerBounds;
		private Rectangle m_detailManagerDisplayRectangle;
		private Rectangle m_detailManagerClientRectangle;
		private Rectangle m_detailManagerVisibleRectangle;
		private Point m_detailManagerClientPosition;
		/// <summary>
		/// Created empty per row; the merge loops above only reach cells added here.
		/// </summary>
		private Xceed.Grid.Collections.VisibleCellList m_visibleCells = new Xceed.Grid.Collections.VisibleCellList();
    }
}
