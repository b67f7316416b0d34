/*
 * Holds the data rows of one group and walks them in display order, stepping into each row's
 * detail grids for the grid's row navigation. The four navigation methods take a RowState:
 * Paintable accepts any row that is paintable when its parent is, while Expandable passes over
 * paintable rows that cannot be current and looks in their detail grids instead. paintIndexOffset
 * is passed by reference through the nested lists and moved by one for each row stepped over.
 * Insert, remove, sort and reverse keep every row's ContainingListIndex equal to its position, and
 * a Built parent group is told when its data rows change.
 */
using System;

namespace Xceed.Grid.Collections
{
  internal class StructuredDataRowList : ReadOnlyDataRowList, IStructuredList
  {
    internal StructuredDataRowList( GroupBase parentGroup ) : base( 0 )
    {
      // Parent, ListType, IsInGridBody and IsInFixedHeaderFooter all forward to this object, which
      // records the list kind and the owning group.
      m_structuredListImpl = new IStructuredListImpl( StructuredListType.Data, parentGroup );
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
    /// Scans from the top and returns the first row that qualifies for rowState; returns null for
    /// an empty list, when nothing qualifies, or for any other rowState.
    /// </summary>
    public Row GetFirstRow( RowState rowState, ref int paintIndexOffset )
    {
      switch( rowState )
      {
        case RowState.Expandable:

          int dataRowCount = this.Count;

          for( int i = 0; i < dataRowCount; i++ )
          {
            DataRow dataRow = ( DataRow )this.ListGetItem( i );

            if( dataRow.GetPaintableAssumingParentIsPaintable() )
            {
              // In Expandable mode a paintable row that cannot be current is counted as one step,
              // and its detail grids are searched; if they give nothing, the scan moves on to the
              // next data row and the extra step stays counted.
              if( dataRow.CanBeCurrent )
                return dataRow;

              //this is an expandable row, we increment by one and continue the lookup in the sub grids.
              paintIndexOffset++;

              ReadOnlyDetailGridList dataRowSubGridList = dataRow.GetDetailGridsCore();

              Row detailRow = ( dataRowSubGridList == null ? null : ( ( IStructuredList )dataRowSubGridList ).GetFirstRow( rowState, ref paintIndexOffset ) );

              if( detailRow != null )
                return detailRow;
            }
          }

          break;

        // A data row is drawn before its detail grids, so in Paintable mode the first paintable
        // row is the answer and its details are never consulted.
        case RowState.Paintable:

          dataRowCount = this.Count;

          for( int i = 0; i < dataRowCount; i++ )
          {
            DataRow dataRow = ( DataRow )this.ListGetItem( i );

            if( dataRow.GetPaintableAssumingParentIsPaintable() )
              return dataRow;
          }

          break;
      }

      return null;
    }

    /// <summary>
    /// Scans from the bottom. Detail grids are drawn below their data row, so a row's detail grids
    /// are asked for their last row before the row itself is considered.
    /// </summary>
    public Row GetLastRow( RowState rowState, ref int paintIndexOffset )
    {
      Object[] array = this.Array;

      switch( rowState )
      {
        case RowState.Expandable:

          for( int i = ( this.Count - 1 ); i >= 0; i-- )
          {
            DataRow dataRow = ( DataRow )this.ListGetItem( i );

            if( dataRow.GetPaintableAssumingParentIsPaintable() )
            {
              ReadOnlyDetailGridList dataRowSubGridList = dataRow.GetDetailGridsCore();

              Row detailRow = ( dataRowSubGridList == null ? null : ( ( IStructuredList )dataRowSubGridList ).GetLastRow( rowState, ref paintIndexOffset ) );

              if( detailRow != null )
                return detailRow;

              if( dataRow.CanBeCurrent )
                return dataRow;

              // Expandable only: the row is paintable but neither it nor its details gave a row,
              // so one step is taken back and the scan continues upward.
              paintIndexOffset--;
            }
          }

          break;

        case RowState.Paintable:

          for( int i = ( this.Count - 1 ); i >= 0; i-- )
          {
            DataRow dataRow = ( DataRow )this.ListGetItem( i );

            if( dataRow.GetPaintableAssumingParentIsPaintable() )
            {
              ReadOnlyDetailGridList dataRowSubGridList = dataRow.GetDetailGridsCore();

              Row detailRow = ( dataRowSubGridList == null ? null : ( ( IStructuredList )dataRowSubGridList ).GetLastRow( rowState, ref paintIndexOffset ) );

              if( detailRow != null )
                return detailRow;

              return dataRow;
            }
          }

          break;
      }

      return null;
    }

    /// <summary>
    /// Throws ArgumentException unless currentElement is a DataRow. A null result means nothing
    /// later qualifies in this list.
    /// </summary>
    public Row GetNextRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      DataRow currentRow = currentElement as DataRow;

      if( currentRow == null )
        throw new ArgumentException( "currentElement must be a DataRow." );

      // The current row's own detail grids come right after it, so they are searched first; a row
      // found there counts one more step.
      if( currentRow.GetPaintableAssumingParentIsPaintable() )
      {
        ReadOnlyDetailGridList dataRowSubGridList = currentRow.GetDetailGridsCore();

        Row detailRow = null;

        if( dataRowSubGridList != null )
        {
          detailRow = ( ( IStructuredList )dataRowSubGridList ).GetFirstRow( rowState, ref paintIndexOffset );

          if( detailRow != null )
          {
            //go into a sub grid.
            paintIndexOffset++;
            return detailRow;
          }
        }
      }

      switch( rowState )
      {
        case RowState.Expandable:

          int dataRowCount = this.Count;

          // The scan starts after the current row's ContainingListIndex, so that index must match
          // its real position, as the insert, remove, sort and reverse overrides keep it.
          for( int i = ( currentRow.ContainingListIndex + 1 ); i < dataRowCount; i++ )
          {
            currentRow = ( DataRow )this.ListGetItem( i );

            if( currentRow.GetPaintableAssumingParentIsPaintable() )
            {
              // Every paintable row passed adds one to the offset, including rows skipped in
              // Expandable mode. Example: from row 3, with row 4 paintable but not current and row
              // 5 current, the offset grows by 2 and row 5 is returned.
              paintIndexOffset++;

              if( currentRow.CanBeCurrent )
                return currentRow;
            }
          }

          break;

        case RowState.Paintable:

          dataRowCount = this.Count;

          for( int i = ( currentRow.ContainingListIndex + 1 ); i < dataRowCount; i++ )
          {
            currentRow = ( DataRow )this.ListGetItem( i );

            if( currentRow.GetPaintableAssumingParentIsPaintable() )
            {
              paintIndexOffset++;

              return currentRow;
            }
          }

          break;
      }

      return null;
    }

