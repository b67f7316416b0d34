/*
 * Keeps the data rows of one detail grid in step with the grid and its bound data source. Each
 * row's Index is kept equal to its position in the list. A removal ends any edit on the row,
 * reindexes the rows after it and removes the matching DataList item. It then detaches the row and
 * its cell viewers, repairs the current row and raises DataRowsChanged. Only the data manager's
 * pending new row can be inserted, and AddNew creates that row and adds it. The shared
 * DataManager's DataBoundModificationOrigin records that a change started here: it is set only
 * when it is None and reset in finally. Failing steps undo their index and parent changes and
 * rethrow the exception.
 */
using System;
using System.Windows.Forms;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
  public class DataRowList : ReadOnlyDataRowList
  {
    /// <summary>
    /// The owning detail grid. Every hook reaches the DataManager, the root grid and the
    /// GridControl through it, so both constructors reject null.
    /// </summary>
    private DetailGrid m_parentGrid;

    /// <summary>
    /// Default initial capacity is 64 rows.
    /// </summary>
    internal DataRowList( DetailGrid grid )
      : base( 64 )
    {
      if( grid == null )
        throw new ArgumentNullException( "grid" );

      m_parentGrid = grid;
    }

    internal DataRowList( DetailGrid grid, int initialCapacity )
      : base( initialCapacity )
    {
      if( grid == null )
        throw new ArgumentNullException( "grid" );

      m_parentGrid = grid;
    }

    public void RemoveAt( int index )
    {
      this.ListRemoveAt( index );
    }

    public DataRow AddNew()
    {
      return this.AddNew( true );
    }

    public void Remove( DataRow value )
    {
      this.ListRemove( value );
    }

    public void Clear()
    {
      this.ListClear();
    }

    public override bool IsFixedSize
    {
      get
      {
        return false;
      }
    }

    public override bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Runs before a row leaves the list. A data source that disallows deletion stops the removal
    /// with an exception before anything changes. If the root grid's editing cell lies in the row
    /// being removed, the edit is ended through EndEdit(false) while the row is still in the list.
    /// </summary>
    protected override void OnRemove( int index, object value, ref bool cancel )
    {
      if( !m_parentGrid.DataManager.AllowRemove )
        throw new InvalidOperationException( "An attempt was made to remove a datarow from a data source that does not support deletion." );

      if( m_parentGrid != null )
      {
        MasterGrid rootGrid = m_parentGrid.GetRootGrid();
        Cell editingCell = ( rootGrid == null ) ? null : rootGrid.EditingCell;

        if( ( editingCell != null ) && ( editingCell.ParentRow == value ) )
        {
          CellEditorManagerCore manCore = rootGrid.CellEditorManagerCore;

          if( manCore != null )
          {
            // Cancel any edition.
            manCore.EndEdit( false );
          }
        }
      }
    }

    /// <summary>
    /// Runs after the row is out of the list; index is its former position. The work runs in
    /// stages, each with its own rollback: first reindexing and the data-source removal, then row
    /// cleanup, current-row repair and notification.
    /// </summary>
    protected override void OnRemoveComplete( int index, object value )
    {
      base.OnRemoveComplete( index, value );

      DataManager dataManager = m_parentGrid.DataManager;
      DataRow datarow = ( DataRow )value;

      // The origin is claimed only when no change is in progress. If another origin is already
      // set, it is left alone, so the DataList removal and the DataRowList-only branches below are
      // skipped.
      if( dataManager.DataBoundModificationOrigin == DataBoundModificationOrigin.None )
        dataManager.DataBoundModificationOrigin = DataBoundModificationOrigin.DataRowList;

      try
      {
        // The row's old index is also used as its position in the bound DataList, and it is kept
        // for the rollback. A value of -1 skips the DataList removal.
        int dataIndex = datarow.Index;

        try
        {
          datarow.SetIndex( -1 );

          // We update the index of the datarows
          // because the purpose of the Index property is also to indicate
          // the position of the datarow in the collection the  datarow is attached to.
          int count = this.Count;
          // Example: removing position 2 from five rows leaves four, and the rows now at 2 and 3
          // get indexes 2 and 3 instead of their old 3 and 4. Removing the last row leaves i equal
          // to count, so nothing is reindexed.
          int i = index;
          while( i != count )
          {
            this[ i ].SetIndex( i );
            i++;
          }

          // The DataList item is removed only for a bound row, and only when this list started the
          // change. IgnoreItemRemovedEvent and ResumeItemRemovedEvent bracket the removal for the
          // same index; the resume is in finally so it runs even when RemoveAt throws.
          if( ( dataManager.Bound == true ) && ( dataIndex != -1 ) &&
            ( dataManager.DataBoundModificationOrigin == DataBoundModificationOrigin.DataRowList ) )
          {
            dataManager.IgnoreItemRemovedEvent( dataIndex );

            try
            {
              dataManager.DataList.RemoveAt( dataIndex );
            }
            finally
            {
              dataManager.ResumeItemRemovedEvent( dataIndex );
            }
          }
        }
        catch
        {
          // Undo: the row gets its old index back and each follower moves up by one (for example,
          // the row now at 2 is set back to 3). The exception is then rethrown.
          datarow.SetIndex( dataIndex );

          int count = this.Count;
          int i = index;
          while( i != count )
          {
            this[ i ].SetIndex( i + 1 );
            i++;
          }

          throw;
        }

        bool dataRowsWasNewDataRow = false;

        // A removed pending new row is cleared from the data manager here. The flag then skips the
        // current-row repair and the Removed notification for that row.
        if( dataManager.NewDataRow == value )
        {
          dataRowsWasNewDataRow = true;
          dataManager.SetNewDataRow( null );
        }

        // the DataRow is no more valid, it should not be selected, cleared, or dissociated from the GridControl.
        GridControl grid = m_parentGrid.GridControl;

        // Every cell of the removed row has any hosted viewer control detached. In cell UI
        // virtualization mode, each cell is also promoted to a strong reference in the row's cell
        // list.
        if( grid != null )
        {
          Boolean isCellsUIVirtualization = ( grid.UIVirtualizationMode == UIVirtualizationMode.Cells );
          CellList datarowCells = datarow.Cells;
          Int32 cellCount = datarowCells.Count;

          for( Int32 i = 0; i < cellCount; i++ )
          {
            Cell cell = datarowCells[ i ];

            DissociateCellViewerIfNeeded( cell );

            if( isCellsUIVirtualization )
            {
              datarowCells.PromoteToStrongRef( i );
            }
          }
        }

        // The row loses its grid link only after the list-side work. If any later step throws, the
        // outer catch restores the link.
        datarow.SetParentGrid( null );

        // The current data row is cleared when the list is now empty, or when the grid is unbound
        // and the removed row was the current one.
        if( ( this.Count == 0 ) || ( ( dataManager.Bound == false ) && ( dataManager.CurrentDataRow == value ) ) )
        {
          dataManager.SetCurrentDataRow( null );
        }

        if( ( dataManager.InCreateDataRows == false ) && ( dataRowsWasNewDataRow == false ) )
        {
          if( dataManager.DataBoundModificationOrigin == DataBoundModificationOrigin.DataRowList )
          {
            MasterGrid mg = m_parentGrid.GetRootGrid();
            Row mgCurrentRow = ( mg == null ) ? null : mg.CurrentRow;

            if( mg != null )
            {
              // A new current row is needed when the root grid's current row is the removed row,
              // lies under it according to IsParentOf, or does not exist.
              if( ( datarow == mgCurrentRow ) || ( mgCurrentRow == null ) || ( datarow.IsParentOf( mgCurrentRow ) == true ) )
              {
                Row newCurrentRow = null;
                // A value of -2 means there is no replacement. It stays -2 when the search finds
                // nothing or returns early because there is no current row, and SetCurrentRow is
                // then skipped.
                int newCurrentRowPaintIndex = -2;

                // If the datarow touched is the current datarow, we need to make sure
                // the grid still has a current row.
                this.GetNextCurrentRowAfterDelete( mg, datarow, ref newCurrentRow, ref newCurrentRowPaintIndex );

                if( newCurrentRowPaintIndex != -2 )
                  mg.SetCurrentRow( newCurrentRow, newCurrentRowPaintIndex, true );
              }
            }
          }

          // Removals whose origin is DataSourceBinding raise no DataRowsChanged here.
          if( dataManager.DataBoundModificationOrigin != DataBoundModificationOrigin.DataSourceBinding )
            dataManager.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Removed, ( DataRow )value, null ) );
        }
      }
      catch
      {
        datarow.SetParentGrid( m_parentGrid );

        throw;
      }
      finally
      {
        // Only the origin this list set is reset, so an origin set by another party survives.
        if( dataManager.DataBoundModificationOrigin == DataBoundModificationOrigin.DataRowList )
          dataManager.DataBoundModificationOrigin = DataBoundModificationOrigin.None;
      }
    }

    /// <summary>
    /// Accepts only the data manager's pending NewDataRow, and only if it has no parent grid yet.
    /// The parent link is set before AddingDataRow runs so handlers see the row attached; if a
    /// handler throws, the link is undone.
    /// </summary>
    protected override void OnInsert( ref int index, object value, ref bool cancel )
    {
      DataRow datarow = ( DataRow )value;

      if( m_parentGrid.DataManager.NewDataRow != datarow )
        throw new ArgumentException( "The DataRow is not ready to be inserted into a DataRowList.", "value" );

      if( datarow.ParentGrid != null )
        throw new ArgumentException( "The DataRow already belongs to a grid.", "value" );

      datarow.SetParentGrid( m_parentGrid );

      try
      {
        AddingDataRowEventArgs e = new AddingDataRowEventArgs( datarow );
        m_parentGrid.InvokeAddingDataRow( e );
      }
      catch
      {
        datarow.SetParentGrid( null );

        throw;
      }
    }

    /// <summary>
    /// Reindexes the rows after the insertion point. Example: inserting at 1 into three rows gives
    /// four, and rows 2 and 3 get indexes 2 and 3. Inserted is raised only outside row creation,
    /// and only once the row is no longer the pending new row.
    /// </summary>
    protected override void OnInsertComplete( int index, object value )
    {
      int count = this.Count;
      DataManager dataManager = m_parentGrid.DataManager;
      DataRow datarow = ( DataRow )value;

      if( dataManager.DataBoundModificationOrigin == DataBoundModificationOrigin.None )
        dataManager.DataBoundModificationOrigin = DataBoundModificationOrigin.DataRowList;

      try
      {
        for( int i = index + 1; i < count; i++ )
        {
          this[ i ].SetIndex( i );
        }

        if( ( dataManager.InCreateDataRows == false ) && ( dataManager.NewDataRow != datarow ) )
          dataManager.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Inserted, null, datarow ) );
      }
      catch
      {
        // Undo: the followers go back to their previous indexes and the row loses its grid link.
        for( int i = index + 1; i < count; i++ )
        {
          this[ i ].SetIndex( i - 1 );
        }

        datarow.SetParentGrid( null );

        throw;
      }
      finally
      {
        if( dataManager.DataBoundModificationOrigin == DataBoundModificationOrigin.DataRowList )
          dataManager.DataBoundModificationOrigin = DataBoundModificationOrigin.None;
      }
    }

    protected override void OnClear( ref bool cancel )
    {
      // We call the base class before to validate if we can
      // do a Clear.
      base.OnClear( ref cancel );

      if( !cancel )
      {
        MasterGrid rootGrid = ( m_parentGrid == null ) ? null : m_parentGrid.GetRootGrid();
        Cell editingCell = ( rootGrid == null ) ? null : rootGrid.EditingCell;
        Row editingRow = ( editingCell == null ) ? null : editingCell.ParentRow;

        int count = this.Count;

        for( int i = 0; i != count; i++ )
        {
          DataRow dataRow = this[ i ];

          if( editingRow == dataRow )
          {
            // We have to cancel the editing here, otherwise, the editing
            // is canceled when the cell manager core is disconnected from the
            // MasterGrid, which makes things messy.
            editingRow = null;

            CellEditorManagerCore manCore = rootGrid.CellEditorManagerCore;

            if( manCore != null )
            {
              // Cancel any edition.
              manCore.EndEdit( false );
            }
          }

          // We don't need to keep a "weak-ref" our cells because
          // we have references to them here.
          foreach( Cell cell in dataRow.Cells )
          {
            DissociateCellViewerIfNeeded( cell );
          }

          // We update the index of the datarows
          // because the purpose of the Index property is also to indicate
          // the position of the datarow in the collection the  datarow is attached to.
          dataRow.SetIndex( -1 );
          dataRow.SetParentGrid( null );
        }
      }
    }

    protected override void OnClearComplete()
    {
      base.OnClearComplete();

      DataManager dataManager = m_parentGrid.DataManager;

      if( this.Count == 0 )
        dataManager.SetCurrentDataRow( null );

      if( dataManager.InCreateDataRows == false )
        dataManager.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Reset, null, null ) );
    }

    protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
    {
      throw new NotSupportedException( "The indexer is not supported by a DataRowList object." );
    }

    /// <summary>
    /// Refuses to start while any modification origin is set. The origin is held only around the
    /// data manager's AddNew and is reset in finally. The returned row is then added internally and
    /// passed to InitializingNewDataRow.
    /// </summary>
    internal DataRow AddNew( bool shouldRaiseRowValidationEvent )
    {
      DataManager dataManager = m_parentGrid.DataManager;
      DataRow result = null;

      if( dataManager.DataBoundModificationOrigin != DataBoundModificationOrigin.None )
        throw new InvalidOperationException( "An attempt was made to call AddNew while data rows are being modified." );

      dataManager.DataBoundModificationOrigin = DataBoundModificationOrigin.DataRowList;

      try
      {
        result = dataManager.AddNew();
      }
      finally
      {
        dataManager.DataBoundModificationOrigin = DataBoundModificationOrigin.None;
      }

      this.InternalAdd( result );

      InitializingNewDataRowEventArgs e = new InitializingNewDataRowEventArgs( result );
      m_parentGrid.OnInitializingNewDataRow( e );

      return result;
    }

    /// <summary>
    /// Does nothing when both indexes match. If reinsertion fails, the item goes back to oldIndex
    /// before the exception is rethrown. Every position between the two indexes, inclusive, is then
    /// reindexed; for example, moving 4 to 1 reindexes positions 1 through 4. No notification is
    /// raised.
    /// </summary>
    internal void Move( int oldIndex, int newIndex )
    {
      if( oldIndex == newIndex )
        return;

      object item = this.ListGetItem( oldIndex );

      this.ArrayRemoveAt( oldIndex );

      try
      {
        this.ArrayInsert( newIndex, item );
      }
      catch
      {
        this.ArrayInsert( oldIndex, item );
        throw;
      }

      int firstIndex;
      int lastIndex;

      if( oldIndex > newIndex )
      {
        firstIndex = newIndex;
        lastIndex = oldIndex;
      }
      else
      {
        firstIndex = oldIndex;
        lastIndex = newIndex;
      }

      // Update the index of DataRows in the indexes range
      // they were moved.
      for( int i = firstIndex; i <= lastIndex; i++ )
      {
        this[ i ].SetIndex( i );
      }
    }

    /// <summary>
    /// The viewer manager is read only when the cell defines that property. A hosted control is
    /// removed from its parent by setting Parent to null.
    /// </summary>
    private void DissociateCellViewerIfNeeded( Cell cell )
    {
      if( cell.IsPropertyDefined( Cell.CellViewerManagerPropertyKey ) &&
        ( cell.CellViewerManager != null ) &&
        ( cell.CellViewerManager.Control != null ) )
      {
        cell.CellViewerManager.Control.Parent = null;
      }
    }

    /// <summary>
    /// Tries candidates in this order. First, the first currentable row after the deleted row,
    /// searching from the last paintable row of its detail grids so those grids are skipped. Next,
    /// the first currentable row before it. Then the first row in the fixed footer, and last the
    /// last row in the fixed header. Fixed rows get paint index -1. If there is no candidate, the
    /// result is null and -2.
    /// </summary>
    private void GetNextCurrentRowAfterDelete( MasterGrid rootGrid, DataRow rowDeleted, ref Row newCurrentRow, ref int newCurrentRowPaintIndex )
    {
      int currentRowPaintIndex = rootGrid.CurrentRowPaintIndex;
      Row currentRow = rootGrid.CurrentRow;
      Row rowSearch = rowDeleted;

      if( currentRow == null )
        return;

      Int32 searchIndex = 0;
      ReadOnlyDetailGridList details = rowDeleted.GetDetailGridsCore();
      rowSearch = ( details == null ) ? null : ( ( IStructuredList )details ).GetLastRow( RowState.Paintable, ref searchIndex );

      if( rowSearch == null )
        rowSearch = rowDeleted;

      searchIndex = 0;
      newCurrentRow = rowSearch.GetNextRow( RowState.Currentable, ref searchIndex );

      if( newCurrentRow != null )
      {
        // For a body candidate, the offset gathered by the search is negated and then updated
        // while walking back to the current row. The result is the current paint index minus that
        // offset.
        searchIndex = -searchIndex;

        while( ( rowSearch != null ) && ( rowSearch != currentRow ) )
        {
          rowSearch = rowSearch.GetPreviousRow( RowState.Paintable, ref searchIndex );
        }

        newCurrentRowPaintIndex = currentRowPaintIndex - searchIndex;
        return;
      }

      rowSearch = rowDeleted;
      searchIndex = 0;
      newCurrentRow = rowSearch.GetPreviousRow( RowState.Currentable, ref searchIndex );

      if( newCurrentRow != null )
      {
        searchIndex = -searchIndex;

        while( ( rowSearch != null ) && ( rowSearch != currentRow ) )
        {
          rowSearch = rowSearch.GetNextRow( RowState.Paintable, ref searchIndex );
        }

        newCurrentRowPaintIndex = currentRowPaintIndex - searchIndex;
        return;
      }

      newCurrentRow = ( ( IStructuredList )rootGrid.FixedFooterRows ).GetFirstRow( RowState.Currentable, ref searchIndex );

      if( newCurrentRow != null )
      {
        newCurrentRowPaintIndex = -1;
        return;
      }

      newCurrentRow = ( ( IStructuredList )rootGrid.FixedHeaderRows ).GetLastRow( RowState.Currentable, ref searchIndex );

      if( newCurrentRow != null )
      {
        newCurrentRowPaintIndex = -1;
        return;
      }

      newCurrentRow = null;
      newCurrentRowPaintIndex = -2;
    }
  }
}
