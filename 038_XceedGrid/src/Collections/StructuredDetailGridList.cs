/*
 * Holds the detail grids under one data row and lets row navigation move through them, delegating
 * to each paintable detail grid's own first and last row lookups. Next and previous lookups find
 * the current grid's position with ListIndexOf, then try the sibling grids, moving
 * paintIndexOffset by one when a row is found in another grid. Insert and remove set each grid's
 * ContainingList and Index. ClearWithoutRaisingEvent detaches all grids while the root grid's
 * paint manager is told about the change in paintable rows, and it prunes the selection.
 */
using System;

namespace Xceed.Grid.Collections
{
  internal class StructuredDetailGridList : ReadOnlyDetailGridList, IStructuredList
  {
    internal StructuredDetailGridList( DataRow parentDataRow )
    {
      m_structuredListImpl = new IStructuredListImpl( StructuredListType.DetailGrid, parentDataRow );
    }

    #region IStructuredList Members

    public GridElement Parent
    {
      get
      {
        return m_structuredListImpl.Parent;
      }
      set
      {
        m_structuredListImpl.Parent = value;
      }
    }

    public StructuredListType ListType
    {
      get
      {
        return m_structuredListImpl.ListType;
      }
    }

    public bool IsInGridBody()
    {
      return m_structuredListImpl.IsInGridBody();
    }

    public bool IsInFixedHeaderFooter()
    {
      return m_structuredListImpl.IsInFixedHeaderFooter();
    }

    /// <summary>
    /// Returns the first non-null row from the paintable grids in order; grids that give null are
    /// passed over, and an empty list gives null.
    /// </summary>
    public Row GetFirstRow( RowState rowState, ref int paintIndexOffset )
    {
      int count = this.Count;

      for( int i = 0; i < count; i++ )
      {
        DetailGrid detailGrid = ( DetailGrid )this.ListGetItem( i );

        if( detailGrid.GetPaintableAssumingParentIsPaintable() )
        {
          Row detailRow = detailGrid.GetFirstRow( rowState, ref paintIndexOffset );

          if( detailRow != null )
            return detailRow;
        }
      }

      return null;
    }

    /// <summary>
    /// Mirror of GetFirstRow, trying the grids from the last one back.
    /// </summary>
    public Row GetLastRow( RowState rowState, ref int paintIndexOffset )
    {
      for( int i = ( this.Count - 1 ); i >= 0; i-- )
      {
        DetailGrid detailGrid = ( DetailGrid )this.ListGetItem( i );

        if( detailGrid.GetPaintableAssumingParentIsPaintable() )
        {
          Row detailRow = detailGrid.GetLastRow( rowState, ref paintIndexOffset );

          if( detailRow != null )
            return detailRow;
        }
      }

      return null;
    }

    /// <summary>
    /// Throws ArgumentException unless currentElement is a DetailGrid. Only the grids after it are
    /// searched, and null means none of them has a qualifying row.
    /// </summary>
    public Row GetNextRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      DetailGrid currentGrid = currentElement as DetailGrid;

      if( currentGrid == null )
        throw new ArgumentException( "currentElement must be a DetailGrid." );

      // Find the next DetailGrid
      int count = this.Count;

      for( int i = ( this.ListIndexOf( currentGrid ) + 1 ); i < count; i++ )
      {
        currentGrid = ( DetailGrid )this.ListGetItem( i );

        if( currentGrid.GetPaintableAssumingParentIsPaintable() )
        {
          Row detailRow = currentGrid.GetFirstRow( rowState, ref paintIndexOffset );

          if( detailRow != null )
          {
            // One step is added for crossing into a later grid, on top of any steps that grid's
            // own lookup counted.
            paintIndexOffset++;

            return detailRow;
          }
        }
      }

      return null;
    }

    public Row GetPreviousRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      DetailGrid currentGrid = currentElement as DetailGrid;

      if( currentGrid == null )
        throw new ArgumentException( "currentElement must be a DetailGrid." );

      // Mirror of GetNextRow, searching the earlier grids from nearest to farthest and taking one
      // step back when a row is found.
      for( int i = ( this.ListIndexOf( currentGrid ) - 1 ); i >= 0; i-- )
      {
        currentGrid = ( DetailGrid )this.ListGetItem( i );

        if( currentGrid.GetPaintableAssumingParentIsPaintable() )
        {
          Row detailRow = currentGrid.GetLastRow( rowState, ref paintIndexOffset );

          if( detailRow != null )
          {
            paintIndexOffset--;

            return detailRow;
          }
        }
      }

