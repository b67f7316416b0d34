using System;
using Xceed.Utils.Collections;

namespace Xceed.Grid.Collections
{
    /// <summary>
    /// Keeps each row's Index equal to its position, and keeps the data source, the current row and
    /// the root grid's editor in step with adds and removals.
    /// </summary>
    public class DataRowList : ReadOnlyDataRowList
    {
        private DetailGrid _parentGrid;

        // The internal constructor prevents the exposing of the DataRowList object,
        // which should only be instantiated from a DetailGrid object.
        internal DataRowList( DetailGrid grid )
          : base( 64 )
        {
            if( grid == null )
                throw new ArgumentNullException( "grid" );

            _parentGrid = grid;
        }

        // The internal constructor prevents the exposing of the DataRowList object,
        // which should only be instantiated from a DetailGrid object.
        internal DataRowList( DetailGrid grid, int initialCapacity )
          : base( initialCapacity )
        {
            if( grid == null )
                throw new ArgumentNullException( "grid" );

            _parentGrid = grid;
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

        protected override void OnRemove( int index, object value, ref bool cancel )
        {
            // Checked before the null test on the parent grid, which the constructors already
            // guarantee to be set.
            if( !_parentGrid.DataManager.AllowRemove )
                throw new InvalidOperationException( "An attempt was made to remove a datarow from a data source that does not support deletion." );

            // If required, we will end the edit before proceeding with the removal.
            if( _parentGrid != null )
            {
                MasterGrid rootGrid = _parentGrid.GetRootGrid();

                // Do not use the CellEditorManagerCore here, since we do not want to check that we are in edit mode, but only if
                // the removed row is currently being edited.
                Cell editingCell = ( rootGrid == null ) ? null : rootGrid.EditingCell;
                // Only an edit in the row being removed is ended. EndEdit(false) is called, so the
                // edit is not committed.
                if( ( editingCell != null ) && ( editingCell.ParentRow == value ) )
                {
                    CellEditorManagerCore cellEditorManagerCore = rootGrid.CellEditorManagerCore;
                    if( cellEditorManagerCore != null )
                        cellEditorManagerCore.EndEdit( false );
                }
            }
        }

        protected override void OnRemoveComplete( int index, object value )
        {
            base.OnRemoveComplete( index, value );

            DataManager dataManager = _parentGrid.DataManager;
            DataRow row = ( DataRow )value;

            // The origin is claimed only if nobody else owns it, and it is released in the finally
            // block only if this code set it. A removal started by the data source therefore does
            // not write back to it.
            if( dataManager.DataBoundModificationOrigin == DataBoundModificationOrigin.None )
                dataManager.DataBoundModificationOrigin = DataBoundModificationOrigin.DataRowList;

            try
            {
                int currentDataListIndex = row.Index;

                // Manage internal indexes
                // The order of operations below is important, to keep the
                // virtualizing grid super smooth, since this code
                // triggers events, and changing collection manipulations
                // feedbacks those

                try
                {
                    // Instantly mark the row has being removed
                    row.SetIndex( -1 );

                    // Update the indexes of the rows that follow the removed one.
                    for( int i = this.Count, j = index; j != i; j++ )
                        this[j].SetIndex( j );

                    // Remove the row from the DataManager
                    if( dataManager.Bound && currentDataListIndex != -1 && dataManager.DataBoundModificationOrigin == DataBoundModificationOrigin.DataRowList )
                    {
                        // Tell DataManager.OnDataItemRemoved(), which will be called
                        // when 'DataList.RemoveAt' is called and trigger here, to
                        // ignore itself, otherwise it would remove itself from
                        // the inner datarowlist and trigger a deluge of unnecessary
                        // events
                        dataManager.IgnoreItemRemovedEvent( currentDataListIndex );

                        try
                        {
                            // Runs after the indexes are shifted. On failure the catch below
                            // undoes the shifts and restores the row's index before rethrowing.
                            dataManager.DataList.RemoveAt( currentDataListIndex );
                        }
                        finally
                        {
                            dataManager.ResumeItemRemovedEvent( currentDataListIndex );
                        }
                    }
                }
                catch
                {
                    // Restore consistency in case of exception
                    row.SetIndex( currentDataListIndex );

                    for( int i = this.Count, j = index; j != i; j++ )
                        this[j].SetIndex( j + 1 );
                    throw;
                }

                // Handle the special case of the new record,
                // which is typically managed outside of the
                // normal data flow
                bool isNewDataRow = false;
                if( dataManager.NewDataRow == value )
                {
                    isNewDataRow = true;
                    // The pending new row is cleared and, being outside the normal data flow,
                    // raises no removed event.
                    dataManager.SetNewDataRow( null );
                }

                GridControl grid = _parentGrid.GridControl;

                if( grid != null )
                {
                    bool isVirtualizingGrid = ( grid.UIVirtualizationMode == UIVirtualizationMode.Cells );

                    CellList cells = row.Cells;

                    for( int i = 0; i < cells.Count; i++ )
                    {
                        Cell cell = cells[i];

                        this.DissociateCellViewerIfNeeded( cell );

                        if( isVirtualizingGrid )
                        {
                            // Make sure the cells that are removed stay alive and
                            // effective through the rest of the removal. If we don't
                            // do this and we were virtualizing, the cells might instantly die 
                            // and for instance mess with the realization of new cells
                            cells.PromoteToStrongRef( i );
                        }
                    }
                }

                // Detached only after the data-source removal succeeded. The outer catch
                // reattaches it if anything later throws.
                row.SetParentGrid( null );

                // Determine the proper current row
                if( ( this.Count == 0 ) || ( !dataManager.Bound && ( dataManager.CurrentDataRow == value ) ) )
                    dataManager.SetCurrentDataRow( null );

                // Raise the OnRowsChanged event
                if( !dataManager.InCreateDataRows && !isNewDataRow )
                {
                    // Make sure to use the caller context, since it is not practical to have two different views
                    // on a DataList when doing dynamic sorting, filtering and nesting.

                    // Case 147994 : if there is no paintable or sortable item in the DataList, 
                    // there is no issue about DataRow loss

                    // Only do this when the the removal of the DataRow has been trigerred by
                    // a Change in the Collection used a source for the DataRowList.
                    // If it is the inverse (the DataRow has been removed by another direct way
                    // and there is some repurcussion in the Collection, then we will not want
                    // to restore the CurrentRow


                    if( dataManager.DataBoundModificationOrigin == DataBoundModificationOrigin.DataRowList )
                    {
                        MasterGrid root = _parentGrid.GetRootGrid();
                        if( root != null )
                        {
                            Row curRow = root.CurrentRow;

                            // In order to support the possible side effect (this will allow to restore the CurrentRow in the case 147994)
                            // we need to take care the two following condition first (both the same condition that were in the ConcreteGrid in Xceed 1.x)
                            // * If the CurrentRow is not set or is the deleted row
                            // * If the DataRow that was deleted belong a detailRow (that can be deleted because of the nesting) 
                            // OR above (this can happen when the DataRow has been deleted in the Collection) 
                            if( ( row == curRow ) || ( curRow == null ) || ( row.IsParentOf( curRow ) ) )
                            {
                                Row nextRow = null;
                                int nextRowPaintIndex = -2;

                                // A paint index of -2 means no replacement row was found, so the
                                // current row is left unchanged.
                                GetNextCurrentRowAfterDelete( root, row, ref nextRow, ref nextRowPaintIndex );

                                if( nextRowPaintIndex != -2 )
                                    root.SetCurrentRow( nextRow, nextRowPaintIndex, true );
                            }
                        }
                    }

                    if( dataManager.DataBoundModificationOrigin != DataBoundModificationOrigin.DataSourceBinding )
                        dataManager.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Removed, ( DataRow )value, null ) );
                }
            }
            catch
            {
                row.SetParentGrid( _parentGrid );
                throw;
            }
            finally
            {
                if( dataManager.DataBoundModificationOrigin == DataBoundModificationOrigin.DataRowList )
                    dataManager.DataBoundModificationOrigin = DataBoundModificationOrigin.None;
            }
        }