    /// <summary>
    /// Throws ArgumentException unless currentElement is a DataRow. Scans upward from the row
    /// before the current one; for each paintable row, the last row of its detail grids is
    /// preferred because those are drawn below it.
    /// </summary>
    public Row GetPreviousRow( GridElement currentElement, RowState rowState, ref int paintIndexOffset )
    {
      DataRow currentRow = currentElement as DataRow;

      if( currentRow == null )
        throw new ArgumentException( "currentElement must be a DataRow." );

      switch( rowState )
      {
        case RowState.Expandable:

          for( int i = ( currentRow.ContainingListIndex - 1 ); i >= 0; i-- )
          {
            currentRow = ( DataRow )this.ListGetItem( i );

            if( currentRow.GetPaintableAssumingParentIsPaintable() )
            {
              ReadOnlyDetailGridList dataRowSubGridList = currentRow.GetDetailGridsCore();

              Row detailRow = ( dataRowSubGridList == null ? null : ( ( IStructuredList )dataRowSubGridList ).GetLastRow( rowState, ref paintIndexOffset ) );

              // The offset drops by one for each paintable row visited, before its result is
              // checked, so it also counts rows that are passed over.
              paintIndexOffset--;

              if( detailRow != null )
                return detailRow;

              // In Expandable mode a paintable row that cannot be current and has no usable detail
              // row is skipped, and the scan goes on to earlier rows.
              if( currentRow.CanBeCurrent )
                return currentRow;
            }
          }

          break;

        case RowState.Paintable:

          for( int i = ( currentRow.ContainingListIndex - 1 ); i >= 0; i-- )
          {
            currentRow = ( DataRow )this.ListGetItem( i );

            if( currentRow.GetPaintableAssumingParentIsPaintable() )
            {
              ReadOnlyDetailGridList dataRowSubGridList = currentRow.GetDetailGridsCore();

              Row detailRow = ( dataRowSubGridList == null ? null : ( ( IStructuredList )dataRowSubGridList ).GetLastRow( rowState, ref paintIndexOffset ) );

              paintIndexOffset--;

              if( detailRow != null )
                return detailRow;

              return currentRow;
            }
          }

          break;
      }

      return null;
    }

