/*
 * Tracks the selected rows of one master grid and keeps each row's selected flag and the grid's
 * SelectedRowsChanged notification in step with the list. Inserts throw for rows of another root
 * grid and are cancelled for rows already flagged selected. Completed inserts and removals flip
 * the row's flag and notify the grid. ResetTo replaces the selection with at most one row.
 * InternalAddRange extends a range from a saved anchor across repeated calls, and any add, remove,
 * clear or reset made outside such a call ends the range.
 */
namespace Xceed.Grid.Collections
{
  public class SelectedRowList : RowList
  {
    /// <summary>
    /// Walks from startingRow toward endingRow over paintable rows and selects each one that can be
    /// selected, including endingRow itself, because the step that lands on it selects it before
    /// the loop test stops. Without keepCurrentSelection, the old selection is first replaced by
    /// startingRow alone.
    /// </summary>
    public void AddRange( Row startingRow, Row endingRow, bool keepCurrentSelection )
    {
      if( startingRow == null )
        throw new System.ArgumentNullException( "startingRow" );

      if( endingRow == null )
        throw new System.ArgumentNullException( "endingRow" );

      int compareRowsResult = endingRow.CompareTo( startingRow );

      if( keepCurrentSelection )
      {
        if( ( startingRow.CanBeSelected ) && ( ( startingRow.IsSelected ) == false ) )
        {
          this.InternalAdd( startingRow );
        }

      }
      else
      {
        this.ResetTo( startingRow.CanBeSelected ? startingRow : null );
      }

      MasterGrid rootGrid = m_rootGrid.GetRootGrid();

      while( ( startingRow != null ) && ( startingRow != endingRow ) )
      {
        int paintIndexOffset = 0;

        // Only a CompareTo result of exactly 1 walks forward; any other result walks backward. A
        // null step, the edge of the grid, ends the loop.
        if( compareRowsResult == 1 )
        {
          startingRow = rootGrid.GetNextGridRow( startingRow, RowState.Paintable, ref paintIndexOffset );
        }
        else
        {
          startingRow = rootGrid.GetPreviousGridRow( startingRow, RowState.Paintable, ref paintIndexOffset );
        }

        if( ( startingRow != null ) && ( startingRow.CanBeSelected ) )
        {
          startingRow.IsSelected = true;
        }
      }
    }


    /// <summary>
    /// Unselects every listed row except row, then empties the storage and refills it with
    /// ArrayClear and ArrayAdd instead of the List* calls. It then makes sure row is flagged
    /// selected and raises SelectedRowsChanged once.
    /// </summary>
    public void ResetTo( Row row )
    {
      if( m_inAddRange == false )
      {
        m_inRangeSelection = false;
      }

      int count = this.Count;

      // An empty list with no wanted row needs no change, so it returns without raising the event.
      if( ( count == 0 ) && ( row == null ) )
        return;

      // A single entry while row is already flagged selected counts as already reset, so it also
      // returns early.
      if( ( count == 1 ) && ( row != null ) && ( row.IsSelected ) )
        return;

      Row selectedRow = null;

      // To avoid SelectedRowList being updated multiple times, remove items
      // backwards. When an item is removed from the list, the list will
      // update its Row.IsSelected property, causing another call to
      // the SelectedRowList.
      for( int i = count - 1; i >= 0; i-- )
      {
        selectedRow = this[ i ];

        // row itself is skipped so that its flag is not cleared and then set again.
        if( selectedRow != row )
        {
          selectedRow.SetSelected( false );
        }
      }

      base.ArrayClear();

      if( row != null )
      {
        base.ArrayAdd( row );

        if( row.IsSelected == false )
        {
          row.SetSelected( true );
        }
      }

      m_rootGrid.InvokeSelectedRowsChanged();
    }


    #region Base Class Overrides

    /// <summary>
    /// Replacing an item by index always throws.
    /// </summary>
    protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
    {
      throw new System.NotSupportedException( "The indexer is not supported by a SelectedRowList object." );
    }


    protected override void OnClear( ref bool cancel )
    {
      base.OnClear( ref cancel );

      if( !cancel )
      {
        // Cancelling the clear of an empty list keeps OnClearComplete from raising a change event
        // for nothing.
        if( this.Count == 0 )
        {
          cancel = true;
        }
        else
        {
          // To avoid SelectedRowList being updated multiple times, remove items
          // backwards. When an item is removed from the list, the list will
          // update its Row.IsSelected property, causing another call to
          // the SelectedRowList.
          for( int i = this.Count - 1; i >= 0; i-- )
          {
            this[ i ].SetSelected( false );
          }
        }

        if( m_inAddRange == false )
        {
          m_inRangeSelection = false;
        }
      }
    }


    protected override void OnClearComplete()
    {
      m_rootGrid.InvokeSelectedRowsChanged();

      base.OnClearComplete();
    }


    /// <summary>
    /// A row of another root grid throws. A row already flagged selected cancels the insert, which
    /// keeps duplicates out because every listed row has its flag set.
    /// </summary>
    protected override void OnInsert( ref int index, object value, ref bool cancel )
    {
      base.OnInsert( ref index, value, ref cancel );

      if( !cancel )
      {
        Row row = ( Row )value;

        if( m_rootGrid != row.GetRootGrid() )
        {
          throw new System.InvalidOperationException( "An attempt was made to select a row that does not belong to the grid." );
        }

        if( row.IsSelected )
        {
          cancel = true;
        }
      }
    }