        protected override void OnInsert( ref int index, object value, ref bool cancel )
        {
            DataRow row = ( DataRow )value;

            // Only the data manager's pending new row may be inserted. The normal path to it is
            // AddNew.
            if( _parentGrid.DataManager.NewDataRow != row )
                throw new ArgumentException( "The DataRow is not ready to be inserted into a DataRowList.", "value" );

            if( row.ParentGrid != null )
                throw new ArgumentException( "The DataRow already belongs to a grid.", "value" );

            // Temporarily associate the row and the grid, so that the AddingDataRow
            // event can use the DataRow object just as well if it were added for real.
            // If an exception is triggered, just rollback on the exception.
            row.SetParentGrid( _parentGrid );

            try
            {

                AddingDataRowEventArgs e = new AddingDataRowEventArgs( row );

                // We need to call this method before calling CreateDataRow, which will
                // call the Collection.Add() method, which would trigger the CollectionChanged events
                // in the wrong order
                _parentGrid.InvokeAddingDataRow( e );
            }
            catch
            {
                row.SetParentGrid( null );
                throw;
            }
        }

        protected override void OnInsertComplete( int index, object value )
        {
            int rowCount = this.Count;
            DataManager dataManager = _parentGrid.DataManager;
            DataRow row = ( DataRow )value;

            // Set the modification origin of the data binding code, so that
            // the underlying data source can called the DataList.Insert()
            // method properly, otherwise a reentrancy exception could result.
            if( dataManager.DataBoundModificationOrigin == DataBoundModificationOrigin.None )
                dataManager.DataBoundModificationOrigin = DataBoundModificationOrigin.DataRowList;

            try
            {
                // Recompute index for DataRows on tail
                for( int i = index + 1; i < rowCount; i++ )
                {
                    // Rows after the inserted one shift up by one position. The catch block shifts
                    // them back and detaches the row.
                    this[i].SetIndex( i );
                }

                if( !dataManager.InCreateDataRows
                    && ( dataManager.NewDataRow != row ) )
                {
                    // Make sure to use the caller context, since it is not practical to have two different lists
                    // when doing dynamic sorting, filtering and nesting
                    dataManager.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Inserted, null, row ) );
                }
            }
            catch
            {
                // Restore consistency
                for( int i = index + 1; i < rowCount; i++ )
                {
                    this[i].SetIndex( i - 1 );
                }

                row.SetParentGrid( null );
                throw;
            }
            finally
            {
                // Make sure to revert the state of the DataBoundModificationOrigin, but only if this code set it
                if( dataManager.DataBoundModificationOrigin == DataBoundModificationOrigin.DataRowList )
                    dataManager.DataBoundModificationOrigin = DataBoundModificationOrigin.None;
            }
        }

        protected override void OnClear( ref bool cancel )
        {
            base.OnClear( ref cancel );

            if( !cancel )
            {
                MasterGrid rootGrid = _parentGrid == null ? null : _parentGrid.GetRootGrid();

                // Do not use the CellEditorManagerCore here, since we do not want to check that we are in edit mode, but only if
                // the removed row is currently being edited.
                Cell editingCell = ( rootGrid == null ) ? null : rootGrid.EditingCell;
                Row editingRow = ( editingCell == null ) ? null : editingCell.ParentRow;

                // Clearing detaches every row before the base list empties. An edit in progress on
                // any of them is ended without committing.
                int rowCount = this.Count;

                // Remove rows row by row.
                for( int i = 0; i != rowCount; i++ )
                {
                    DataRow row = this[i];

                    if( editingRow == row )
                    {
                        editingRow = null;
                        CellEditorManagerCore cellEditorManagerCore = rootGrid.CellEditorManagerCore;
                        if( cellEditorManagerCore != null )
                            cellEditorManagerCore.EndEdit( false );
                    }

                    foreach( Cell cell in row.Cells )
                    {
                        this.DissociateCellViewerIfNeeded( cell );
                    }

                    row.SetIndex( -1 );
                    row.SetParentGrid( null );
                }
            }
        }

        protected override void OnClearComplete()
        {
            base.OnClearComplete();

            DataManager dataManager = _parentGrid.DataManager;

            // Check the current row state
            if( this.Count == 0 )
                dataManager.SetCurrentDataRow( null );

            // Make sure to use the caller context, since it is not practical to have two different lists
            // when doing dynamic sorting, filtering and nesting
            if( !dataManager.InCreateDataRows )
                dataManager.InvokeOnDataRowsChanged( new DataRowsChangedEventArgs( DataRowsChangedType.Reset, null, null ) );
        }

        protected override void OnSet( int index, object oldValue, object newValue, ref bool cancel )
        {
            throw new NotSupportedException( "The indexer is not supported by a DataRowList object." );
        }

        internal DataRow AddNew( bool shouldRaiseRowValidationEvent )
        {
            DataManager dataManager = _parentGrid.DataManager;
            DataRow row = null;

            // Not reentrant: it fails if any add or remove is already updating the data source.
            if( dataManager.DataBoundModificationOrigin != DataBoundModificationOrigin.None )
                throw new InvalidOperationException( "An attempt was made to call AddNew while data rows are being modified." );

            dataManager.DataBoundModificationOrigin = DataBoundModificationOrigin.DataRowList;
            
            try
            {
                row = dataManager.AddNew();
            }
            finally
            {
                dataManager.DataBoundModificationOrigin = DataBoundModificationOrigin.None;
            }

            // Adding the new row to the DataRowList will trigger the InsertCompleteEvent, which will 
            // adjust the index's of DataRows after the last one in the inner list
            this.InternalAdd( row );


            // Invoke InitializingNewDataRow
            InitializingNewDataRowEventArgs initializingNewDataRowArgs = new InitializingNewDataRowEventArgs( row );
            _parentGrid.OnInitializingNewDataRow( initializingNewDataRowArgs );

            return row;
        }

        /// <summary>
        /// Reorders rows without data-source or change events. Only the indexes between the two
        /// positions are renumbered. If the reinsert fails, the row is put back at its old slot.
        /// </summary>
        internal void Move( int oldIndex, int newIndex )
        {
            if( oldIndex == newIndex )
                return;

            object cell = this.ListGetItem( oldIndex );

            this.ArrayRemoveAt( oldIndex );

            try
            {
                this.ArrayInsert( newIndex, cell );
            }
            catch
            {
                // In case of exception, put back the cell at its slot
                this.ArrayInsert( oldIndex, cell );
                throw;
            }

            // Update the indexes in the own collection.
            int lowestIndex;
            int highestIndex;

            if( oldIndex > newIndex )
            {
                lowestIndex = newIndex;
                highestIndex = oldIndex;
            }
            else
            {
                lowestIndex = oldIndex;
                highestIndex = newIndex;
            }

            for( int i = lowestIndex; i <= highestIndex; i++ )
            {
                this[i].SetIndex( i );
            }
        }

        private void DissociateCellViewerIfNeeded( Cell cell )
        {
            if( cell.IsPropertyDefined( Cell.CellViewerManagerPropertyKey ) && cell.CellViewerManager != null && cell.CellViewerManager.Control != null )
            {
                cell.CellViewerManager.Control.Parent = null;
            }
        }

        /// <summary>
        /// Prefers the next currentable row after the deleted row (after its last paintable detail
        /// row), then the previous one, then fixed footers, then fixed headers. The paint index is
        /// the current one adjusted by the walked distance, or -1 for fixed rows.
        /// </summary>
        private void GetNextCurrentRowAfterDelete( MasterGrid rootGrid, DataRow rowDeleted, ref Row newCurrentRow, ref int newCurrentRowPaintIndex )
        {
            int currentRowPaintIndex = rootGrid.CurrentRowPaintIndex;
            Row currentRow = rootGrid.CurrentRow;

            if( currentRow == null )
                return;

            Row rowToUseAsRef = rowDeleted;

            int distance = 0;

            ReadOnlyDetailGridList detailGridsOfRowDeleted = rowDeleted.GetDetailGridsCore();

            rowToUseAsRef = ( detailGridsOfRowDeleted == null ) ? null : ( ( IStructuredList )detailGridsOfRowDeleted ).GetLastRow( RowState.Paintable, ref distance );

            if( rowToUseAsRef == null )
                rowToUseAsRef = rowDeleted;

            distance = 0;

            // First attempt to find a row that follows.
            newCurrentRow = rowToUseAsRef.GetNextRow( RowState.Currentable, ref distance );
            if( newCurrentRow != null )
            {
                // Determine the distance from the deleted row
                distance = -distance;

                while( ( rowToUseAsRef != null ) && ( rowToUseAsRef != currentRow ) )
                {
                    rowToUseAsRef = rowToUseAsRef.GetPreviousRow( RowState.Paintable, ref distance );
                }

                newCurrentRowPaintIndex = currentRowPaintIndex - distance;

                return;
            }

            // Come back to the row that was removed.
            rowToUseAsRef = rowDeleted;
            distance = 0;

            // Attempt to find a row that preceeds.
            newCurrentRow = rowToUseAsRef.GetPreviousRow( RowState.Currentable, ref distance );
            if( newCurrentRow != null )
            {
                distance = -distance;

                while( ( rowToUseAsRef != null ) && ( rowToUseAsRef != currentRow ) )
                {
                    rowToUseAsRef = rowToUseAsRef.GetNextRow( RowState.Paintable, ref distance );
                }

                newCurrentRowPaintIndex = currentRowPaintIndex - distance;
                return;
            }

            // In next resources (first check footers, then check headers).
            newCurrentRow = ( ( IStructuredList )rootGrid.FixedFooterRows ).GetFirstRow( RowState.Currentable, ref distance );
            if( newCurrentRow != null )
            {
                newCurrentRowPaintIndex = -1;
                return;
            }

            newCurrentRow = ( ( IStructuredList )rootGrid.FixedHeaderRows ).GetLastRow( RowState.Currentable, ref distance );
            if( newCurrentRow != null )
            {
                newCurrentRowPaintIndex = -1;
                return;
            }

            // Last resource is 'null'.
            newCurrentRow = null;

            // No row can become the current row.
            newCurrentRowPaintIndex = -2;
        }
    }
}