    #endregion

    protected override void OnSet( int index, Object oldValue, Object newValue, ref bool cancel )
    {
      // Assigning through the indexer is always rejected; rows enter and leave only through insert
      // and remove.
      throw new NotSupportedException( "The indexer is not supported by a StructuredDataRowList object." );
    }

    protected override void OnClear( ref bool cancel )
    {
      GroupBase parentGroup = this.Parent as GroupBase;
      MasterGrid rootGrid = ( parentGroup == null ? null : parentGroup.GetRootGrid() );
      PaintManager paintManager = ( rootGrid == null ? null : rootGrid.GridControl.PaintManager );

      // Layout is suspended while every row is detached, and is resumed in the finally block even
      // if detaching throws.
      if( paintManager != null )
      {
        paintManager.SuspendLayout();
      }

      try
      {
        Cell editingCell = ( rootGrid == null ? null : rootGrid.EditingCell );
        Row editingRow = ( editingCell == null ? null : editingCell.ParentRow );

        for( int i = ( this.Count - 1 ); i >= 0; i-- )
        {
          DataRow row = ( DataRow )this.ListGetItem( i );

          // If the cell being edited belongs to one of the rows, EndEdit(false) is called once;
          // clearing editingRow stops it from matching again.
          if( editingRow == row )
          {
            editingRow = null;

            CellEditorManagerCore cellEditorManagerCore = rootGrid.CellEditorManagerCore;

            if( cellEditorManagerCore != null )
            {
              cellEditorManagerCore.EndEdit( false );
            }
          }

          row.ContainingList = null;
          // -1 marks the row as no longer held at any position.
          row.ContainingListIndex = -1;
        }
      }
      finally
      {
        if( paintManager != null )
        {
          paintManager.ResumeLayout();
        }
      }

      // The base clear runs only after every row has been detached.
      base.OnClear( ref cancel );
    }

    protected override void OnClearComplete()
    {
      base.OnClearComplete();

      GroupBase parentGroup = this.Parent as GroupBase;

      // Groups that are not yet Built get no DataRowsChanged notification.
      if( ( parentGroup != null ) && ( parentGroup.Built ) )
      {
        parentGroup.InvokeOnDataRowsChanged( EventArgs.Empty );
      }
    }

    protected override void OnInsertComplete( int index, object value )
    {
      base.OnInsertComplete( index, value );

      DataRow dataRow = ( DataRow )value;

      int count = this.Count;

      int oldDataRowIndex = dataRow.ContainingListIndex;

      // The new row takes index, and each row after it is renumbered to its position. Example:
      // inserting at 1 gives a list of 4; the new row gets 1 and the rows at 2 and 3 get 2 and 3.
      dataRow.ContainingListIndex = index;

      for( int i = ( index + 1 ); i != count; i++ )
        ( ( DataRow )this.ListGetItem( i ) ).ContainingListIndex = i;

      try
      {
        dataRow.ContainingList = this;
      }
      catch
      {
        // If attaching the row throws, the new row gets back its old index, the later rows are
        // shifted back by one, and the exception is rethrown.
        dataRow.ContainingListIndex = oldDataRowIndex;

        for( int i = ( index + 1 ); i != count; i++ )
          ( ( DataRow )this.ListGetItem( i ) ).ContainingListIndex = ( i - 1 );

        throw;
      }

      MasterGrid rootGrid = this.Parent.GetRootGrid();

      // With Automatic UI virtualization, PromoteToStrongRef is called on each cell of the
      // inserted row.
      if( ( rootGrid != null ) && ( rootGrid.UIVirtualizationMode == UIVirtualizationMode.Automatic ) )
      {
        CellList cells = dataRow.Cells;
        int cellCount = cells.Count;

        for( int j = 0; j < cellCount; j++ )
        {
          cells.PromoteToStrongRef( j );
        }
      }

      GroupBase parentGroup = this.Parent as GroupBase;

      if( ( parentGroup != null ) && ( parentGroup.Built ) )
      {
        parentGroup.InvokeOnDataRowsChanged( EventArgs.Empty );
      }
    }