    /// <summary>
    /// The row's flag is set only after it is in the list, and then the grid is notified.
    /// </summary>
    protected override void OnInsertComplete( int index, object value )
    {
      base.OnInsertComplete( index, value );

      Row row = ( Row )value;

      row.SetSelected( true );

      if( m_inAddRange == false )
      {
        m_inRangeSelection = false;
      }

      m_rootGrid.InvokeSelectedRowsChanged();
    }


    protected override void OnRemoveComplete( int index, object value )
    {
      Row row = ( Row )value;

      row.SetSelected( false );

      if( m_inAddRange == false )
      {
        m_inRangeSelection = false;
      }

      base.OnRemoveComplete( index, value );
      m_rootGrid.InvokeSelectedRowsChanged();
    }
    #endregion

    /// <summary>
    /// The storage starts with a capacity of 4 entries, and a root grid is required.
    /// </summary>
    internal SelectedRowList( MasterGrid rootGrid )
      : base( 4 )
    {
      if( rootGrid == null )
        throw new System.ArgumentNullException( "rootGrid" );

      m_rootGrid = rootGrid;
    }


    /// <summary>
    /// The first call of a range saves startingRow as the anchor and as the last row reached, with
    /// the CompareTo direction. Later calls, while m_inRangeSelection is still true, ignore
    /// startingRow and continue from the last row reached. Example: anchor A, extended down to D,
    /// then a call with endingRow B. D is unselected and the walk steps to C; C is unselected and
    /// the walk steps to B and stops. A and B stay selected.
    /// </summary>
    internal void InternalAddRange( Row startingRow, Row endingRow, bool keepCurrentSelection )
    {
      if( startingRow == null )
        throw new System.ArgumentNullException( "startingRow" );

      if( endingRow == null )
        throw new System.ArgumentNullException( "endingRow" );

      // Setting IsSelected in the loop may reach this list's hooks. While m_inAddRange is true,
      // those hooks leave m_inRangeSelection untouched, so the range survives its own changes.
      if( m_inAddRange )
        throw new System.InvalidOperationException( "An attempt was made to call AddRange when already selecting (re-entry)." );

      m_inAddRange = true;

      try
      {
        int compareRowsResult;

        if( m_inRangeSelection == false )
        {
          compareRowsResult = endingRow.CompareTo( startingRow );

          m_inRangeSelection = true;
          m_rangeSelectionLastRow = startingRow;
          m_rangeSelectionFirstRow = startingRow;
          m_rangeSelectionDirection = compareRowsResult;

          if( keepCurrentSelection )
          {
            if( ( startingRow.CanBeSelected ) && ( ( startingRow.IsSelected ) == false ) )
            {
              this.InternalAdd( startingRow );
            }
          }
          else
          {
            this.ResetTo( startingRow.CanBeSelected ? startingRow : null );
          }
        }
        else
        {
          startingRow = m_rangeSelectionLastRow;
          compareRowsResult = endingRow.CompareTo( startingRow );
        }

        MasterGrid rootGrid = m_rootGrid.GetRootGrid();

        while( ( startingRow != null ) && ( startingRow != endingRow ) )
        {
          // A direction of 0 means the walk is at the anchor, so the current move direction is
          // adopted.
          if( m_rangeSelectionDirection == 0 )
          {
            m_rangeSelectionDirection = compareRowsResult;
          }

          // Unselect the row we skipped because the direction changed.
          if( !( keepCurrentSelection ) && ( m_rangeSelectionDirection == -compareRowsResult ) )
          {
            // Moving against the recorded direction shrinks the range, so each row the walk leaves
            // is unselected.
            startingRow.IsSelected = false;
          }

          if( compareRowsResult == 1 )
          {
            int paintIndexOffset = 0;
            startingRow = rootGrid.GetNextGridRow( startingRow, RowState.Paintable, ref paintIndexOffset );
          }
          else
          {
            int paintIndexOffset = 0;
            startingRow = rootGrid.GetPreviousGridRow( startingRow, RowState.Paintable, ref paintIndexOffset );
          }

          if( startingRow != null )
          {
            m_rangeSelectionLastRow = startingRow;

            // Back at the anchor, the direction is reset so the next step may grow the range
            // either way.
            if( startingRow == m_rangeSelectionFirstRow )
            {
              m_rangeSelectionDirection = 0;
            }
            else if( ( m_rangeSelectionDirection == compareRowsResult ) &&
                     ( startingRow.CanBeSelected ) )
            {
              startingRow.IsSelected = true;
            }
          }
        }
      }
      finally
      {
        // The finally clears the guard even when a step throws, so later range calls are not
        // refused as re-entry.
        m_inAddRange = false;
      }
    }

    private MasterGrid m_rootGrid;
    private bool m_inAddRange;
    /// <summary>
    /// Stays true between InternalAddRange calls until some other selection change clears it.
    /// </summary>
    private bool m_inRangeSelection;
    private Row m_rangeSelectionFirstRow;
    private Row m_rangeSelectionLastRow;
    /// <summary>
    /// Holds the CompareTo result that grew the range, or 0 once the walk is back on the anchor
    /// row.
    /// </summary>
    private int m_rangeSelectionDirection;
  }
}