      return null;
    }

    #endregion

    protected override void OnSet( int index, Object oldValue, Object newValue, ref bool cancel )
    {
      // Assigning through the indexer is always rejected.
      throw new NotSupportedException( "The indexer is not supported by a StructuredGroupList object." );
    }

    protected override void OnClear( ref bool cancel )
    {
      // Each grid is detached and its Index reset to -1 before the base clear runs.
      for( int i = ( this.Count - 1 ); i >= 0; i-- )
      {
        DetailGrid detailGrid = this[ i ];
        detailGrid.ContainingList = null;
        detailGrid.Index = -1;
      }

      base.OnClear( ref cancel );
    }

    protected override void OnInsertComplete( int index, object value )
    {
      base.OnInsertComplete( index, value );

      DetailGrid detailGrid = ( DetailGrid )value;
      // Only the inserted grid's Index is set here; the navigation methods find a grid's position
      // with ListIndexOf.
      detailGrid.Index = index;
      detailGrid.ContainingList = this;
    }

    protected override void OnRemoveComplete( int index, Object value )
    {
      DetailGrid detailGrid = ( DetailGrid )value;
      // The grid is detached before base.OnRemoveComplete runs.
      detailGrid.ContainingList = null;
      detailGrid.Index = -1;

      base.OnRemoveComplete( index, value );
    }

    internal void ClearWithoutRaisingEvent( bool parentDataRowPaintable, MasterGrid rootGrid )
    {
      int count = this.Count;

      // An empty list is left untouched, and the paint manager is not called.
      if( count > 0 )
      {
        Row firstVisibleRowFromGridBefore = null;
        Row lastVisibleRowFromGridAfter = null;

        // Finds the rows just outside this block: the paintable row before its first row, and the
        // one after its last row, with the same offset threaded through all four lookups. These
        // bounds go to each grid's paintable-state update and to EndChangePaintableRowState.
        if( parentDataRowPaintable )
        {
          // Determine the offset index of the first visible Row in this DataRow.
          int pIndexOffset = 0;
          firstVisibleRowFromGridBefore = this.GetFirstRow( RowState.Paintable, ref pIndexOffset );

          if( ( firstVisibleRowFromGridBefore != null ) && ( rootGrid != null ) )
          {
            firstVisibleRowFromGridBefore = rootGrid.GetPreviousGridRow( firstVisibleRowFromGridBefore, RowState.Paintable, ref pIndexOffset );

            // Determine the offset index of the last visible Row in this DataRow
            Row lastVisibleRowFromGridBefore = this.GetLastRow( RowState.Paintable, ref pIndexOffset );
            lastVisibleRowFromGridAfter = rootGrid.GetNextGridRow( lastVisibleRowFromGridBefore, RowState.Paintable, ref pIndexOffset );
          }
        }

        if( rootGrid != null )
        {
          rootGrid.GridControl.PaintManager.BeginChangePaintableRowState();
        }

        try
        {
          // Grids are removed from the end so ArrayRemoveAt does not shift the ones still to be
          // visited; a paintable grid has its rows' paintable state updated before it is detached.
          for( int i = ( count - 1 ); i >= 0; i-- )
          {
            DetailGrid grid = this[ i ];

            if( parentDataRowPaintable && grid.GetPaintableAssumingParentIsPaintable() )
            {
              grid.UpdatePaintableStateOfAllRowsOnVisibleChanged( false, firstVisibleRowFromGridBefore, lastVisibleRowFromGridAfter );
            }

            grid.ResetContainingListWithoutRaisingEvent( true );
            this.ArrayRemoveAt( i );

            if( rootGrid != null )
            {
              RowList selectedRows = rootGrid.SelectedRows;

              // Once a grid is detached, selected rows whose GetRootGrid returns null are removed,
              // scanning backward so RemoveAt does not skip entries.
              for( int j = ( selectedRows.Count - 1 ); j >= 0; j-- )
              {
                if( selectedRows[ j ].GetRootGrid() == null )
                {
                  selectedRows.RemoveAt( j );
                }
              }
            }
          }
        }
        finally
        {
          // The change bracket is closed in finally, so a failure during removal still ends it.
          if( rootGrid != null )
          {
            rootGrid.GridControl.PaintManager.EndChangePaintableRowState( firstVisibleRowFromGridBefore );
          }
        }
      }
    }

    IStructuredListImpl m_structuredListImpl;
  }
}