    protected override void OnRemove( int index, Object value, ref bool cancel )
    {
      base.OnRemove( index, value, ref cancel );

      // Nothing below runs if the base class cancelled the removal.
      if( !cancel )
      {
        GroupBase parentGroup = this.Parent as GroupBase;
        MasterGrid rootGrid = ( parentGroup == null ? null : parentGroup.GetRootGrid() );
        DataRow row = value as DataRow;
        PaintManager paintManager = ( rootGrid == null ? null : rootGrid.GridControl.PaintManager );
        Cell editingCell = ( rootGrid == null ? null : rootGrid.EditingCell );

        // Editing is ended with EndEdit(false) when the edited cell belongs to the row being
        // removed.
        if( ( editingCell != null ) && ( editingCell.ParentRow == row ) )
        {
          CellEditorManagerCore cellEditorManagerCore = rootGrid.CellEditorManagerCore;

          if( cellEditorManagerCore != null )
          {
            cellEditorManagerCore.EndEdit( false );
          }
        }

        // PromoteToStrongRef is called on each cell of the row before the row is detached.
        CellList cells = row.Cells;
        int cellCount = cells.Count;

        for( int i = 0; i < cellCount; i++ )
        {
          cells.PromoteToStrongRef( i );
        }

        if( paintManager != null )
        {
          paintManager.SuspendLayout();
        }

        // The row is detached inside suspended layout, and the finally block always resumes it.
        try
        {
          row.ContainingList = null;
        }
        finally
        {
          if( paintManager != null )
          {
            paintManager.ResumeLayout();
          }
        }
      }
    }

    protected override void OnRemoveComplete( int index, Object value )
    {
      GroupBase parentGroup = this.Parent as GroupBase;

      DataRow dataRow = ( DataRow )value;

      // The removed row gets -1, and the rows from index onward are renumbered before
      // base.OnRemoveComplete runs. Example: removing index 1 from 4 rows leaves 3, and the rows
      // that were at 2 and 3 become 1 and 2.
      dataRow.ContainingListIndex = -1;

      int count = this.Count;

      for( int i = index; i != count; i++ )
        ( ( DataRow )this.ListGetItem( i ) ).ContainingListIndex = i;

      base.OnRemoveComplete( index, value );

      if( ( parentGroup != null ) && ( parentGroup.Built ) )
      {
        parentGroup.InvokeOnDataRowsChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Detaches each row through its own reset method and takes it out with ArrayRemoveAt, working
    /// from the end so unvisited indices stay valid. The parent group is not notified here.
    /// </summary>
    internal void ClearWithoutRaisingEvent( bool unbindSubGrid )
    {
      for( int i = ( this.Count - 1 ); i >= 0; i-- )
      {
        DataRow row = ( DataRow )this.ListGetItem( i );
        row.ResetContainingListWithoutRaisingEvent( unbindSubGrid );
        row.ContainingListIndex = -1;
        this.ArrayRemoveAt( i );
      }
    }

    internal override void Reverse()
    {
      base.Reverse();

      int listCount = this.Count;
      Object[] array = this.Array;

      // Base reordering moves rows in the backing array, so every ContainingListIndex is rewritten
      // to the row's new position, which the navigation methods read.
      for( int i = 0; i != listCount; i++ )
        ( array[ i ] as DataRow ).ContainingListIndex = i;
    }

    internal override void Sort( DetailGrid grid, SortedColumnInfo[] sortColumns )
    {
      base.Sort( grid, sortColumns );

      int listCount = this.Count;
      Object[] array = this.Array;

      // Same renumbering as Reverse, done after the base sort.
      for( int i = 0; i != listCount; i++ )
        ( array[ i ] as DataRow ).ContainingListIndex = i;
    }

    IStructuredListImpl m_structuredListImpl;
  }
}
